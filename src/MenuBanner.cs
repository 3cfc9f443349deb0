using UnityEngine;
using GoogleMobileAds.Api;

public class MenuBanner : MonoBehaviour {
	
	private bool showMeCheck;
	private static bool showMe = false;
	
	public bool ShowMe
	{
		get{ return showMe; }
		set{ showMe = value; }
	}
	
	private InterstitialAd interstitial;
	private AdRequest request;
	private AdRequest request2;
	private BannerView bannerView;
	
	// Use this for initialization
	void Start () {
		showMe = false;
		showMeCheck = false;
		
		bannerView = new BannerView("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
		
		// Create an empty ad request.
		request2 = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request2);
		bannerView.Hide();
	}
	
	// Update is called once per frame
	void Update () {
			
		if(showMe != showMeCheck)
		{
			showMeCheck = showMe;
			
			if(showMe == true)
			{
				bannerView.Show();
			}
			else
			{
				bannerView.Hide();
			}
		}
	}
	
	void OnDestroy () {
		bannerView.Destroy();
	}
}
