/*
 * Drives the stalking ghost as a loop of modes picked in Update. Mode 0 parks it far away for a
 * random wait, 1 teleports it near the player under 0.5 s of static, 2 lets it stand or walk, and
 * 3 flickers and may jump closer; the ghost alternates 2 and 3 jumpCounter times, then returns to
 * 0. Each mode runs its set-up block on the first frame where mode differs from modeCheck, and a
 * growing rageState narrows every random range. Below 2.5 distance the player dies: controls stop,
 * the camera turns to the ghost and the screen fades before the next scene loads.
 */
using UnityEngine;

public class GeistKI : MonoBehaviour {
	
	private float blackTexCounter;
	public Texture blackTex;
	
	private bool doRauschen, doRauschenCheck;
	public AudioSource teleportSound;
	
	private bool isDead;
	public Walk walk;
	
	public int mode;
	public int modeCheck;
	
	public Camera cam;
	public Transform playerPos; 
	
	public float modeCounter;
	
	/// <summary>
	/// Rage gained per second; rageState is the running total that picks the ranges in the modes,
	/// Teleport and Gehen.
	/// </summary>
	public float rageCounter = 1;
	public float rageState;
	
	private bool goToBonus; // für den Bonus Level	
	public bool GoToBonus{set{goToBonus = value;}}
	
	private Color guiColor;
	public Texture[] rauschenTex = new Texture[3];
	
	private float manchmalRauschenCounter;
	private int manchmalRauschenMode;
	
	private int doWalk;
	
	private int jumpCounter;
	
	
	public Joystick joy1,joy2;
	public FirstPersonControl fpc;
	
	public AudioClip shockClip, endClip;
	public AudioSource shockSnd;
	private float shockCounter;
	
	public AudioSource atmen, ghostVisibleSound, schrillSound;
	private float ghostSndCounter;
	
	public float distance;
	public Texture[] geistTexturen = new Texture[4];

	void Start () {
		goToBonus = false;
		
		blackTexCounter = -1.5f;
		
		manchmalRauschenMode = 1;
		doRauschen = false;
		doRauschenCheck = true;
		
		shockCounter = 60;
		
		guiColor = GUI.color;
		guiColor.a = 0.01f;
		GUI.color = guiColor;		
		tempVolume = 0;
		
		doWalk = 0;
		
		mode = 0;
		modeCheck = -1;
		
		jumpCounter = -33;
		
		ghostSndCounter = 0;
		
		isDead = false;
		fpc.enabled = true;
		joy1.enabled = true;
		joy2.enabled = true;
	}
	void Update () {
		// Distance is refreshed first so the death check, sounds and modes all use this frame's
		// value.
		GetDistance();
		
		DeadCheckAndDo();
		LookAtGhostSound();
		
		if(!isDead){
		
			rageState += rageCounter * Time.deltaTime;
		
			ShockSound();
			
			switch(mode){
			case 0: 
				Mode0();
				break;
				
			case 1:
				Mode1();
				break;
				
			case 2:
				Mode2();
				break;
				
			case 3:
				Mode3();
				break;
				}
		}
		else{
			// Starting from -1.5 at 0.5 per second, the black overlay begins at 3 s, is opaque at
			// 5 s, and the scene changes at 6.4 s.
			blackTexCounter += Time.deltaTime * 0.5f;
			if(blackTexCounter >= 1.7f){
				if(!goToBonus)
					Application.LoadLevel("GameOver");
				else
					Application.LoadLevel("Bonus_Level");
			}
		}
		
		ManchmalRauschen();
		// doRauschenCheck remembers the previous state, so RauschenStop runs only on the frame the
		// random static switches off.
		if(doRauschen){Rauschen();doRauschenCheck = true;}
		else if(doRauschen != doRauschenCheck){RauschenStop();doRauschenCheck = false;}
		
		LookToPlayer();
	}
	/// <summary>
	/// Setting Mode to a value other than modeCheck makes that mode run its set-up block on the
	/// next Update.
	/// </summary>
	public int Mode{set{mode = value;}}
	public int RageState{set{rageState = value;}}
	public int ModeCounter{set{modeCounter = value;}}
	
	private float tempVolume;
	void OnGUI(){
		if(tempVolume > 0){
			guiColor.a = tempVolume;
			GUI.color = guiColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), rauschenTex[rauschenTexID], ScaleMode.StretchToFill, true);
			
