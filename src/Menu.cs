/*
 * Runs the main menu through OnGUI pages chosen by mode: the start page, the level chooser,
 * settings and credits. Start loads saved progress and settings and works out which levels are
 * unlocked. Update handles the back keys and the black fade, and each OnGUI pass draws the current
 * page and then the fade overlay on top. Level buttons and Exit only set goTo and start the
 * fade-out; the quit or scene load happens in Update once the overlay is opaque.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public AudioSource klickSound;
	public Texture2D premiumTex;
	public Texture2D dayTexOn;
	public Texture2D dayTex;
	public Texture2D banner;
	public Texture2D blackTex;
	public Texture2D lvlOne;
	public Texture2D lvlOne_hover;
	public Texture2D lvlTwo;
	public Texture2D lvlTwo_hover;
	public Texture2D lvlTwoLocked;
	public Texture2D bonus_hover;
	public Texture2D bonus;
	public Texture2D bonus_locked;
	public Texture2D end;
	public Texture2D end_hover;
	public Texture2D end_Locked;
	public Texture2D joyTex;
	public Texture2D joyTex_back;
	public GUISkin mySkin;
	public GUISkin chooseLvlSkin;
	/// <summary>
	/// Page shown by OnGUI: 0 level chooser, 1 start page, 3 credits, 4 settings.
	/// </summary>
	private int mode;
	/// <summary>
	/// Fade state: 1 fades in from black, 2 fades out and then acts on goTo, and 0 means idle.
	/// </summary>
	private int einblenden;
	/// <summary>
	/// Target after fade-out: 0 quits, 1 to 4 load a level. The initial -1 matches no case.
	/// </summary>
	private int goTo;
	/// <summary>
	/// Alpha of the black overlay; it is drawn only while above 0.
	/// </summary>
	private float blackCounter;
	private Color myColor;
	private Color stickColor;
	
	private bool lockedTwo;
	private bool lockedEnd;
	private bool lockedBonus;
	
	private SaveGame saveGame = new SaveGame();
	
	public MenuBanner menuBanner;
	private Bonus_Base bonusBase = new Bonus_Base();
	
	public Texture btnTexW;
	public Texture btnTexG;
	
	//Settings
	public Terrain myTerrain;
	public Light myLight;
	public Light flashlight;
	/// <summary>
	/// JoystickPosition keeps its values in static fields, so edits made here are what other
	/// JoystickPosition instances read.
	/// </summary>
	JoystickPosition jp = new JoystickPosition();
	public GUITexture leftStick;
	public GUITexture backL;
	public GUITexture rightStick;
	public GUITexture backR;
	/// <summary>
	/// Chooses the settings tab: true shows the stick sliders, false shows the grass and brightness
	/// controls.
	/// </summary>
	private bool controlSetting;
	//End of Settings
	
	//MouseControlSettings
	private string isMouseInvert_str;
	private bool isMouseInvert;
	private float mouseSensitivity;
	//End of MouseControlSettings
	
	void Start()
	{
		//Lets Daytime be standard at start.
		saveGame.DoDay = false;
		//end of Lets Daytime be standard at start.
		
		//Specific Position and started Disableing
		myLight.intensity = 0f;
		flashlight.intensity = 0f;
		leftStick.enabled = false;
		rightStick.enabled = false;
		backL.enabled = false;
		backR.enabled = false;
		// Load restores saved stick values, or Standard defaults when none are stored.
		jp.Load();
		
		bonusBase.StartUnnormal = false;
		
		stickColor = leftStick.color;
		jp.MyColor = leftStick.color;
		//End of Specific Position
		
		saveGame.LoadAll();
		mouseSensitivity = saveGame.Sensitivity;
		
		//SetMouseControllerSettings
		if(saveGame.InvertMouse == 3)
		{
			isMouseInvert = true;
		}
		else
		{
			isMouseInvert = false;
		}
		// ChangeMouseInvert flips the flag, so a saved 3 ends up false and any other value ends up
		// true. This matches Settings, which saves 3 for false and 5 for true.
		ChangeMouseInvert();
		//SetMouseControllerSettings
		
		//Hold Level unlocklevel on Startup
		if(saveGame.LevelEnd == 33)
		{
			lockedEnd = false;
		}
		else
		{
			lockedEnd = true;
		}
		//End of Hold Level unlocklevel on Startup
		
		if(saveGame.LevelTwo == 33)
		{
			lockedTwo = false;
		}
		else
		{
			lockedTwo = true;
		}
		
		// For all three locks, a saved value of exactly 33 unlocks the level; any other value
		// keeps it locked.
		if(saveGame.LevelBonus_playable == 33)
		{
			lockedBonus = false;
		}
		else
		{
			lockedBonus = true;
		}
		
		//Statistical Numbers for GUI
		mode = 1;
		goTo = -1;
		einblenden = 1;
		myColor = GUI.color;
		blackCounter = 1f;
		//End of Statistical Numbers for GUI
	}
	
	void Update()
	{
		// Runs every frame, so the cursor stays free and visible for as long as the menu is
		// active.
		Screen.lockCursor = false;
		Screen.showCursor = true;
		
		if ((Input.GetKeyDown(KeyCode.Escape))  || (Input.GetKeyDown(KeyCode.Backspace)) )
		{
			// On the start page the back keys quit at once. On any other page they hide the
			// preview sticks and lights and return to the start page without calling jp.Save, so
			// edited stick values remain only in the static fields.
			if(mode == 1)
			{
				Application.Quit();
			}
			else
			{
				//Backfunction in Settings
				myLight.intensity = 0f;
				flashlight.intensity = 0f;
				leftStick.enabled = false;
				rightStick.enabled = false;
				backL.enabled = false;
				backR.enabled = false;
				mode = 1;
				//End of Backfunction in Settings
			}
		}		
		
		//Screen Einblenden Menu to Game
		if(einblenden == 1)
		{
			// Starting from 1, the fade-in lasts 2 seconds.
			blackCounter-=Time.deltaTime*0.5f;
			if(blackCounter <= 0)
			{
				blackCounter = 0f;
				einblenden = 0;
			}
		}
		else if(einblenden == 2)
		{
			// The fade-out runs at full speed, so the quit or load comes about one second after
			// the click.
			blackCounter+=Time.deltaTime;
			if(blackCounter >= 1)
			{
				switch (goTo)
				{
					case 0:
						Application.Quit();
						break;
					case 1:
						Application.LoadLevel("Start_Level");
						break;
					case 2:
						Application.LoadLevel("Boot_Level");
						break;
					case 3:
						Application.LoadLevel("Bonus_Level");
						break;
					case 4:
						Application.LoadLevel("End_Level");
						break;
				}
			}
		}
		//End of Screen Einblenden Menu to Game
	}
	
	void OnGUI()
	{
		if(mode == 0)
		{
			ChooseLevel();
		}
		else if(mode == 1)
		{
			StartSeite();
		}
		else if(mode == 3)
		{
			Credits();
		}
		else if(mode == 4)
		{
			Settings();
		}
		
		// Drawn after the page, so the overlay covers it while a fade is under way.
		if(blackCounter > 0)
		{
			myColor.a = blackCounter;
			GUI.color = myColor;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackTex,ScaleMode.StretchToFill,true);
		}
	}
	
	void StartSeite()
	{
		// The same button skin is reused for several buttons, so its backgrounds are set just
		// before each button that needs different textures.
		chooseLvlSkin.button.hover.background = premiumTex;
		chooseLvlSkin.button.normal.background = premiumTex;
		chooseLvlSkin.button.active.background = premiumTex;
		GUI.skin = chooseLvlSkin;
		// A button sized from screen height at the lower left that opens an external URL.
		if(GUI.Button(new Rect(0, (Screen.height*0.7f) ,(Screen.height*0.4f),(Screen.height*0.3f) ),""))
		{
			Application.OpenURL("market://details?id=com.example.forest2HQ");
			klickSound.Play();
		}
		
		// The banner is hidden on the start page and shown when Play opens the level chooser.
		menuBanner.ShowMe = false;
		mySkin.button.fontSize = (int)(Screen.height * 0.08f);
		GUI.skin = mySkin;
		myColor.a = 1f;
		GUI.color = myColor;
		
		GUI.DrawTexture(new Rect(Screen.width*0.37f, Screen.height*0.1f, Screen.width*0.26f, Screen.height*0.2f), banner,ScaleMode.StretchToFill,true);
		
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.4f, Screen.width*0.2f, Screen.height*0.1f), "Play"))
		{
			klickSound.Play();
			mode = 0;
			menuBanner.ShowMe = true;
		}
		
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.5f, Screen.width*0.2f, Screen.height*0.1f), "Settings"))
		{
			klickSound.Play();
			mode = 4;
			
			// Enables the stick textures so Settings can preview their layout.
			leftStick.enabled = true;
			rightStick.enabled = true;
			backL.enabled = true;
			backR.enabled = true;
		}
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.60f, Screen.width*0.2f, Screen.height*0.1f), "Credits"))
		{
			klickSound.Play();
			mode = 3;
		}
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.70f, Screen.width*0.2f, Screen.height*0.1f), "Exit"))
		{
			klickSound.Play();
			// Exit also waits for the fade-out; goTo 0 makes Update quit.
			einblenden = 2;	
			goTo = 0;
		}
	}
	
	void ChooseLevel()
	{
		chooseLvlSkin.button.hover.background = lvlOne_hover;
		chooseLvlSkin.button.normal.background = lvlOne;
		chooseLvlSkin.button.active.background = lvlOne;
		
		GUI.skin = chooseLvlSkin;

		if(GUI.Button(new Rect(Screen.width*0.22f, Screen.height*0.35f, Screen.width*0.16f, Screen.height*0.20f),""))
		{
			klickSound.Play();
			einblenden = 2;	
			menuBanner.ShowMe = false;
			goTo = 1;
		}	
		
		if(lockedTwo == false)
		{
			chooseLvlSkin.button.hover.background = lvlTwo_hover;
			chooseLvlSkin.button.normal.background = lvlTwo;
			chooseLvlSkin.button.active.background = lvlTwo;
		}
		else
		{
			chooseLvlSkin.button.hover.background = lvlTwoLocked;
			chooseLvlSkin.button.normal.background = lvlTwoLocked;
			chooseLvlSkin.button.active.background = lvlTwoLocked;	
		}

		// GUI.Button is called first, so a locked level still draws and reacts to clicks, but the
		// lock check stops the click from starting the fade.
		if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.28f, Screen.width*0.16f, Screen.height*0.20f),"") && (lockedTwo == false))
		{
			klickSound.Play();
			einblenden = 2;	
			menuBanner.ShowMe = false;
			goTo = 2;
		}
		
		if(lockedBonus == false)
		{
			chooseLvlSkin.button.hover.background = bonus_hover;
			chooseLvlSkin.button.normal.background = bonus;
			chooseLvlSkin.button.active.background = bonus;
		}
		else
		{
			chooseLvlSkin.button.hover.background = bonus_locked;
			chooseLvlSkin.button.normal.background = bonus_locked;
			chooseLvlSkin.button.active.background = bonus_locked;
		}

		if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.52f, Screen.width*0.16f, Screen.height*0.20f),"") && (lockedBonus == false))
		{
			klickSound.Play();
			einblenden = 2;	
			menuBanner.ShowMe = false;
			goTo = 3;
		}
		
		if(lockedEnd == false)
		{
			chooseLvlSkin.button.hover.background = end_hover;
			chooseLvlSkin.button.normal.background = end;
			chooseLvlSkin.button.active.background = end;
		}
		else
		{
			chooseLvlSkin.button.hover.background = end_Locked;
			chooseLvlSkin.button.normal.background = end_Locked;
			chooseLvlSkin.button.active.background = end_Locked;
		}
		
		if(GUI.Button(new Rect(Screen.width*0.62f, Screen.height*0.35f, Screen.width*0.16f, Screen.height*0.20f),"") && (lockedEnd == false))
		{
			klickSound.Play();
			einblenden = 2;	
			menuBanner.ShowMe = false;
			goTo = 4;	
		}
		
		// The day toggle appears only when the completion value equals 33. Start resets DoDay to
		// false each time the menu starts.
		if(saveGame.Completed == 33)
		{
			//DayButton
			if(saveGame.DoDay == true)
			{
				chooseLvlSkin.button.hover.background = dayTexOn;
				chooseLvlSkin.button.normal.background = dayTexOn;
				chooseLvlSkin.button.active.background = dayTexOn;
			}
			else
			{
				chooseLvlSkin.button.hover.background = dayTex;
				chooseLvlSkin.button.normal.background = dayTex;
				chooseLvlSkin.button.active.background = dayTex;
			}

			if(GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.88f, Screen.width*0.18f, Screen.height*0.1f),""))
			{
				klickSound.Play();
				saveGame.DoDay = !saveGame.DoDay;
			}
		}
			
		GUI.skin = mySkin;
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.8f, Screen.width*0.2f, Screen.height*0.1f), "Back"))
		{
			klickSound.Play();
			mode = 1;
			menuBanner.ShowMe = false;
		}
	}
	
	void Settings()
	{
		menuBanner.ShowMe = false;
		mySkin.button.fontSize = (int)(Screen.height * 0.06f);
		mySkin.label.fontSize = (int)(Screen.height * 0.06f);
		GUI.skin = mySkin;
		
		// The background ring is twice the stick width, and both are centred on (X, Y). The right
		// pair mirrors X from the right edge. With W 216, X and Y 270 and width 1920: backL
		// becomes (54, 54, 432, 432) and rightStick starts at x 1542.
		float tempW = jp.W*2;
		backL.pixelInset = new Rect(jp.X - tempW*0.5f, jp.Y - tempW*0.5f, tempW, tempW);	
		leftStick.pixelInset = new Rect(jp.X - jp.W*0.5f, jp.Y - jp.W*0.5f, jp.W, jp.W);
		backR.pixelInset = new Rect(Screen.width - (jp.X + tempW*0.5f), jp.Y - tempW*0.5f, tempW, tempW);	
		rightStick.pixelInset = new Rect(Screen.width - (jp.X + jp.W*0.5f), jp.Y - jp.W*0.5f, jp.W, jp.W);
		
		if(controlSetting == true)
		{
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.1f, Screen.width*0.4f, Screen.height*0.1f), "Size");
			jp.W = GUI.HorizontalSlider(new Rect(Screen.width*0.3f, Screen.height*0.18f, Screen.width*0.4f, Screen.height*0.1f), jp.W, Screen.height*0.1f, Screen.height*0.35f);
			
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.26f, Screen.width*0.4f, Screen.height*0.1f), "Horizontal");
			jp.X = GUI.HorizontalSlider(new Rect(Screen.width*0.3f, Screen.height*0.34f, Screen.width*0.4f, Screen.height*0.1f), jp.X, jp.W, Screen.width*0.25f);
			
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.42f, Screen.width*0.4f, Screen.height*0.1f), "Vertical");
			jp.Y = GUI.HorizontalSlider(new Rect(Screen.width*0.3f, Screen.height*0.5f, Screen.width*0.4f, Screen.height*0.1f), jp.Y,  jp.W, Screen.height - jp.W);
			
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.58f, Screen.width*0.4f, Screen.height*0.1f), "Transparency");
			jp.A = GUI.HorizontalSlider(new Rect(Screen.width*0.3f, Screen.height*0.66f, Screen.width*0.4f, Screen.height*0.1f), jp.A, 0.05f, 0.6f);
		}
		

		
		// These clamps run every frame, even when the sliders are hidden. They keep X at least W
		// and Y between W and screen height minus W, including for values set by Standard or Load.
		if(jp.X < jp.W)
			jp.X = jp.W;
		if(jp.Y < jp.W)
			jp.Y = jp.W;
		
		if(jp.Y > (Screen.height - jp.W ))
			jp.Y = Screen.height - jp.W;
		
		stickColor.a = jp.A;
		rightStick.color = stickColor;
		leftStick.color = stickColor;
		// The background rings use 15% of the stick alpha. For example, A of 0.3 gives them 0.045.
		stickColor.a = jp.A*0.15f;
		backL.color = stickColor;
		backR.color = stickColor;
		
		string grassButtonText;
		if(jp.EnableGrass == 0f)
		{
			grassButtonText = "Grass Disabled";
		}
		else
		{
			grassButtonText = "Grass Enabled";
		}
		// Applied every frame so the terrain previews the current grass setting. The toggle
		// switches between 0 and the same 0.22 that Standard uses.
		myTerrain.detailObjectDensity = jp.EnableGrass;
		
		if(controlSetting == false)
		{
			if(GUI.Button(new Rect(Screen.width*0.3f, Screen.height*0.32f, Screen.width*0.4f, Screen.height*0.1f), grassButtonText))
			{
				if(jp.EnableGrass == 0f)
				{
					jp.EnableGrass = 0.22f;
				}
				else
				{
					jp.EnableGrass = 0f;
				}
			}
			
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.5f, Screen.width*0.4f, Screen.height*0.1f), "Brightness");
			jp.Flashlight = GUI.HorizontalSlider(new Rect(Screen.width*0.3f, Screen.height*0.6f, Screen.width*0.4f, Screen.height*0.1f), jp.Flashlight, 3f, 8f);		
		}
		flashlight.intensity = jp.Flashlight; 
		// The scene light gets a tenth of the flashlight value, so the slider range of 3 to 8
		// gives it 0.3 to 0.8.
		myLight.intensity = jp.Flashlight*0.1f;
		
		mySkin.button.fontSize = (int)(Screen.height * 0.08f);
		
		if(GUI.Button(new Rect(Screen.width*0.55f, Screen.height*0.8f, Screen.width*0.25f, Screen.height*0.1f), "Save & Back"))
		{
			klickSound.Play();
			mode = 1;
			
			// Writes back the sensitivity read in Start, because nothing on these pages changes
			// it.
			saveGame.Sensitivity = mouseSensitivity;
			if(isMouseInvert == true)
			{
				saveGame.InvertMouse = 5;				
			}
			else
			{
				saveGame.InvertMouse = 3;
			}
			
			saveGame.SaveSettings();
			
			// Turns the preview off again before returning, as the back key does, but here the
			// stick values are also saved.
			myLight.intensity = 0f;
			flashlight.intensity = 0f;
			leftStick.enabled = false;
			rightStick.enabled = false;
			backL.enabled = false;
			backR.enabled = false;
			jp.Save();
		}
		
		// Resets the stick, grass and flashlight values at once; they are clamped, but not saved
		// until Save & Back.
		if(GUI.Button(new Rect(Screen.width*0.25f, Screen.height*0.8f, Screen.width*0.20f, Screen.height*0.1f), "Standard"))
		{
			klickSound.Play();
			jp.Standard();
		}
		
		if(controlSetting)
		{
			// The white texture marks the active tab and is drawn under the matching tab button.
			GUI.DrawTexture(new Rect(0,0,Screen.width*0.2f, Screen.height*0.12f), btnTexW,ScaleMode.StretchToFill,true);
			GUI.DrawTexture(new Rect(0,Screen.height*0.15f,Screen.width*0.2f, Screen.height*0.12f), btnTexG,ScaleMode.StretchToFill,true);
		}
		else
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width*0.2f, Screen.height*0.12f), btnTexG,ScaleMode.StretchToFill,true);
			GUI.DrawTexture(new Rect(0,Screen.height*0.15f,Screen.width*0.2f, Screen.height*0.12f), btnTexW,ScaleMode.StretchToFill,true);
		}
		
		

			
		if(GUI.Button(new Rect(0, 0 ,(Screen.width*0.2f),(Screen.height*0.12f) ),"Controls"))
		{
			controlSetting = true;
		}
			
		if(GUI.Button(new Rect(0, (Screen.height*0.15f) ,(Screen.width*0.2f),(Screen.height*0.12f) ),"Graphics"))
		{
			controlSetting = false;
		}
		
	}
	
	void Credits()
	{
		// Credits shows the ad banner, unlike the start page and settings.
		menuBanner.ShowMe = true;
		GUI.skin = mySkin;
		// The label font size is changed between labels, so the first line is drawn smaller than
		// the rest.
		mySkin.label.fontSize = (int)(Screen.height * 0.04f);
		GUI.Label(new Rect(0, Screen.height*0.25f , (Screen.width), Screen.height*0.1f), "Created By");
		mySkin.label.fontSize = (int)(Screen.height * 0.06f);
		GUI.Label(new Rect(0, Screen.height*0.35f , (Screen.width), Screen.height*0.1f), "Jane Doe, Germany");
		GUI.Label(new Rect(0, Screen.height*0.45f , (Screen.width), Screen.height*0.1f), "contact@studio.example");
		GUI.Label(new Rect(0, Screen.height*0.55f , (Screen.width), Screen.height*0.1f), "www.studio.example");
	
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.8f, Screen.width*0.2f, Screen.height*0.1f), "Back"))
		{
			klickSound.Play();
			mode = 1;
		}
	}
	
	/// <summary>
	/// Toggles the flag and sets the label text that matches the new state.
	/// </summary>
	void ChangeMouseInvert()
	{
		if(isMouseInvert == true)
		{
			isMouseInvert = false;
			isMouseInvert_str = "Invert Mouse (OFF)";		
		}
		else
		{
			isMouseInvert = true;
			isMouseInvert_str = "Invert Mouse (ON)";
		}
	}
}
