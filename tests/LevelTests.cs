/*
 * Checks behaviour of Start_Level and Boot_Level: settings read from PlayerPrefs at load, the
 * opening fade, walking and footstep sounds, the ghost appearing and killing, and leaving with
 * Escape or Backspace. Settings must be saved before Restart so the new run reads them. Scene
 * objects are then found by name after Load's two frames.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelTakesTheSavedSettings()
	{
		// The left stick's inset is centred on x and y with width w: 100 − 60/2 = 70 and 90 − 60/2
		// = 60.
		PlayerPrefs.SetFloat("x", 100);
		PlayerPrefs.SetFloat("y", 90);
		PlayerPrefs.SetFloat("w", 60);
		PlayerPrefs.SetFloat("a", 0.5f);
		PlayerPrefs.SetFloat("flashlight", 7);
		Restart();
		Load("Start_Level");
		Rect inset = Get<GUITexture>("leftStick").pixelInset;
		Assert.Equal((70f, 60f, 60f), (inset.x, inset.y, inset.width));
		Assert.Equal(0.5f, Get<GUITexture>("rightStick").color.a);
		Assert.Equal(0.075f, Get<GUITexture>("backL").color.a, 3);
		Assert.Equal(7, Get<Light>("flashlight").intensity);
		// This run also takes the night lighting: ambient red 0, skyN and otherLight enabled.
		Assert.Equal(0, Get<Terrain>("myTerrain").detailObjectDensity);
		Assert.Equal(0, RenderSettings.ambientLight.r);
		Assert.Equal("skyN", RenderSettings.skybox.name);
		Assert.True(Get<Light>("otherLight").enabled);
	}

	[Fact]
	public void LevelFadesInFromBlackOverTwoSeconds()
	{
		Load("Start_Level");
		// Right after Load the black texture is above 0.9 alpha. The einblenden object still
		// exists at 1.9 s and is gone by 2.1 s.
		Assert.Contains(GUI.calls, c => c.image == "blackTex" && c.alpha > 0.9f);
		Do("wait 1.9");
		Assert.NotNull(Host.Find("einblenden"));
		Do("wait 0.2");
		Assert.Null(Host.Find("einblenden"));
	}

	[Fact]
	public void WalkingRunsTheCameraAndStepsOnGrassThenWood()
	{
		Load("Start_Level");
		Animation cameraAnimation = Get<Animation>("cameraAnimation");
		Transform cam = Get<Camera>("camera").transform;
		// The camera is tilted before the wait so the flashlight can be seen taking its rotation x
		// of 0.2.
		cam.rotation = new Quaternion(0.2f, 0, 0, 0.98f);
		Do("wait 0.5");
		Assert.True(cameraAnimation.IsPlaying("Camera_Rest"));
		Assert.Equal(0.2f, Get<Light>("flashlight").transform.rotation.x);
		// move 1 0 switches Camera_Rest to Camera_Run and plays grass steps. Entering wood
		// switches the step clip, and after 2 s of moving the player is past x = 3.
		Do("move 1 0", "wait 1");
		Assert.True(cameraAnimation.IsPlaying("Camera_Run"));
		Assert.Contains("sound laufenSound walkingSound", Printed);
		Assert.DoesNotContain("walkingWoodSound", Printed);
		Do("enter wood", "wait 1");
		Assert.Contains("sound laufenSound walkingWoodSound", Printed);
		Assert.True(Get<Walk>("player").transform.position.x > 3);
	}

	[Fact]
	public void GhostAppearsNearWithStaticThenStandsOrWalks()
	{
		Load("Start_Level");
		GeistKI geistKI = Get<GeistKI>("ghost");
		// The ghost waits at x = -5000 until modeCounter runs out. Zeroing it gives mode 1 within
		// 0.1 s, 21 to 40 away, with the static sound. By 0.6 s it is in mode 2, resting or
		// walking.
		Assert.Equal(-5000, geistKI.transform.position.x);
		geistKI.modeCounter = 0;
		Do("wait 0.1");
		Assert.Equal(1, geistKI.mode);
		Assert.InRange(geistKI.distance, 21, 40);
		Assert.Contains("sound geistRauschen", Printed);
		Do("wait 0.5");
		Assert.Equal(2, geistKI.mode);
		Animation animation = geistKI.animation;
		Assert.True(animation.IsPlaying("geist_rest") || animation.IsPlaying("geist_walk"));
	}

	[Fact]
	public void GhostWithinReachKillsThePlayerAndGameOverLoads()
	{
		Load("Start_Level");
		Do("wait 0.1");
		// The ghost is set beside the player after the first frames. By 3.5 s the controls and
		// joystick are off, the field of view is above 100, the player has turned and the black
		// fade has begun. GameOver loads 3 s later.
		Get<GeistKI>("ghost").transform.position = new Vector3(2, 0, 0);
		Do("wait 3.5");
		Assert.False(Get<FirstPersonControl>("player").enabled);
		Assert.False(Get<Joystick>("joy1").enabled);
		Assert.True(Get<Camera>("camera").fieldOfView > 100);
		Assert.NotEqual(0, Get<Walk>("player").transform.rotation.y);
		Assert.Contains(GUI.calls, c => c.image == "blackTex" && c.alpha > 0);
		Assert.Contains("sound shockSnd endClip", Printed);
		Do("wait 3");
		Assert.Equal("GameOver", Level);
	}

	[Fact]
	public void EscapeAfterFiveSecondsShowsTheAdAndReturnsToMenu()
	{
		Load("Boot_Level");
		Calm();
		// Escape after 5 s prints the interstitial, yet Boot_Level is still loaded at 6.9 s, and
		// Menu is reached by 7.1 s.
		Do("wait 5", "key Escape", "wait 1.9");
		Assert.Contains("interstitial shown", Printed);
		Assert.Equal("Boot_Level", Level);
		Do("wait 0.2");
		Assert.Equal("Menu", Level);
	}

	[Fact]
	public void EscapeBeforeFiveSecondsShowsNoAd()
	{
		Load("Boot_Level");
		// Backspace works like Escape. Pressed at 2 s, it reaches Menu within 2.1 s with no ad.
		Do("wait 2", "key Backspace", "wait 2.1");
		Assert.Equal("Menu", Level);
		Assert.DoesNotContain("interstitial shown", Printed);
	}
}