			rauschenTexID ++;
			if(rauschenTexID == 3){rauschenTexID = 0;}
		}
		if(blackTexCounter > 0){
			guiColor.a = blackTexCounter;
			GUI.color = guiColor;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTex, ScaleMode.StretchToFill, true);
		}
	}
	
	/// <summary>
	/// Random static cycle: off for 1–5 s, then on for 0.1–2 s, repeating.
	/// </summary>
	void ManchmalRauschen(){
		switch(manchmalRauschenMode){
			case 1: 
				doRauschen = false;
				manchmalRauschenCounter = Random.Range(1f, 5f);
				manchmalRauschenMode = 2;
				break;
			
			case 2:
				manchmalRauschenCounter -= Time.deltaTime;
				if(manchmalRauschenCounter < 0){
					manchmalRauschenMode = 3;
				}
				break;
				
			case 3:
				manchmalRauschenCounter = Random.Range(0.1f, 2f);
				manchmalRauschenMode = 4;
				break;
				
			case 4:
				doRauschen = true;
				manchmalRauschenCounter -= Time.deltaTime;
				if(manchmalRauschenCounter < 0){
					manchmalRauschenMode = 1;
				}
				break;
		}
	}
	
	void Mode0(){
		if(mode != modeCheck){
			jumpCounter = -33;
			
			modeCheck = mode;
			float temp;
			// Wait before the next appearance, from 10–55 s below rage 100 down to 10–20 s from
			// rage 500.
			if(rageState < 100){temp = 55;}
			else if(rageState < 200){temp = 50;}
			else if(rageState < 300){temp = 45;}
			else if(rageState < 400){temp = 40;}
			else if(rageState < 500){temp = 30;}
			else{temp = 20;}
				
			modeCounter = Random.Range(10.0f, temp);
			transform.position = new Vector3(-5000f, -5000f, -5000f);
		}
		
		modeCounter -= Time.deltaTime;
		if(modeCounter < 0){
			mode = 1;
		}
	} // ende Mode0
	
	void Mode1(){
		if(modeCheck != mode){
			modeCheck = mode;
			modeCounter = 0;
			
			float tempX,tempZ;
			if(rageState < 100){
				tempX = Random.Range(15f,28f);
				tempZ = Random.Range(15f,28f);
			}
			else if(rageState < 200){
				tempX = Random.Range(7f,24f);
				tempZ = Random.Range(7f,24f);
			}
			else if(rageState < 300){
				tempX = Random.Range(6f,20f);
				tempZ = Random.Range(6f,20f);
			}
			else if(rageState < 400){
				tempX = Random.Range(5f,16f);
				tempZ = Random.Range(5f,16f);
			}
			else if(rageState < 500){
				tempX = Random.Range(4f,11f);
				tempZ = Random.Range(4f,11f);
			}
			else{
				tempX = Random.Range(2f,7f);
				tempZ = Random.Range(2f,7f);
			}
			
			
			// Each axis gets a random sign; e.g. below rage 100 the ghost lands 15–28 off the
			// player on both x and z.
			if(Random.Range(0,2) == 1){
				tempX = - tempX;
			}
			
			if(Random.Range(0,2) == 1){
				tempZ = - tempZ;
			}
			
			Teleport(new Vector3(tempX + playerPos.position.x, 0, tempZ + playerPos.position.z));
		}
		
		modeCounter += Time.deltaTime;
		
		if(modeCounter > 0.5f){
			RauschenStop();
			mode = 2;
		}
		else{
			Rauschen();
		}
	} // end mode1
	
	void Mode2(){
		if(modeCheck != mode){
			modeCheck = mode;
			GehenStop();
			if(rageState < 100){
				modeCounter = Random.Range(0.5f, 12f);
			}
			else if(rageState < 200){
				modeCounter = Random.Range(0.5f, 8f);
			}
			else if(rageState < 300){
				modeCounter = Random.Range(0.5f, 7f);
			}
			else if(rageState < 400){
				modeCounter = Random.Range(0.4f, 5f);
			}
			else{
				modeCounter = Random.Range(0.3f, 2f);
			}
			
			if(doWalk == 2){
				modeCounter += 3;
			}
			
			// jumpCounter is drawn once per cycle, since only Mode0 puts back -33. The int
			// Random.Range excludes its top, so below rage 100 it is 0 or 1, and from rage 400 it
			// is 4 or 5.
			if(jumpCounter == -33){
				if(rageState < 100){
					jumpCounter = Random.Range(0, 2);
				}
				else if(rageState < 200){
					jumpCounter = Random.Range(0, 3);
				}
				else if(rageState < 300){
					jumpCounter = Random.Range(0, 4);
				}
				else if(rageState < 400){
					jumpCounter = Random.Range(0, 5);
				}
				else{
					jumpCounter = Random.Range(4, 6);
				}
			}
		}
		
		Gehen();
		
		modeCounter -= Time.deltaTime;
		if(modeCounter < 0){
			mode = 3;
		}
	}
	
	private bool mode3Ported;
	void Mode3(){
		Gehen();
		
		if(modeCheck != mode){
			modeCounter = 0;
			modeCheck = mode;
			mode3Ported = false;
		}
		
		modeCounter += Time.deltaTime;
		
		Rauschen();
		
		// Example: jumpCounter 2 gives a jump and a return to Mode2 with 1, then another jump with
		// 0, and the third Mode3 sends the ghost to mode 0 at 0.3 s.
		if(mode3Ported == false && modeCounter > 0.3f){
			mode3Ported = true;
			if(jumpCounter > 0){
				GetTelePos();
			}
			else{
				mode = 0;
			}
		}
		
		if(modeCounter > 0.6f){
			RauschenStop();
			if(jumpCounter > 0){
				mode = 2;
			}
			else{
				mode = 0;
			}
			jumpCounter--;
		}
	}
	
	void DisableControl(){
		// walk.IsDead guards this, so the controls are turned off once.
		if(!walk.IsDead){
			fpc.enabled = false;
			joy1.enabled = false;
			joy2.enabled = false;
			walk.IsDead = true;
		}
	}
	
	void ShockSound(){
		shockCounter += Time.deltaTime;
		
		// While the ghost is seen from beyond 8 the counter is held at 55, so the shock fires only
		// when it is near. After a shock it needs 70 s again; the first needs at least 10 s, since
		// Start sets 60.
		if(shockCounter > 55 && distance > 8 && GetComponent<Renderer>().isVisible){
			shockCounter = 55;
		}
		
		if(shockCounter > 70 && distance < 8){
			if(GetComponent<Renderer>().isVisible){
				shockCounter = 0;
				shockSnd.clip = shockClip;
				shockSnd.Play();
			}
		}
	}
	
	void DeadCheckAndDo(){
		if(distance < 2.5f && !isDead){
			isDead = true;
			GehenStop();
			RauschenStop();
			shockSnd.clip = endClip;
			shockSnd.Play();
			ghostVisibleSound.Stop();
			schrillSound.Stop();
			atmen.Stop();
		}
		
		if(isDead){
			LookToGhost();
		}
	}
	
	void GetDistance(){
		// Horizontal distance: the ghost is measured at the player's height.
		distance = Vector3.Distance(new Vector3(transform.position.x, playerPos.position.y, transform.position.z), playerPos.position);
	}
	
	void LookToPlayer(){
		transform.LookAt(new Vector3(playerPos.position.x, transform.position.y, playerPos.position.z));
	}
	
	void LookToGhost(){
		Vector3 dir;
		Quaternion tempQuat;

		cam.transform.localRotation = new Quaternion(0, 0, 0, 1);
		DisableControl();
		
		// Aims at a point 2.5 above the ghost's base; zeroing x and z of the quaternion keeps only
		// the turn around the vertical axis.
		dir = new Vector3(transform.position.x, transform.position.y + 2.5f, transform.position.z) - playerPos.transform.position;
		tempQuat = Quaternion.LookRotation(dir);
		tempQuat.x = 0;
		tempQuat.z = 0;


		playerPos.transform.rotation = Quaternion.Slerp(cam.transform.rotation, tempQuat, (4 * Time.deltaTime));
	}
	
	
	void Gehen(){
		if(doWalk == 2){
			// Speed grows with rage, e.g. rage 300 gives 1.2 + 1.8 = 3 for both the animation
			// speed and units moved per second.
			float tempVal = (1.2f + rageState * 0.006f);
			gameObject.animation["geist_walk"].speed = tempVal;
			gameObject.animation.CrossFade("geist_walk");
			transform.Translate(Vector3.forward * Time.deltaTime * tempVal);
			SetY(transform.position);
		}
	}
	
	void GehenStop(){
		gameObject.animation["geist_rest"].speed = 1;
		gameObject.animation.Play("geist_rest");
	}
	
	void GetTelePos(){
		if(distance > 4){ 
			// Relies on LookToPlayer having faced the ghost at the player; e.g. at distance 10 it
			// moves 2.5–6 forward and up to 3 sideways.
			float tempPosZ = Random.Range(0, distance * 0.6f) - distance * 0.3f; // z richtung
			transform.Translate(Vector3.forward * Random.Range(distance * 0.25f, distance * 0.6f));
			transform.Translate(Vector3.left *tempPosZ);
		}
		else{
			float tempPosZ = Random.Range(0, distance * 0.4f) - distance * 0.2f; // z richtung
			// Up close the ghost lands 1.6 short along its facing. E.g. from 4 it moves 2.4
			// forward and at most 0.8 sideways, ending about 1.8 from the player, inside the 2.5
			// death range.
			transform.Translate(Vector3.forward * (distance - 1.6f));
			transform.Translate(Vector3.left * tempPosZ);
		}
		
		Teleport(transform.position);
	}
	
	void Teleport(Vector3 telePos){
		SetY (telePos);
		
		if(rageState > 450){
			// Only doWalk 2 walks, so the chance is 1 in 3 above rage 450 and 1 in 4 otherwise.
			doWalk = Random.Range(0, 3);
		}
		else{
			doWalk = Random.Range(0, 4);
		}
		
		if(doWalk == 2){
			Gehen();
		}
		else{
			GehenStop();
		}
		
		if(GetComponent<Renderer>().isVisible || distance < 6){
			teleportSound.Play();
		}
	}
	
	void SetY(Vector3 telePosY){ // neuen Y wert
		// Casts down from height 300 over 350 and puts the ghost on the first hit; with no hit it
		// stays at 300.
		telePosY.y = 300f;
		RaycastHit hit;
		if (Physics.Raycast(telePosY, -Vector3.up, out hit, 350f)) {
			telePosY.y -= hit.distance;
		}
		transform.position = telePosY;
	}
	
	
	void LookAtGhostSound(){
		if(GetComponent<Renderer>().isVisible && distance < 10 && tempVolume < 0.4f){
			// Shrill volume drifts toward a tenth of the distance, e.g. 0.3 at 3; from 0.4, or
			// when out of sight, it falls at 0.2 per second. It also sets the static overlay alpha
			// in OnGUI.
			if(tempVolume < distance*0.1f)
				tempVolume += Time.deltaTime * 0.1f;
			else
				tempVolume -= Time.deltaTime * 0.1f;
			schrillSound.volume = tempVolume;
		}
		else if(tempVolume > 0){
			tempVolume -= Time.deltaTime * 0.2f;
			schrillSound.volume = tempVolume;
		}

		// The visible-ghost sound rises to 0.7 over 3.5 s while the ghost is seen outside mode 0,
		// and it fades while the ghost is out of sight.
		if(mode != 0 && ghostSndCounter < 0.7f && GetComponent<Renderer>().isVisible){
			ghostSndCounter += 0.2f * Time.deltaTime;
			ghostVisibleSound.volume = ghostSndCounter;
		}
		else if(ghostSndCounter > 0 && !GetComponent<Renderer>().isVisible){
			ghostSndCounter -= 0.2f * Time.deltaTime;
			ghostVisibleSound.volume = ghostSndCounter;
		}
	}
	
	private int rauschenTexID;
	
	void RauschenStop(){
		GetComponent<Renderer>().material.mainTexture = geistTexturen[0];
		if(geistRauschen.isPlaying){geistRauschen.Stop();}
		rauschenCounter = 1;
		rauschenID = 0;
	}
	
	private float rauschenCounter;
	private int rauschenID;
	public AudioSource geistRauschen;
	
	void Rauschen(){
		if(!geistRauschen.isPlaying && GetComponent<Renderer>().isVisible){
			geistRauschen.Play();
		}
		rauschenCounter += 12 * Time.deltaTime;
		if(rauschenCounter >= 1){
			rauschenCounter = 0;
			if(rauschenID < 3){rauschenID++;}
			else{rauschenID = 0;}
			GetComponent<Renderer>().material.mainTexture = geistTexturen[rauschenID];
		}
	}
}
