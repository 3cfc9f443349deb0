/*
 * The start, playing the engine's part on the stand-in's frame loop: it loads Menu, then takes one
 * command a line from standard input (see the README) and runs frames of 1/30 s.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// A frame lasts a thirtieth of a second, so "wait 1" runs 30 frames.
	/// </summary>
	public const float Step = 1f / 30;
	/// <summary>
	/// Holds the direction from the last "move" command and keeps it across frames until the next
	/// one; Begin sets it back to zero.
	/// </summary>
	static Vector3 move;
	static float walked;

	public static void Main()
	{
		Begin();
		string line;
		// Stops at the end of input, or once a script has called Application.Quit.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Do(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("bad command: " + line);
			}
		}
	}

	public static void Begin()
	{
		// Must be set before the first frame, because LoadLevel only records "Menu" and the Frame
		// call below builds it at the end of that frame.
		Engine.sceneBuilder = Scenes.Build;
		Engine.objects.Clear();
		Application.hasQuit = false;
		move = new Vector3(0, 0, 0);
		Application.LoadLevel("Menu");
		Frame();
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	// Walks the player while its FirstPersonControl is enabled, swaying camAnimationPos as the
	// Camera_Run clip would, then runs the frame.
	public static void Frame()
	{
		GameObject player = Find("player");
		if (player != null)
		{
			FirstPersonControl fpc = player.GetComponent<FirstPersonControl>();
			CharacterController controller = player.GetComponent<CharacterController>();
			bool walking = fpc.enabled && move.magnitude > 0;
			// Speed is forwardSpeed whatever the length of move. For example, move (3, 0, 4) has
			// magnitude 5, so forwardSpeed 2 gives velocity (1.2, 0, 1.6), which is (0.04, 0,
			// 0.053) per frame.
			controller.velocity = walking ? move * (fpc.forwardSpeed / move.magnitude) : new Vector3(0, 0, 0);
			player.transform.position = player.transform.position + controller.velocity * Step;
			if (walking)
			{
				walked += Step;
				// After 30 walking frames, walked is 1 and the sway x is sin 6, about -0.28.
				Find("camAnimationPos").transform.localPosition = new Vector3((float)Math.Sin(walked * 6), 0, 0);
			}
		}
		Engine.Frame(Step);
	}

	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "wait":
				// Rounds to whole frames, so "wait 0.01" runs no frame at all; the loop also stops
				// early once the game quits.
				for (int i = (int)Math.Round(float.Parse(words[1]) / Step); i > 0 && !Application.hasQuit; i--)
					Frame();
				break;
			case "click":
				// A click, key or button lasts one frame only, because Engine.Frame clears them
				// after OnGUI.
				GUI.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				Frame();
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Frame();
				break;
			case "use":
				Input.buttons.Add("Use");
				Frame();
				break;
			case "enter":
			case "leave":
				GameObject target = Find(words[1]);
				if (target == null)
					Console.WriteLine("no object " + words[1]);
				else
					target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				break;
			case "move":
				// Runs no frame; walking uses the new direction from the next frame on.
				move = new Vector3(float.Parse(words[1]), 0, float.Parse(words[2]));
				break;
			case "gui":
				foreach (GUIEntry entry in GUI.calls)
					Console.WriteLine(entry);
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}
}
