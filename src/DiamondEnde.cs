/*
 * Runs the crystal ending once DiamondBase.MaxDiamond reads below 1. With LevelBonus other than
 * 33, it fades in a "Nothing happens..." label and moves the ghost away. Otherwise, Update plays a
 * timed scene off endCounter, and OnGUI draws the label and the closing black fade from the same
 * counters.
 */
using UnityEngine;

public class DiamondEnde : MonoBehaviour {
	private SaveGame saveGame = new SaveGame();
	private DiamondBase diamondBase = new DiamondBase();
	
	private bool einblenden;
	private float counter;
	
	public GUISkin mySkin;
	private Color myColor;
	
	public Transform ghost, geistOpfern, playerPos;
	public SkinnedMeshRenderer meshrenderer;
	public Animation endAnimation;
	
	public float endCounter;
	public AudioSource schrei, atmen;
	
	
	private bool geschreit;
	
	public Texture blackTex;
	public ParticleEmitter endExplosion;
	
	private float rauschenCounter;
	private int rauschenID;
	
	public AudioSource geistRauschen;
	public ParticleEmitter[] emitters = new ParticleEmitter[5];
	
	public Texture[] geistTexturen = new Texture[4];


	void Start () {
		geschreit = false;
		meshrenderer.enabled = false;
		endExplosion.emit = false;
		
		emitters[0].emit = false;
		emitters[1].emit = false;
		emitters[2].emit = false;
		emitters[3].emit = false;
		emitters[4].emit = false;
		
		myColor = GUI.color;
		
		diamondBase.DiamondCounter = 0;
		diamondBase.MaxDiamond = 5;
		
		einblenden = true;
		// counter starts at -4 and climbs 0.8 per second, so the label stays hidden for 5 seconds
		// after the last crystal and reaches 3 at 8.75 s; it then restarts at 1 and fades out over
		// 1.25 s.
		counter = -4.0f;
		// endCounter starts at -2, giving a 2 second pause before the ghost appears at 0.
		endCounter = -2.0f;
		
		rauschenCounter = 1;
		rauschenID = 0;
		
		mySkin.label.fontSize = (int)(Screen.height*0.05f);
	}
	

	void Update () {
		if(diamondBase.MaxDiamond < 1){
			if(saveGame.LevelBonus != 33){
				if(einblenden){
					counter += Time.deltaTime * 0.8f;
					if(counter >= 3.0f){
						counter = 1.0f;
						einblenden = false;
						ghost.position = new Vector3(-1000, -1000, -1000);
					}
				}
				else{
					counter -= Time.deltaTime * 0.8f;
					if(counter <= 0.0f){
						counter = 0.0f;
					}
				}
			}
			else{
				if(saveGame.Completed != 33){
					// Called each frame until Completed reads 33.
					saveGame.SaveCompleted();
				}
			
				ghost.position = new Vector3(-1000, -1000, -1000);
				endCounter += Time.deltaTime;
				
				if(endCounter > 18){
					Application.LoadLevel("winGame");
				}
				// Timeline: from 0 to 2 s the ghost shows with breathing and particles. Static
				// plays at 0–2, 5–5.5 and 9–10 s. The scream and explosion come at 9–10 s, and
				// everything is hidden after 10 s. OnGUI fades to black from 15 s, and 18 s loads
				// winGame.
				if(endCounter < 14){
					// meshrenderer.enabled acts as the done flag, so this setup runs on one frame
					// only.
					if(endCounter > 0  && endCounter < 2 && !meshrenderer.enabled){
						geistOpfern.LookAt(new Vector3(playerPos.position.x, geistOpfern.position.y, playerPos.position.z));
						endAnimation.Play();
						meshrenderer.enabled = true;
						atmen.Play();
						
						emitters[0].emit = true;
						emitters[1].emit = true;
						emitters[2].emit = true;
						emitters[3].emit = true;
						emitters[4].emit = true;
					}
					
					if((endCounter > 0 && endCounter < 2) || 
						(endCounter > 5 && endCounter < 5.5f) ||
						(endCounter > 9 && endCounter < 10)){
						Rauschen();
					}
					else{
						RauschenStop();
					}
					
					if(endCounter > 10){
						RauschenStop();
						endExplosion.emit = false;
						meshrenderer.enabled = false;
					}
					else if(endCounter > 9){
						if(!geschreit){
							schrei.Play();
							geschreit = true;
						}
						atmen.Stop();
						endExplosion.emit = true;
						emitters[0].emit = false;
						emitters[1].emit = false;
						emitters[2].emit = false;
						emitters[3].emit = false;
						emitters[4].emit = false;
					}
				}
			}
		}
	}
	
	void OnGUI(){
		if(counter > 0.0f){
			myColor.a = counter;
			mySkin.label.normal.textColor = myColor;
			
			GUI.skin = mySkin;
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Nothing happens...");
		}
		
		// Alpha rises from 0 at 15 s to 1 at 18 s, when Update loads winGame; setting GUI.color
		// here also tints later GUI drawing.
		if(endCounter > 15){
			myColor.a = (endCounter - 15)/3.0f;
			GUI.color = myColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTex, ScaleMode.StretchToFill, true);
		}
	}
	
	
	
	void RauschenStop(){
		meshrenderer.material.mainTexture = geistTexturen[0];
		if(geistRauschen.isPlaying){geistRauschen.Stop();}
		rauschenCounter = 1;
		rauschenID = 0;
	}
	
	void Rauschen(){
		if(!geistRauschen.isPlaying){
			geistRauschen.Play();
		}
		// About 12 texture swaps per second. RauschenStop leaves rauschenCounter at 1, so the
		// first Rauschen call swaps at once, in the order 1, 2, 3, 0.
		rauschenCounter += 12 * Time.deltaTime;
		if(rauschenCounter >= 1){
			rauschenCounter = 0;
			if(rauschenID < 3){rauschenID++;}
			else{rauschenID = 0;}
			meshrenderer.material.mainTexture = geistTexturen[rauschenID];
		}
	}
}
