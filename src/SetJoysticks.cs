/*
 * At Awake, sizes and tints the on-screen stick textures and sets flashlight, terrain and light
 * values from JoystickPosition. It then picks a day or night look from the shared SaveGame DoDay
 * flag.
 */
using UnityEngine;

public class SetJoysticks : MonoBehaviour
{
	public bool bonusMap = false;
	public Material skyN;
	public Material skyD;
	public GUITexture leftStick;
	public GUITexture backL;
	public GUITexture rightStick;
	public GUITexture backR;
	
	public Terrain myTerrain;
	public Light flashlight;
	public Light otherLight;
	

	
	Color stickColor ;
	
	private SaveGame saveGame = new SaveGame();
	
	private JoystickPosition jp = new JoystickPosition();
	
	void Awake()
	{
		flashlight.spotAngle = 60;	
		stickColor = jp.MyColor;
		flashlight.intensity = jp.Flashlight;
		otherLight.intensity = jp.Flashlight * 0.1f;
		float tempW = jp.W * 2;
		// Each backing is twice the stick's width and shares its centre: jp.X=150, jp.Y=120 and
		// jp.W=80 give backL (70,40,160,160) and leftStick (110,80,80,80).
		backL.pixelInset = new Rect(jp.X - tempW * 0.5f, jp.Y - tempW * 0.5f,tempW, tempW);
		leftStick.pixelInset = new Rect(jp.X - jp.W * 0.5f, jp.Y - jp.W * 0.5f,jp.W , jp.W);
		
		// The right side is mirrored horizontally: on an 800 px wide screen those values put backR
		// at x = 800 - (150 + 80) = 570.
		backR.pixelInset = new Rect(Screen.width - (jp.X + tempW * 0.5f),jp.Y  - tempW * 0.5f,tempW,tempW);
		rightStick.pixelInset = new Rect(Screen.width - (jp.X + jp.W * 0.5f), jp.Y - jp.W * 0.5f,jp.W,jp.W);
		
		myTerrain.detailObjectDensity = jp.EnableGrass;
		myTerrain.treeDistance = 30;	
		

		
		stickColor.a = jp.A;
		rightStick.color = stickColor ;
		leftStick.color = stickColor ;
		// Backings get 15% of the stick alpha.
		stickColor.a = jp.A * 0.15f;
		backL.color = stickColor;
		backR.color = stickColor;
	
		if(saveGame.DoDay)
		{
			RenderSettings.ambientLight = new Color(1, 1, 1);
			if(!bonusMap)
				RenderSettings.skybox = skyD; 
			flashlight.enabled = false;
			otherLight.enabled = false;
		}
		else
		{
			RenderSettings.ambientLight = new Color(0, 0, 0);
			if(!bonusMap)
				RenderSettings.skybox = skyN; 
			flashlight.enabled = true;
			otherLight.enabled = true;
		}
			
	
		
	
	}

}
