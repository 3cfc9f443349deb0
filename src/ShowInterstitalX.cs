using UnityEngine;


public class ShowInterstitalX : MonoBehaviour {

	private bool showMe;
	
	private GoogleMobileAds.Api.InterstitialAd interstitial;
	private GoogleMobileAds.Api.AdRequest request;
		
	private float myCounter;
	// Use this for initialization
	void  Start ()
	{
		showMe = true;
		// Create an interstitial.
		this.interstitial = new GoogleMobileAds.Api.InterstitialAd("YOUR_AD_UNIT_ID");
		
		// Create an empty ad request.
		 request = new GoogleMobileAds.Api.AdRequest.Builder()
		     .Build();
  
		// Load the interstitial with the request.
		this.interstitial.LoadAd(request);
	
	}
	
	// Update is called once per frame
	void  Update ()
	{
		myCounter += Time.deltaTime;
		if(showMe && this.interstitial.IsLoaded() && myCounter > 1.5f)
		{
			this.interstitial.Show();
			showMe = false;
		}
			

	}


}
