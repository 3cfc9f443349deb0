/*
 * Checks the closing scenes: releasing souls in Bonus_Level, arriving at End_Level by either
 * route, picking up and placing crystals, and the GameOver and winGame scenes that lead back to
 * Menu. Each test starts with no saved PlayerPrefs, and Restart writes the chosen progress keys
 * before a new run, so the saved level decides which branch End_Level takes. Waits sent through Do
 * add up, so each timing counts from the end of the earlier waits.
 */
using UnityEngine;
using Xunit;

public class EndingTests : GameTest
{
	[Fact]
	public void FiveSoulsReleasedLoadEndLevel()
	{
		Load("Bonus_Level");
		// Calm finds the ghost by name, so it only works after Load has built the scene.
		Calm();
		Do("enter cage1", "use", "wait 0.5");
		Assert.True(Shows("[1/5] Souls released"));
		Assert.True(Get<Bonus_SoulTrigger>("cage1").openCage.renderer.enabled);
		// Four cage triggers are entered before the single use, and the count jumps from [1/5] to
		// [5/5] after that one use.
		Do("enter cage2", "enter cage3", "enter cage4", "enter cage5", "use", "wait 0.5");
		Assert.True(Shows("[5/5] Souls released"));
		// Releasing the fifth soul moves the ghost to x = -1000.
		Assert.Equal(-1000, Get<GeistKI>("ghost").transform.position.x);
		Do("wait 4");
		Assert.True(Draws("whiteTex"));
		// The white texture is drawn 4 s after the fifth release, and End_Level is loaded by 7.5
		// s.
		Do("wait 3.5");
		Assert.Equal("End_Level", Level);
	}

	[Fact]
	public void ArrivingWithoutTheBoatLevelSavesTheBonusAndMovesThePlayer()
	{
		// With no Restart, level_Two is not saved. That path stores level_Bonus with the same 33
		// that Restart writes, puts the player at x = 20 and removes the start object.
		Load("End_Level");
		Assert.Equal(33, PlayerPrefs.GetInt("level_Bonus"));
		Assert.Equal(20, Get<Walk>("player").transform.position.x);
		Assert.False(Get<Renderer>("boot").enabled);
		Assert.Null(Host.Find("start"));
	}

	[Fact]
	public void ArrivingByBoatLeavesThePlayerWhereItIs()
	{
		// Saving level_Two reverses each result of the previous test: level_Bonus reads 0 from
		// GetInt, the player stays at x = 0 and start still exists.
		Restart("level_Two");
		Load("End_Level");
		Assert.Equal(0, PlayerPrefs.GetInt("level_Bonus"));
		Assert.Equal(0, Get<Walk>("player").transform.position.x);
		Assert.NotNull(Host.Find("start"));
	}

	[Fact]
	public void CrystalsArePickedUpAndPlacedWithTheirCounts()
	{
		Restart("level_Two");
		Load("End_Level");
		// Without the bonus, the crystal's red channel is 0.7. With level_Bonus saved it is 1.
		Assert.Equal(0.7f, Get<DiamonAufheben>("crystal1").diamondMat.color.r);
		// A use at a place while carrying no crystal leaves its diamond hidden. The leave keeps
		// the next use from landing on the place.
		Do("enter place1", "use", "leave place1");
		Assert.False(Get<DiamondPlace>("place1").myDiamond.renderer.enabled);
		// Two crystal triggers and one use give [2/5]. Placing one then shows [1/4] and reveals
		// the diamond.
		Do("enter crystal1", "enter crystal2", "use", "wait 0.5");
		Assert.True(Shows("[2/5] Mysterious Crystal"));
		Do("enter place1", "use", "wait 0.5");
		Assert.True(Shows("[1/4] Mysterious Crystal"));
		Assert.True(Get<DiamondPlace>("place1").myDiamond.renderer.enabled);
	}

	[Fact]
	public void CrystalsTurnRedAfterTheBonus()
	{
		// With level_Bonus saved, the crystals are red (r 1, g 0), and the pickup text names a red
		// crystal.
		Restart("level_Bonus");
		Load("End_Level");
		Assert.Equal(1, Get<DiamonAufheben>("crystal1").diamondMat.color.r);
		Assert.Equal(0, Get<DiamonAufheben>("crystal5").diamondMat.color.g);
		Do("enter crystal1", "use", "wait 0.5");
		Assert.True(Shows("[1/5] Mysterious Red Crystal"));
	}

	/// <summary>
	/// All ten triggers, each crystal and then its place, are entered before the one use is sent.
	/// </summary>
	static void PlaceEveryCrystal()
	{
		Load("End_Level");
		Calm();
		for (int i = 1; i <= 5; i++)
			Do("enter crystal" + i, "enter place" + i);
		Do("use");
	}

	[Fact]
	public void EveryCrystalPlacedAfterTheBonusEndsTheGame()
	{
		Restart("level_Bonus");
		PlaceEveryCrystal();
		// completed is written at the use itself, before any wait.
		Assert.Equal(33, PlayerPrefs.GetInt("completed"));
		// Timeline after the use: the breathing sound by 3 s, the scream by 12 s, the black
		// texture by 17.5 s and winGame by 20.1 s.
		Do("wait 3");
		Assert.True(Get<SkinnedMeshRenderer>("meshrenderer").enabled);
		Assert.Contains("sound atmen", Printed);
		Do("wait 9");
		Assert.Contains("sound schrei", Printed);
		Do("wait 5.5");
		Assert.True(Draws("blackTex"));
		Do("wait 2.6");
		Assert.Equal("winGame", Level);
	}

	[Fact]
	public void EveryCrystalPlacedWithoutTheBonusShowsNothingHappens()
	{
		Restart("level_Two");
		PlaceEveryCrystal();
		// Without the bonus, the same placement only brings a message by 7 s. End_Level is
		// reloaded by 21 s, and completed stays 0.
		Do("wait 7");
		Assert.True(Shows("Nothing happens..."));
		Do("wait 14");
		Assert.Equal("End_Level", Level);
		Assert.Equal(0, PlayerPrefs.GetInt("completed"));
	}

	[Theory]
	[InlineData("GameOver", "Game Over")]
	[InlineData("winGame", "Thanks for Playing")]
	public void EndSceneFadesItsTextInAndOutThenLoadsMenu(string scene, string text)
	{
		// Runs once per end scene: its text is visible at 3 s, and Menu is loaded by 7.3 s.
		Load(scene);
		Do("wait 3");
		Assert.True(Shows(text));
		Do("wait 4.3");
		Assert.Equal("Menu", Level);
	}

	[Fact]
	public void GameOverShowsTheInterstitialAfterOneAndAHalfSeconds()
	{
		Load("GameOver");
		// The interstitial print falls between 1.3 s and 1.6 s.
		Do("wait 1.3");
		Assert.DoesNotContain("interstitial shown", Printed);
		Do("wait 0.3");
		Assert.Contains("interstitial shown", Printed);
	}
}
