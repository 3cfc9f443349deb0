using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the start does, from a run with no saved PlayerPrefs.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(output);
		Host.Begin();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Host.Do(command);
	}

	// Starts the game again, as a new run would, with the given progress saved.
	protected static void Restart(params string[] saved)
	{
		foreach (string key in saved)
			PlayerPrefs.SetInt(key, 33);
		Host.Begin();
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Host.Frame();
		Host.Frame();
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Host.Find(name).GetComponent<T>();
	}

	// Holds the ghost in its wait, for tests that play longer than the first one.
	protected static void Calm()
	{
		Get<GeistKI>("ghost").modeCounter = 1000;
	}

	protected static bool Shows(string text)
	{
		return GUI.calls.Any(c => c.text == text && c.alpha > 0);
	}

	protected static bool Draws(string image)
	{
		return GUI.calls.Any(c => c.image == image);
	}

	protected string Printed { get { return output.ToString(); } }

	protected string Level { get { return Application.loadedLevelName; } }
}
