using UnityEngine;
using GoogleMobileAds;

public class TestAd : MonoBehaviour {
	
	
	bool showMe;
	// Use this for initialization
	void Start () {
	
		showMe = true;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(showMe)
		{
			showMe = false;
		}
	}
}
