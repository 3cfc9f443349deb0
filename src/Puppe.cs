/*
 * Pressing "Use" inside the trigger while the object is visible plays two sounds, hides its
 * renderer and changes GeistKI state. It then shows a "???" label whose alpha follows counter.
 * Update raises counter from 0 to 3, resets it to 1 and lowers it to 0, then destroys the
 * GameObject.
 */
using UnityEngine;

public class Puppe : MonoBehaviour {
	
	float counter;
	
	Color tempClr;
	
	public GUISkin mySkin;
	
	public AudioSource myAudio;
	
	public AudioSource waldSnd;
	
	bool isActive;
	
	bool drawText;
	
	bool einblenden;
	
	public GeistKI geistKI;
	
	public Transform myObject;
	
	// Use this for initialization
	void Start () {
		tempClr = GUI.color;
		einblenden = true;
		drawText = false;
		counter = 0;
		isActive = false;
		// Font size scales with screen height: 5% of 1080 px gives 54.
		mySkin.label.fontSize = (int)(Screen.height * 0.05f);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(drawText)
		{
			if(einblenden)
			{
				counter +=Time.deltaTime;
				if(counter >= 3)
				{
					geistKI.modeCounter = 0;
					// Restarting at 1 makes the fade-out last one second.
					counter = 1;
					einblenden = false;
				}
			}
			else
			{
				counter -= Time.deltaTime;
				if(counter <= 0)
				{
					counter = 0;
					Destroy(gameObject);
				}
			}
		}
		else if(isActive && Input.GetButton("Use") && myObject.renderer.isVisible)
		{
			myAudio.Play();
			drawText = true;
			geistKI.GoToBonus = true;
			waldSnd.Play();
			myObject.renderer.enabled = false;
			geistKI.Mode = 0;
			geistKI.RageState = 550;
		}
	
	}
	
	void OnGUI()
	{
		if(counter > 0)
		{
			tempClr.a = counter;
			mySkin.label.normal.textColor = tempClr;
			GUI.skin = mySkin;
			GUI.Label(new Rect(0,0,Screen.width, Screen.height * 1.2f), "???");
		}
	}
	
	
	void OnTriggerEnter()
	{
		isActive = true;	
	}
	
	void OnTriggerExit()
	{
		isActive = false;	
	}
}
