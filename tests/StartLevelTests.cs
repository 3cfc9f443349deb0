/*
 * Plays Start_Level's interactions: picking up notes, the doll that enrages the ghost, and the way
 * to the boat.
 */
using UnityEngine;
using Xunit;

public class StartLevelTests : GameTest
{
	[Fact]
	public void UseInsideANoteTriggerPicksItUp()
	{
		Load("Start_Level");
		// A use counts only while inside the trigger, so after the leave it picks up nothing. A
		// taken note hides at once, and paper1 is removed by 4.1 s.
		Do("enter paper1", "leave paper1", "use", "wait 0.5");
		Assert.False(Shows("[1/3] Useless Paper"));
		Do("enter paper1", "use", "wait 0.5");
		Assert.True(Shows("[1/3] Useless Paper"));
		Assert.False(Get<Papers>("paper1").myObject.renderer.enabled);
		Do("enter paper2", "use", "wait 0.5");
		Assert.True(Shows("[2/3] Useless Paper"));
		Do("wait 3.6");
		Assert.Null(Host.Find("paper1"));
	}

	[Fact]
	public void TheDollEnragesTheGhostAndItsDeathLoadsTheBonusLevel()
	{
		Load("Start_Level");
		// The doll shows ??? and puts rageState at 550 or more. A ghost placed beside the player
		// then brings Bonus_Level by 6.5 s, not GameOver.
		Do("enter doll", "use", "wait 0.5");
		Assert.True(Shows("???"));
		Assert.True(Get<GeistKI>("ghost").rageState >= 550);
		Get<GeistKI>("ghost").transform.position = new Vector3(1, 0, 1);
		Do("wait 6.5");
		Assert.Equal("Bonus_Level", Level);
	}

	[Fact]
	public void TheWayToTheBoatSendsTheGhostAwayAndLoadsBootLevel()
	{
		Load("Start_Level");
		// Entering bootway needs no use: it sends the ghost to x = -1000 and reaches Boot_Level
		// within 1.1 s.
		Do("enter bootway", "wait 0.5");
		Assert.Equal(-1000, Get<GeistKI>("ghost").transform.position.x);
		Assert.True(Draws("blackTex"));
		Do("wait 0.6");
		Assert.Equal("Boot_Level", Level);
	}
}
