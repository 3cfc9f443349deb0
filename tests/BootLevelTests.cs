/*
 * Checks Boot_Level and the unlocking of reached levels. Each test loads a scene, feeds Host
 * commands through Do, and then checks the GUI, the printed lines, the loaded level or the saved
 * prefs. In the inline data, part ids 0 to 3 go with Diesel, Keys, Oil and Spark Plug.
 */
using UnityEngine;
using Xunit;

public class BootLevelTests : GameTest
{
	[Theory]
	[InlineData("Boot_Level", "level_Two", "lvlTwo")]
	[InlineData("Bonus_Level", "level_Bonus_playable", "bonus")]
	[InlineData("End_Level", "level_End", "end")]
	public void ReachingALevelUnlocksItInTheMenu(string scene, string saved, string picture)
	{
		Load(scene);
		Assert.Equal(33, PlayerPrefs.GetInt(saved));
		Host.Begin();
		// Back at Menu, one click at (400, 210) and a wait of 0.1 s (three frames) must lead Draws
		// to find the level's picture.
		Do("click 400 210", "wait 0.1");
		Assert.True(Draws(picture));
	}

	[Theory]
	[InlineData(0, "Diesel")]
	[InlineData(1, "Keys")]
	[InlineData(2, "Oil")]
	[InlineData(3, "Spark Plug")]
	public void UsePicksABoatPartAndTicksIt(int id, string part)
	{
		Load("Boot_Level");
		Do("enter part" + id, "use", "wait 0.5");
		Assert.True(Shows("[  ] " + part));
		// The tick must appear after 15 frames and no later than 33 frames after the use.
		Do("wait 0.6");
		Assert.True(Shows("[X] " + part));
		Boot_base bootBase = new Boot_base();
		Assert.Equal(new[] { id == 0, id == 1, id == 2, id == 3 }, new[] { bootBase.Diesel, bootBase.Key, bootBase.Oil, bootBase.Plug });
	}

	[Theory]
	[InlineData("0 3", "I need Oil")]
	[InlineData("2 3", "I need Diesel")]
	[InlineData("0 2", "I need a Spark Plug")]
	[InlineData("3", "I need Oil and Diesel")]
	[InlineData("0", "I need Oil and a Spark Plug")]
	[InlineData("2", "I need Diesel and a Spark Plug")]
	[InlineData("1", "I need Oil, Diesel and a Spark Plug")]
	public void TheBoatNamesWhatIsMissing(string parts, string text)
	{
		Load("Boot_Level");
		// All the listed parts are entered before a single use. For example, "1" holds only the
		// keys, which the boat does not name, so it asks for all three other parts.
		foreach (string id in parts.Split(' '))
			Do("enter part" + id);
		Do("use", "enter boat", "wait 1");
		Assert.True(Shows(text));
		// Nine seconds (270 frames) later, the level must still be Boot_Level.
		Do("wait 9");
		Assert.Equal("Boot_Level", Level);
	}

	[Fact]
	public void TheBoatWithDieselOilAndSparkPlugFadesOutAndLoadsEndLevel()
	{
		Load("Boot_Level");
		// Diesel, Oil and Spark Plug are enough without the keys, and blackTex must be drawn
		// within one second.
		Do("enter part0", "enter part2", "enter part3", "use", "enter boat", "wait 1");
		Assert.True(Draws("blackTex"));
		Do("wait 1.3");
		Assert.Equal("End_Level", Level);
	}

	[Fact]
	public void DoorsStayLockedWithoutTheKeysAndOpenWithThem()
	{
		Load("Boot_Level");
		Boot_OpenDoor door = Get<Boot_OpenDoor>("door");
		IronDoor_open irondoor = Get<IronDoor_open>("irondoor");
		Do("enter door", "enter irondoor", "use");
		// Scenes.Level makes neither audioSource nor clipA; both names match the way Fill names
		// its blanks after fields.
		Assert.Contains("sound audioSource clipA", Printed);
		Assert.False(door.animation1.isPlaying || irondoor.animation2.isPlaying);
		Do("leave door", "enter door", "enter irondoor", "enter part1", "use");
		Assert.Contains("sound audioSource clipB", Printed);
		Assert.True(door.animation1.isPlaying && irondoor.animation1.isPlaying && irondoor.animation2.isPlaying);
	}

	[Fact]
	public void OneOfTwoObjectsIsRemovedAtRandom()
	{
		Load("Boot_Level");
		// The ^ requires exactly one of a and b to be gone. Scenes.Level makes neither of them,
		// and the object named random must be gone as well.
		Assert.True(Host.Find("a") == null ^ Host.Find("b") == null);
		Assert.Null(Host.Find("random"));
	}
}
