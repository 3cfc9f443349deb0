/*
 * Checks that settings and progress saved in one run load again in the next, and that empty
 * PlayerPrefs give the defaults.
 */
using UnityEngine;
using Xunit;

public class SavedTests : GameTest
{
	[Fact]
	public void ProgressAndSettingsLoadAgainAtTheNextStart()
	{
		// 540 400 saves grass off, and reaching Boot_Level unlocks level two. Host.Begin then
		// starts a run that shows both.
		Do("click 400 260", "click 400 175", "click 540 400");
		Load("Boot_Level");
		Host.Begin();
		Do("click 400 260", "wait 0.1");
		Assert.True(Shows("Grass Disabled"));
		Do("key Escape", "click 400 210", "wait 0.1");
		Assert.True(Draws("lvlTwo"));
	}

	[Fact]
	public void NothingSavedLoadsTheDefaults()
	{
		SaveGame saveGame = new SaveGame();
		saveGame.LoadAll();
		Assert.Equal((3, 10f, 0), (saveGame.InvertMouse, saveGame.Sensitivity, saveGame.LevelTwo));
		JoystickPosition jp = new JoystickPosition();
		jp.Load();
		Assert.Equal((120f, 120f, 96f, 0.3f, 5f, 0.22f), (jp.X, jp.Y, jp.W, jp.A, jp.Flashlight, jp.EnableGrass));
	}
}
