/*
 * Handles picking up a note: Update waits for the use button while the trigger is occupied, then
 * OnGUI fades a shared count in and out using counter as the alpha, and the object is destroyed at
 * the end.
 */
using UnityEngine;

public class Papers : MonoBehaviour {

	private static float paperCounter = 0;
	private float counter = 0;
	private Color tempClr;
	private bool isActive = false;
	public GUISkin mySkin;
	public Transform myObject;
	private bool einblenden;
	public AudioSource myAudio;
	private bool drawText = false;

	void Start () {
		tempClr = GUI.color;
		einblenden = true;
		paperCounter = 0;
		drawText = false;
		counter = 0;
		isActive = false;
		mySkin.label.fontSize = (int)(Screen.height * 0.05f);
	}
	
	// Update is called once per frame
	void Update () {
		if (drawText) {
			if (einblenden) {
				counter += Time.deltaTime;
				if (counter >= 3) {
					// The fade-in runs for three seconds; restarting at 1 makes the fade-out start
					// at full alpha and last one second.
					counter = 1;
					einblenden = false;
				} 
			} 
			else {
				counter -= Time.deltaTime;
				if (counter <= 0) {
					counter = 0;
					Object.Destroy(gameObject);
				}
			}
		} 
		else if (isActive) {
			// Holding the button counts only once, because drawText becomes true and later frames
			// take the first branch.
			if (Input.GetButton("Use")) 
				if(myObject.renderer.isVisible) {
				myAudio.Play();
				drawText = true;
				myObject.renderer.enabled = false;
				paperCounter++;
				}
		}
	}

	void OnGUI () {
		// counter doubles as the label's alpha, so at zero the text is not drawn.
		if (counter > 0) {
			tempClr.a = counter;
			mySkin.label.normal.textColor = tempClr;
			GUI.skin = mySkin;
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height * 1.2f), "[" + paperCounter + "/3] Useless Paper");
		}
	}

	void OnTriggerEnter(){
		isActive = true;
	}
	
	void OnTriggerExit() {
		isActive = false;
	}
}
