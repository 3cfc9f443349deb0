using UnityEngine;

/// <summary>
/// Use inside the trigger opens the door with clipB and the animation when Boot_base.Key is set,
/// else plays clipA.
/// </summary>
public class Boot_OpenDoor : MonoBehaviour {
	private Boot_base bootBase = new Boot_base();

	public AudioSource audioSource;
	public AudioClip clipA, clipB;
	public Animation animation1;
	
	private bool isActive;
	private bool isOpen;
	
	void Start () {
		isActive = false;
		isOpen = false;
		audioSource.clip = clipA;
	}
	

	void Update () {
		if(isActive && !isOpen && Input.GetButton("Use")){
			// Clearing isActive makes a held Use act once; the player must leave and re-enter the
			// trigger to try again.
			isActive = false;
			if(bootBase.Key){
				audioSource.clip = clipB;
				isOpen = true;
				audioSource.Play();
				animation1.Play();
			}
			else{
				audioSource.Play();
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
