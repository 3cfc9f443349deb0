/*
 * Shows a fading hint about which of Oil, Diesel and Plug are still missing when something enters
 * this trigger. Once all three are set, it fades the screen to black and loads the end level
 * instead. OnTriggerEnter picks the message or the exit path, Update advances one counter, and
 * OnGUI uses that counter as the alpha of the label or of the black texture.
 */
using UnityEngine;

public class Boot_Trigger : MonoBehaviour {

	public Transform ghost;
	
	/// <summary>
	/// While true, a message or a fade is running and further trigger entries are ignored.
	/// </summary>
	private bool isActive;
	/// <summary>
	/// Serves both as a timer and as the alpha that OnGUI writes into tempClr.
	/// </summary>
	private float counter;
	private bool einblenden;
	public GUISkin mySkin;
	private string text;
	private Color tempClr;
	private bool goNext;
	public Texture blackTex;
	private Boot_base bootBase = new Boot_base();

	// Use this for initialization
	void Start () 
	{
		goNext = false;
		// Boot_base keeps these flags in static fields, so this clears any value set earlier for
		// every Boot_base instance.
		bootBase.Oil = false;
		bootBase.Key = false;
		bootBase.Plug = false;
		bootBase.Diesel = false;
		tempClr = mySkin.label.normal.textColor;
		counter = 0f;
		einblenden = true;
		mySkin.label.fontSize = (int)(Screen.height * 0.05f);
		isActive = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isActive == true)
		{	
			if(goNext == true)
			{
				// Counter starts at 0 here, so at half speed the black texture is opaque after
				// about 2 seconds and the level loads after about 2.2.
				counter += Time.deltaTime*0.5f;
				ghost.position = new Vector3(-1000f,-1000f,-1000f);
				if(counter > 1.1f)
				{
					Application.LoadLevel("End_Level");
				}
			}
			else
			{
				if(einblenden == true)
				{
					counter += Time.deltaTime;
				
					// Counter rises from 0 to 3, then restarts at 1 and falls to -4. The label
					// fades out during the first second and stays invisible for four more, and
					// trigger entries are still ignored during that time.
					if(counter >= 3)
					{
						counter = 1f;
						einblenden = false;
					}
				}
				else
				{
					counter -= Time.deltaTime;
				
					if(counter <= -4f)
					{	
						counter = 0f;
						isActive = false;
					}
				}
			}
		}
	}
	
	void OnGUI()
	{		
		if(isActive == true)
		{
			tempClr.a = counter;
			
			if(goNext == false)
			{		
				mySkin.label.normal.textColor = tempClr;
				GUI.skin = mySkin;
				GUI.Label(new Rect(0,0,Screen.width,Screen.height*1.2f),text);
			}
			else
			{
				GUI.color = tempClr;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackTex,ScaleMode.StretchToFill,true);
			}
		}
	}
	
	void OnTriggerEnter()
	{
		if(isActive == false)
		{
			isActive = true;
			einblenden = true;
			if( (bootBase.Oil == false) && (bootBase.Diesel == true) && (bootBase.Plug == true))
			{
				text = "I need Oil";
			}
			else if( (bootBase.Oil == true) && (bootBase.Diesel == false) && (bootBase.Plug == true))
			{
				text = "I need Diesel";
			}
			else if( (bootBase.Oil == true) && (bootBase.Diesel == true) && (bootBase.Plug == false))
			{
				text = "I need a Spark Plug";
			}
			else if( (bootBase.Oil == false) && (bootBase.Diesel == false) && (bootBase.Plug == true))
			{
				text = "I need Oil and Diesel";
			}
			else if( (bootBase.Oil == false) && (bootBase.Diesel == true) && (bootBase.Plug == false))
			{
				text = "I need Oil and a Spark Plug";
			}
			else if( (bootBase.Oil == true) && (bootBase.Diesel == false) && (bootBase.Plug == false))
			{
				text = "I need Diesel and a Spark Plug";
			}
			else if( (bootBase.Oil == false) && (bootBase.Diesel == false) && (bootBase.Plug == false))
			{
				text = "I need Oil, Diesel and a Spark Plug";
			}
			else
			{
				// Reached only when Oil, Diesel and Plug are all true. Key is not checked.
				goNext = true;
			}
			 
		}
	}
}
