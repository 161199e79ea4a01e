using System;
using System.Collections.Generic;
using System.Globalization;
using Jalrinor.UI;
using UnityEngine;

/// <summary>
/// The start's part of the Unity player: it builds each level from the scene table when it loads,
/// runs frames and turns typed commands into input and native messages.
/// </summary>
public static class Game
{
	public const float StepSeconds = 1f;
	static bool quit;

	static Game()
	{
		Host.LevelLoaded += SceneTable.Build;
		Host.Quitting += () => quit = true;
	}

	/// <summary>A fresh world on the data folder, on the level, settled for a step.</summary>
	public static void Start(string dataPath, string level)
	{
		Host.Reset();
		quit = false;
		Application.persistentDataPath = dataPath;
		Host.LoadLevel(level);
		Host.Wait(StepSeconds);
	}

	/// <summary>Runs one typed command and then a step of frames; false for quit or once the game quits.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "tap":
				Tap(arg);
				break;
			case "back":
				Host.PressKey(KeyCode.Escape);
				break;
			case "wait":
				Host.Wait(float.Parse(arg, CultureInfo.InvariantCulture));
				return true;
			case "native":
				Host.SendNativeMessage("UnityHandler", "OnHandle", arg);
				break;
			case "video":
				Host.SendNativeMessage("UnityHandler", "OnVideoCompleted", arg);
				break;
			case "type":
				Host.Type(arg);
				break;
			case "screentap":
				Host.TapScreen();
				break;
			case "quit":
				return false;
			case "":
				return true;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return true;
		}
		Host.Wait(StepSeconds);
		return !quit;
	}

	/// <summary>A tap on the named button (PARENT/NAME for one of several alike); not on a hidden one.</summary>
	public static void Tap(string path)
	{
		GameObject button = Button(path);
		if (!Host.IsShown(button))
		{
			Console.WriteLine(path + " is hidden");
			return;
		}
		button.GetComponent<UIEvent>();
		Host.Click(button);
	}

	/// <summary>The named button; one without a row in the scene table is made blank, as the pool does.</summary>
	public static GameObject Button(string path)
	{
		List<GameObject> found = Host.FindAll(path);
		return found.Count > 0 ? found[0] : GameObjectPool.GetInstance().Find(path);
	}

	public static string Screen()
	{
		BoxingUIEpic epic = BoxingUIEpic.GetInstance();
		return epic == null || epic.potentate == null ? "" : epic.potentate.Name;
	}

	public static string Popup()
	{
		BoxingUIEpic epic = BoxingUIEpic.GetInstance();
		return epic == null || epic.potentate == null || epic.potentate.minister == null ? "" : epic.potentate.minister.Name;
	}

	public static bool Shown(string path)
	{
		return Host.IsShown(Host.Find(path));
	}
}
