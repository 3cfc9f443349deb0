/*
 * Stand-in for the Unity engine: the frame loop that the start and the tests run, with time,
 * input, the screen, scene loading, saved preferences and random numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyed = new List<Object>();

		// Makes the named scene's objects; the start registers it.
		public static Action<string> sceneBuilder;

		public static void Frame(float step)
		{
			Time.deltaTime = step;
			List<MonoBehaviour> fresh = Behaviours().Where(b => !b.started).ToList();
			foreach (MonoBehaviour behaviour in fresh)
				Call(behaviour, "Awake");
			foreach (MonoBehaviour behaviour in fresh)
			{
				behaviour.started = true;
				// Start runs here even for a disabled behaviour, unlike Unity, which calls it only
				// once the script is enabled.
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled))
				Call(behaviour, "Update");
			GUI.calls.Clear();
			// OnGUI runs once a frame here, unlike Unity, which calls it for each GUI event.
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled))
				Call(behaviour, "OnGUI");

			// Only destroyed game objects are taken out; a destroyed component stays, unlike in
			// Unity, which removes it.
			foreach (Object obj in destroyed)
				objects.Remove(obj as GameObject);
			destroyed.Clear();
			Input.keys.Clear();
			Input.buttons.Clear();
			GUI.click = null;

			if (Application.levelToLoad != null)
			{
				foreach (MonoBehaviour behaviour in Behaviours())
					Call(behaviour, "OnDestroy");
				objects.Clear();
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
				Console.WriteLine("load " + Application.loadedLevelName);
				sceneBuilder(Application.loadedLevelName);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		internal static void Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke(component, null);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public enum KeyCode
	{
		Backspace = 8,
		Escape = 27
	}

	// Answers from what the start sets for the frame.
	public static class Input
	{
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static readonly HashSet<string> buttons = new HashSet<string>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetButton(string buttonName)
		{
			return buttons.Contains(buttonName);
		}
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static bool lockCursor;
		public static bool showCursor;
	}

	public static class Application
	{
		public static string loadedLevelName;
		internal static string levelToLoad;
		public static bool hasQuit;

		// Carried out at the end of the frame.
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		/// <summary>
		/// Sets hasQuit and prints, where Unity would close the player.
		/// </summary>
		public static void Quit()
		{
			hasQuit = true;
			Console.WriteLine("quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	// Kept in a small text file in the working folder, one key=value a line.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			if (!File.Exists(file))
				return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
		}

		static void Set(string key, IFormattable value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value.ToString(null, CultureInfo.InvariantCulture);
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// Never returns max.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		/// <summary>
		/// Never returns max, unlike Unity, whose float Range includes it.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
