/*
 * Drives the Menu scene, which a run begins in, by clicking screen points: the start page, level
 * choice, day mode, settings, credits, exit and the banner. The same point is a different button
 * on different pages, so the order of clicks matters. A short wait lets the next page draw before
 * Shows or Draws reads the GUI calls. Saved progress comes only through Restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartPageShowsItsButtonsAndThePremiumButtonOpensTheStore()
	{
		// One wait lets the start page draw. The click at 90 400 prints an open of a market link.
		Do("wait 0.1");
		foreach (string button in new[] { "Play", "Settings", "Credits", "Exit" })
			Assert.True(Shows(button));
		Assert.True(Draws("banner"));
		Do("click 90 400");
		Assert.Contains("open market://details?id=com.example.forest2HQ", Printed);
	}

	[Fact]
	public void ChoosingLevelOneFadesToBlackAndLoadsIt()
	{
		// 400 210 opens level choice, where with nothing saved only level one is unlocked. Clicks
		// on the locked pictures load nothing, and 400 400 returns to the start page.
		Do("click 400 210", "wait 0.1");
		Assert.True(Draws("lvlOne") && Draws("lvlTwoLocked") && Draws("bonus_locked") && Draws("end_Locked"));
		Do("click 400 180", "click 400 300", "click 560 216", "wait 1.1");
		Assert.Equal("Menu", Level);
		Do("click 400 400", "wait 0.1");
		Assert.True(Shows("Play"));
		// 240 216 picks level one. The black fade passes 0.4 alpha at 0.5 s, and Start_Level is
		// loaded by 1.1 s.
		Do("click 400 210", "click 240 216", "wait 0.5");
		Assert.Contains(GUI.calls, c => c.image == "blackTex" && c.alpha > 0.4f);
		Do("wait 0.6");
		Assert.Equal("Start_Level", Level);
	}

	[Theory]
	[InlineData("level_Two", "lvlTwo", "click 400 180", "Boot_Level")]
	[InlineData("level_Bonus_playable", "bonus", "click 400 300", "Bonus_Level")]
	[InlineData("level_End", "end", "click 560 216", "End_Level")]
	public void EachSavedLevelUnlocksItsButtonAlone(string saved, string picture, string click, string scene)
	{
		// Each saved key unlocks only its own picture, leaving two of the three locked pictures.
		// The bonus uses level_Bonus_playable, and the second button loads Boot_Level.
		Restart(saved);
		Do("click 400 210", "wait 0.1");
		Assert.True(Draws(picture));
		Assert.Equal(2, new[] { "lvlTwoLocked", "bonus_locked", "end_Locked" }.Count(Draws));
		Do(click, "wait 1.1");
		Assert.Equal(scene, Level);
	}

	[Fact]
	public void DayButtonAppearsOnceCompletedAndTheLevelsTakeTheDay()
	{
		Do("click 400 210", "wait 0.1");
		Assert.False(Draws("dayTex"));
		// The day button appears only with completed saved. 700 440 switches it to dayTexOn, and
		// level one then loads with ambient red 1, skyD and the flashlight off.
		Restart("completed");
		Do("click 400 210", "wait 0.1");
		Assert.True(Draws("dayTex"));
		Do("click 700 440", "wait 0.1");
		Assert.True(Draws("dayTexOn"));
		Do("click 240 216", "wait 1.1");
		Assert.Equal(1, RenderSettings.ambientLight.r);
		Assert.Equal("skyD", RenderSettings.skybox.name);
		Assert.False(Get<Light>("flashlight").enabled);
	}

	[Fact]
	public void SettingsChangeGrassBrightnessAndSticksAndSaveThem()
	{
		// 400 260 opens settings. 400 175 toggles grass, setting the density to 0 at once, and 559
		// 310 leaves about 8 saved as flashlight.
		Do("click 400 260", "wait 0.1");
		Assert.True(Shows("Grass Enabled") && Shows("Brightness"));
		Do("click 400 175", "click 559 310", "wait 0.1");
		Assert.True(Shows("Grass Disabled"));
		Assert.Equal(0, Get<Terrain>("myTerrain").detailObjectDensity);
		// 80 30 opens the stick page and 241 110 sets w to 48. The save at 540 400 keeps
		// invert_Mouse 3 and sensitivity 10, and hides the left stick.
		Do("click 80 30", "click 241 110", "wait 0.1");
		Assert.True(Shows("Size") && Shows("Transparency"));
		Do("click 540 400");
		Assert.Equal(0, PlayerPrefs.GetFloat("enableGrass"));
		Assert.Equal(8, PlayerPrefs.GetFloat("flashlight"), 1);
		Assert.Equal(48, PlayerPrefs.GetFloat("w"), 0);
		Assert.Equal(3, PlayerPrefs.GetInt("invert_Mouse"));
		Assert.Equal(10, PlayerPrefs.GetFloat("sensitivity"));
		Assert.False(Get<GUITexture>("leftStick").enabled);
	}

	[Fact]
	public void StandardPutsTheSettingsBack()
	{
		// 280 400 is the standard button: after changes, a new JoystickPosition reports w 96 and
		// grass 0.22, the same as with nothing saved.
		Do("click 400 260", "click 400 175", "click 80 30", "click 241 110", "click 280 400");
		JoystickPosition jp = new JoystickPosition();
		Assert.Equal(96, jp.W);
		Assert.Equal(0.22f, jp.EnableGrass);
	}

	[Fact]
	public void StickSlidersKeepTheSticksOnTheScreen()
	{
		JoystickPosition jp = new JoystickPosition();
		// With x and y dragged to their left end and w to its right end, x and y both end up equal
		// to w. 559 340 then puts alpha near 0.6, and w reads between 167 and 168.
		Do("click 400 260", "click 80 30", "click 241 185", "click 241 260", "click 559 110", "wait 0.1");
		Assert.Equal(jp.W, jp.X);
		Assert.Equal(jp.W, jp.Y);
		Do("click 559 340");
		Assert.InRange(jp.A, 0.59f, 0.6f);
		Assert.InRange(jp.W, 167f, 168f);
	}

	[Fact]
	public void CreditsShowTheAuthorAndBackReturns()
	{
		// 400 310 opens the credits, and 400 400 is the back button there too.
		Do("click 400 310", "wait 0.1");
		Assert.True(Shows("Created By") && Shows("www.studio.example"));
		Do("click 400 400", "wait 0.1");
		Assert.True(Shows("Play"));
	}

	[Fact]
	public void EscapeReturnsToTheStartPageThenQuits()
	{
		// Backspace on a subpage returns to the start page without quitting. Escape on the start
		// page quits.
		Do("click 400 260", "key Backspace", "wait 0.1");
		Assert.True(Shows("Play"));
		Assert.False(Application.hasQuit);
		Do("key Escape");
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void ExitFadesAndQuits()
	{
		// Exit fades first: there is no quit at 0.5 s, and by 1.1 s quit is the last printed line.
		Do("wait 2", "click 400 355", "wait 0.5");
		Assert.False(Application.hasQuit);
		Do("wait 0.6");
		Assert.EndsWith("quit\n", Printed.Replace("\r", ""));
	}

	[Fact]
	public void BannerShowsOnlyWhileChoosingALevelAndInTheCredits()
	{
		// Banner reads the latest banner line. It is shown on level choice and credits, hidden on
		// the start and settings pages, and destroyed once a level loads.
		string Banner() => Printed.Split('\n').Last(l => l.StartsWith("banner"));
		Do("click 400 210", "wait 0.1");
		Assert.Equal("banner shown", Banner());
		Do("click 400 400", "wait 0.1");
		Assert.Equal("banner hidden", Banner());
		Do("click 400 310", "wait 0.1");
		Assert.Equal("banner shown", Banner());
		Do("key Escape", "click 400 260", "wait 0.1");
		Assert.Equal("banner hidden", Banner());
		Do("key Escape", "click 400 210", "click 240 216", "wait 1.2");
		Assert.Equal("banner destroyed", Banner());
	}
}
