/*
 * Escape or Backspace returns to Menu after 2 seconds; an interstitial is loaded in Start and
 * shown on exit only if it has loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ExitLevel : MonoBehaviour {
	private InterstitialAd interstitial;
    private AdRequest request;

	private float counter, counterEnd;
	private bool isActive;

	void Start () {
		isActive = false;
		counter = 0;
		counterEnd = 0;
		
		interstitial = new InterstitialAd("YOUR_AD_UNIT_ID");
        request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
	}

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Backspace)){
			isActive = true;
		}
		
		if(isActive){
			// counter only runs before exit is pressed, so the ad shows only if the level lasted
			// at least 5 seconds.
			if(counter >= 5 && interstitial.IsLoaded()){
				interstitial.Show();
			}
			counterEnd += Time.deltaTime;
			if(counterEnd > 2){
				Application.LoadLevel("Menu");
			}
		}
		else if(counter < 5){
			counter += Time.deltaTime;
		}
	}
}
