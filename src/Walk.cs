/*
 * Drives the first-person camera, flashlight swing and footsteps. Each Update re-centres the
 * camera, then either plays the death effect once isDead is set or, above speed 0.3, plays the run
 * animation and footsteps and, while run is set, swings the flashlight. When the player stands
 * still, it eases the light back to the camera. The static isDead and walkSoundMode are shared by
 * every Walk.
 */
using UnityEngine;

public class Walk : MonoBehaviour {
	
	public AudioClip[] walkingSound = new AudioClip[6];
	
	public AudioClip[] walkingWoodSound = new AudioClip[6];
	
	bool flashlightON = true;
	
	bool moveLightDown;
	
	public Quaternion myRotation;
	
	bool flashRun = true;
	
	public Transform lightTransform;
	
	public Light myFlashlight;
	
	public CharacterController playerController;
	
	public Animation cameraAnimation;
	
	public Camera cam;
	
	Quaternion flashRotation;
	
	static bool isDead;
	
	bool isDeadCheck;
	
	bool runKlicked;
	
	bool runCoolDown;
	
	public AudioSource atmen;
	
	float atmenCounter;
	
	public FirstPersonControl fpC;
	
	public bool IsDead
	{
		get{return isDead;}
		set{isDead = value;}
	}
	
	bool run;
	
	bool runButton;
	
	public AudioClip klick1;
	public AudioClip klick2;
	public AudioSource klickSnd;
	float tempSpeed;
	
	static int walkSoundMode;
	
	bool sndPlayedLeft;
	
	public Transform camAnimationPos;
	
	public AudioSource laufenSound;
	
	// Use this for initialization
	void Start () 
	{
		fpC.forwardSpeed = 2.3f;
		fpC.sidestepSpeed = 2;
		fpC.backwardSpeed = 2;
		
		flashlightON = true;
		walkSoundMode = 0; 
		runCoolDown = false;
		runKlicked = false;
		atmenCounter =0;
		sndPlayedLeft = true;
		
		isDead = false;
		isDeadCheck = false;
		run = false;
		
		cameraAnimation["Camera_Rest"].speed = 0.4f;
		cameraAnimation["Camera_Run"].speed = 0.7f;
	}
	public bool RunButton
	{
		set{runButton = value;}
	}
	
	void Run()
	{
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		// Any difference between local z and y snaps the camera back to local (0,0,0).
		if(cam.transform.localPosition.z != cam.transform.localPosition.y)
		{
			cam.transform.localPosition = new Vector3(0,0,0);	
		}
		
		if(cam.transform.localRotation.y != cam.transform.localRotation.z)
		{
			cam.transform.localRotation = new Quaternion(cam.transform.localRotation.x,0, 0,cam.transform.localRotation.w);
		}
		
		FlashlightOnOff();
		
		if(isDead)
		{
			SetFlashlightBack();
			// Grows 15 degrees per second until it reaches 110, possibly overshooting by one
			// frame's step.
			if(cam.fieldOfView < 110)
				cam.fieldOfView +=15 * Time.deltaTime;
			
			if(!isDeadCheck)
			{
				isDeadCheck = true;
				cameraAnimation.CrossFade("Camera_Death");
			}
		}
		else
		{
			
			Run();
				
				if(playerController.velocity.magnitude > 0.3f)
				{
					cameraAnimation.CrossFade("Camera_Run");
					
					WalkSound();
					
					
					
					// A quarter of ground speed, capped: speed 2 gives 0.5, and speed 2.8 or more
					// gives 0.7.
					tempSpeed = playerController.velocity.magnitude * 0.25f;
					if(tempSpeed > 0.7f)
						tempSpeed = 0.7f;
					cameraAnimation["Camera_Run"].speed = tempSpeed;
						
					
					if(run)
					{
						flashRun = true;
						// Quaternion x climbs at 1 per second to 0.37, then swings between about
						// 0.38 and 0.48 at 0.26 per second, with moveLightDown flipping at each
						// end, about 0.38 s per leg.
						if(myRotation.x < 0.37f)
						{
							myRotation.x += 1f * Time.deltaTime;
						}
						else if(moveLightDown&& myRotation.x < 0.48f)
						{
							myRotation.x += 0.26f * Time.deltaTime;
						}
						else
						{
							moveLightDown = false;
						}
						
						if(!moveLightDown && myRotation.x > 0.38f)
						{
							myRotation.x -= 0.26f * Time.deltaTime;
						}
						else
						{
							moveLightDown = true;
						}
						
						lightTransform.localRotation = myRotation;
					}
					else
					{
						SetFlashlightBack();
					}
					
					
				}
				else
				{
					cameraAnimation.CrossFade("Camera_Rest");	
					SetFlashlightBack();
				}
			
		}
	}
	
	void SetFlashlightBack()
	{
		if(flashRun)
		{
			// Eases x toward the camera at 2 per second and snaps once within one step, so a 0.1
			// gap at 60 fps closes in about three frames. Within 0.01 nothing moves and flashRun
			// stays set.
			if(myRotation.x > cam.transform.localRotation.x + 0.01f)
			{
				if(myRotation.x - cam.transform.localRotation.x <= 2 * Time.deltaTime)
				{
					myRotation.x = cam.transform.localRotation.x;
					flashRun = false;
				}
				else
					myRotation.x -= 2 * Time.deltaTime;
			}
			else if(myRotation.x < cam.transform.localRotation.x - 0.01f)
			{
				if(cam.transform.localRotation.x - myRotation.x <= 2 * Time.deltaTime)
				{
					myRotation.x = cam.transform.localRotation.x ;
					flashRun = false;
				}
				else
					myRotation.x += 2 * Time.deltaTime;
			}
		}
		else
		{
			// Once easing is done, the light copies the camera rotation outright on each call.
			myRotation = cam.transform.localRotation ;
		}
		lightTransform.localRotation = myRotation;
	}
	
	void FlashlightOnOff()
	{
	}
	
	public int WalkSoundMode
	{
		set{walkSoundMode = value;}
	}
	
	void WalkSound()
	{
		// Plays one step each time the camera-animation point crosses x = 0, with sndPlayedLeft
		// recording which side fired last.
		if(sndPlayedLeft && camAnimationPos.localPosition.x > 0
			|| !sndPlayedLeft && camAnimationPos.localPosition.x < 0)
			{
				sndPlayedLeft = !sndPlayedLeft;
				// Modes other than 0 and 1 keep the current clip, so it simply replays.
				if(walkSoundMode == 0)
				{
					laufenSound.clip = walkingSound[Random.Range(0,walkingSound.Length)];
				}
				else if(walkSoundMode == 1 )
				{	
					laufenSound.clip = walkingWoodSound[Random.Range(0,walkingWoodSound.Length)];
				}
				
				laufenSound.Play();
				
			}
	}
}
