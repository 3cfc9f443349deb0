/*
 * Fades a "Game Over" label in and out (or "Thanks for Playing" when gameOver is false), then
 * loads Menu.
 */
using UnityEngine;

public class GameOver_Level : MonoBehaviour {
	private Color tempClr;
	public GUISkin mySkin;
	private bool einblenden;
	private float counter;
	public bool gameOver = true;
	
	
	void Start () {
		tempClr = GUI.color;
		einblenden = true;
		counter = -0.02f;
		mySkin.label.fontSize = (int)(Screen.height*0.05f);
	}
	

	void Update () {
		if(einblenden){
			// At 0.2 per second the label passes full alpha about 5.1 s after start, then fades at
			// 0.5 per second, and Menu loads roughly 2 s later.
			counter += Time.deltaTime * 0.2f;
			if(counter > 1){
				einblenden = false;
			}
		}
		else{
			counter -= Time.deltaTime * 0.5f;
			if(counter < 0){
				Application.LoadLevel("Menu");
			}
		}
	}
	
	void OnGUI(){
		tempClr.a = counter;
		mySkin.label.normal.textColor = tempClr;
			
		GUI.skin = mySkin;
		if(gameOver){
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Game Over");
		}
		else{
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Thanks for Playing");
		}
	}
}
