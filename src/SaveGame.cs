/*
 * Progress and settings store backed by PlayerPrefs. Every field is static, so all SaveGame
 * instances share one set of values, and the properties read or write those fields without
 * persisting them. Each level Save method stores 33 under its key as the reached marker, and
 * SaveSettings writes the two settings. LoadAll refills every field except doDay, which is never
 * written to PlayerPrefs.
 */
using UnityEngine;

public class SaveGame
{
	private static int completed;
	private static int levelTwo;
	private static int levelBonus;
	private static int levelEnd;
	private static int invertMouse;	
	private static int levelBonus_playable;
	private static bool doDay;
	private static float sensitivity;
	
	
	public bool DoDay
	{
		set{ doDay = value;}
		get{return doDay;}
	}
	
	public int LevelTwo
	{
		set{ levelTwo = value;}
		get{return levelTwo;}
	}
	public int LevelBonus
	{
		set{ levelBonus = value;}
		get{return levelBonus;}
	}
	public int LevelBonus_playable
	{
		set{ levelBonus_playable = value;}
		get{return levelBonus_playable;}
	}
	
	public int LevelEnd
	{
		set{ levelEnd = value;}
		get{return levelEnd;}
	}
	public int Completed
	{
		set{ completed = value;}
		get{return completed;}
	}
	public int InvertMouse
	{
		set{ invertMouse = value;}
		get{return invertMouse;}
	}
	public float Sensitivity
	{
		set{ sensitivity = value;}
		get{return sensitivity;}
	}
	
	public void SaveCompleted()
	{
		completed = 33;
		PlayerPrefs.SetInt("completed",completed);
	}
	
	public void SaveBonus_playable()
	{
		levelBonus_playable = 33;
		PlayerPrefs.SetInt("level_Bonus_playable",levelBonus_playable);
	}
	public void SaveTwo()
	{
		levelTwo = 33;
		PlayerPrefs.SetInt("level_Two",levelTwo);
	}
	
	public void SaveBonus()
	{
		levelBonus = 33;
		PlayerPrefs.SetInt("level_Bonus",levelBonus);
	}
	
	public void SaveEnd()
	{
		levelEnd = 33;
		PlayerPrefs.SetInt("level_End",levelEnd);
	}
	
	public void SaveSettings()
	{
		PlayerPrefs.SetInt("invert_Mouse",invertMouse);
		PlayerPrefs.SetFloat("sensitivity",sensitivity);
	}
	
	
	public void LoadAll()
	{
		completed = PlayerPrefs.GetInt("completed");	
		levelTwo = PlayerPrefs.GetInt("level_Two");
		levelBonus = PlayerPrefs.GetInt("level_Bonus");
		levelEnd = PlayerPrefs.GetInt("level_End");
		levelBonus_playable = PlayerPrefs.GetInt("level_Bonus_playable");
		invertMouse = PlayerPrefs.GetInt("invert_Mouse");
		sensitivity =  PlayerPrefs.GetFloat("sensitivity");
		// An absent key reads back as 0, so a first run gets invertMouse 3 and sensitivity 10; a
		// stored invertMouse below 3 is also raised to 3.
		if(invertMouse < 3)
			invertMouse = 3;
		if(sensitivity < 1)
			sensitivity = 10;
	}

}
