/*
 * Pickup for one boat part chosen by id 0–3. Inside the trigger, Use with the part visible hides
 * it, sets the matching Boot_base flag and shows a label. The label fades in, ticks its box, then
 * fades out before the object destroys itself.
 */
using UnityEngine;

public class Boot_Aufheben : MonoBehaviour {
	public AudioSource myAudio;
	
	private Boot_base bootBase = new Boot_base();
	
	private bool isActive;
	private float counter;
	private bool einblenden;
	
	public GUISkin mySkin;
	private string text;
	private Color tempClr;
	
	public Transform myObject;
	
	private bool drawText;
	
	public int id;
	
	void Start () {
		myObject.renderer.enabled = true;
		// An id outside 0–3 leaves text null and sets no flag.
		switch(id){
		case 0: text = "[  ] Diesel"; break;
		case 1: text = "[  ] Keys"; break;
		case 2: text = "[  ] Oil"; break;
		case 3: text = "[  ] Spark Plug"; break;
		}
		tempClr = mySkin.label.normal.textColor;
		
		counter = 0;
		einblenden = true;
	
		mySkin.label.fontSize = (int)(Screen.height*0.05f);
		
		isActive = false;
		
	}

	void Update () {
		if(drawText){
			if(einblenden){
				counter += Time.deltaTime;
				// The box shows ticked from 1 s; at 3 s counter drops back to 1 and fades out over
				// 1 s.
				if(counter > 1.0f){
					switch(id){
					case 0: text = "[X] Diesel"; break;
					case 1: text = "[X] Keys"; break;
					case 2: text = "[X] Oil"; break;
					case 3: text = "[X] Spark Plug"; break;
					}
				}
				
				if(counter >= 3.0f){
					counter = 1.0f;
					einblenden = false;
				}
			}
			else{
				counter -= Time.deltaTime;
				if(counter <= 0.0f){
					counter = 0.0f;
					Destroy(gameObject);
				}
			}
		}
		else if(isActive && Input.GetButton("Use") && myObject.renderer.isVisible){
			myAudio.Play();
			drawText = true;
			
			myObject.renderer.enabled = false;
			
			switch(id){
			case 0: bootBase.Diesel = true;break;
			case 1: bootBase.Key = true;break;
			case 2: bootBase.Oil = true;break;
			case 3: bootBase.Plug = true;break;
			}
		}
	}
	
	void OnGUI(){
		if(counter > 0.0f){
			tempClr.a = counter;
			mySkin.label.normal.textColor = tempClr;
			
			GUI.skin = mySkin;
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height*1.2f), text);
		}
	}
	
	void OnTriggerEnter(){
		isActive = true;
	}
	
	void OnTriggerExit(){
		isActive = false;
	}
}
