/*
 * Lets the player place a carried crystal at this spot. Inside the trigger, Use with the base
 * visible and at least one crystal carried shows the crystal, lowers both DiamondBase counts and
 * fades a count label in and out. The object then destroys itself, so each spot works once.
 */
using UnityEngine;

public class DiamondPlace : MonoBehaviour {
	private SaveGame saveGame = new SaveGame();
	private DiamondBase diamondBase = new DiamondBase();
	
	private Color myColor;
	
	public AudioSource myAudio;
	private bool isActive, einblenden, drawText;
	
	public Transform myDiamond, diamondBasis;
	private float counter;
	
	public GUISkin mySkin;
	

	void Start () {
		myDiamond.renderer.enabled = false;
		
		isActive = false;
		einblenden = true;
		drawText = false;
		
		myColor = GUI.color;
		counter = 0;
		
		mySkin.label.fontSize = (int)(Screen.height*0.05f);
	}
	

	void Update () {
		if(drawText){
			if(einblenden){
				counter += Time.deltaTime;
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
		else if(isActive && Input.GetButton("Use") && diamondBasis.renderer.isVisible && diamondBase.DiamondCounter > 0){
			drawText = true;
			
			myAudio.Play();
			myDiamond.renderer.enabled = true;
			diamondBase.DiamondCounter --;
			diamondBase.MaxDiamond --;
		}
	}
	
	void OnGUI(){
		if(counter > 0.0f){
			myColor.a = counter;
			mySkin.label.normal.textColor = myColor;
			
			GUI.skin = mySkin;
			if(saveGame.LevelBonus == 33){
				// Counts are shown after the decrement, e.g. carrying 2 with 5 left reads "[1/4]".
				GUI.Label(new Rect(0, 0, Screen.width, Screen.height*1.2f), "[" + diamondBase.DiamondCounter + "/" + diamondBase.MaxDiamond + "] Mysterious Red Crystal");
			}
			else{
				GUI.Label(new Rect(0, 0, Screen.width, Screen.height*1.2f), "[" + diamondBase.DiamondCounter + "/" + diamondBase.MaxDiamond + "] Mysterious Crystal");
			}
		}
	}
	
	void OnTriggerEnter(){
		isActive = true;
	}
	
	void OnTriggerExit(){
		isActive = false;
	}
}
