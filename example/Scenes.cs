/*
 * The start's scene builder, in place of the engine's scene files: makes each scene's objects in
 * code, gives every unassigned engine field a blank placeholder and wires what the scripts share.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// What the scripts share, by the name of the fields that point at it.
	static Dictionary<string, object> shared;
	/// <summary>
	/// Lists every MonoBehaviour of the scene, gathered by Add and by hand for GeistKI. Fill
	/// therefore reaches each one only after all the scene's objects exist.
	/// </summary>
	static List<MonoBehaviour> behaviours;

	/// <summary>
	/// Engine.Frame calls this after clearing the old objects, and shared and behaviours start
	/// afresh each time. Any name other than Menu, GameOver and winGame is built as a level, so
	/// even an unknown name gets the player and the ghost.
	/// </summary>
	public static void Build(string scene)
	{
		shared = new Dictionary<string, object>();
		behaviours = new List<MonoBehaviour>();
		if (scene == "Menu")
		{
			shared["menuBanner"] = Add<MenuBanner>("menuBanner");
			Add<Menu>("menu");
		}
		else if (scene == "GameOver" || scene == "winGame")
		{
			// gameOver is true for GameOver and false for winGame; only GameOver adds the
			// interstitial.
			Add<GameOver_Level>("gameOver").gameOver = scene == "GameOver";
			if (scene == "GameOver")
				Add<ShowInterstitalX>("interstitial");
		}
		else
			Level(scene);

		foreach (MonoBehaviour behaviour in behaviours)
			Fill(behaviour);
	}

	static T Add<T>(string name) where T : MonoBehaviour, new()
	{
		T behaviour = new GameObject(name).AddComponent<T>();
		behaviours.Add(behaviour);
		return behaviour;
	}

	static void Level(string scene)
	{
		// The object is named "player" because Host.Frame finds it by that name in order to walk
		// it.
		Walk walk = Add<Walk>("player");
		GameObject player = walk.gameObject;
		shared["walk"] = walk;
		shared["playerController"] = player.AddComponent<CharacterController>();
		shared["fpc"] = shared["fpC"] = player.AddComponent<FirstPersonControl>();
		shared["playerPos"] = shared["player"] = player.transform;
		shared["cam"] = new GameObject("camera").AddComponent<Camera>();
		shared["camAnimationPos"] = new GameObject("camAnimationPos").transform;
		Light flashlight = new GameObject("flashlight").AddComponent<Light>();
		shared["flashlight"] = shared["myFlashlight"] = flashlight;
		shared["lightTransform"] = flashlight.transform;
		shared["joy1"] = new GameObject("joy1").AddComponent<Joystick>();
		shared["joy2"] = new GameObject("joy2").AddComponent<Joystick>();

		GameObject ghost = new GameObject("ghost");
		ghost.AddComponent<Renderer>();
		ghost.AddComponent<Animation>();
		ghost.transform.position = new Vector3(100, 0, 100);
		shared["ghost"] = ghost.transform;
		GeistKI geistKI = ghost.AddComponent<GeistKI>();
		// GeistKI is added with AddComponent rather than Add, so it has to be listed here by hand.
		behaviours.Add(geistKI);
		shared["geistKI"] = geistKI;

		Add<SetJoysticks>("joysticks").bonusMap = scene == "Bonus_Level";
		Add<Einblenden>("einblenden");
		Add<ExitLevel>("exit");

		switch (scene)
		{
			case "Start_Level":
				for (int i = 1; i <= 3; i++)
					Add<Papers>("paper" + i);
				Add<Puppe>("doll");
				Add<GoBootLevel>("bootway");
				Add<SoundTrigger>("wood");
				break;
			case "Boot_Level":
				Add<SaveMe>("save").levelID = 2;
				// The parts part0 to part3 carry ids 0 to 3, and these are the names the tests
				// enter.
				for (int i = 0; i <= 3; i++)
					Add<Boot_Aufheben>("part" + i).id = i;
				Add<Boot_Trigger>("boat");
				Add<Boot_OpenDoor>("door");
				Add<IronDoor_open>("irondoor");
				Add<Boot_RandomDestroy>("random");
				Add<SoundTrigger>("wood");
				break;
			case "Bonus_Level":
				Add<SaveMe>("save").levelID = 1;
				for (int i = 1; i <= 5; i++)
					Add<Bonus_SoulTrigger>("cage" + i);
				Add<Bonus_completed>("completed");
				break;
			case "End_Level":
				Add<SaveMe>("save").levelID = 3;
				Add<StartUnnormal>("start").transform.position = new Vector3(20, 0, 20);
				shared["diamondMat"] = new Material { name = "diamondMat" };
				for (int i = 1; i <= 5; i++)
					Add<DiamonAufheben>("crystal" + i);
				for (int i = 1; i <= 5; i++)
					Add<DiamondPlace>("place" + i);
				Add<DiamondEnde>("ende");
				break;
		}
	}

	// Unassigned fields take what the scene shares under their name, else an engine field takes a
	// blank placeholder named after it.
	static void Fill(MonoBehaviour behaviour)
	{
		foreach (FieldInfo field in behaviour.GetType().GetFields())
		{
			object value = field.GetValue(behaviour);
			// An existing array keeps the slots that are already set. Each null slot gets a blank
			// named after the field and its index, so a field items of length 2 gives items0 and
			// items1. Array slots never look in shared, and an array field that is itself null
			// stays null.
			if (value is Array array)
			{
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue(i) == null)
						array.SetValue(Blank(field.FieldType.GetElementType(), field.Name + i), i);
			}
			else if (value == null && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				field.SetValue(behaviour, shared.TryGetValue(field.Name, out value) ? value : Blank(field.FieldType, field.Name));
		}
	}

	static object Blank(Type type, string name)
	{
		// A type from any assembly other than the one holding GameObject gets no blank, so its
		// field stays null.
		if (type.Assembly != typeof(GameObject).Assembly)
			return null;
		if (type == typeof(GameObject))
			return new GameObject(name);
		if (type == typeof(Transform))
		{
			// The model gets a Renderer so that its renderer property does not come back null.
			GameObject model = new GameObject(name);
			model.AddComponent<Renderer>();
			return model.transform;
		}
		if (typeof(Component).IsAssignableFrom(type))
			return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(new GameObject(name), null);
		UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
		// Blank names show up in the output. For example, an AudioClip field named clipA gets a
		// clip named clipA, and AudioSource.Play prints that name.
		blank.name = name;
		return blank;
	}
}
