using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts the game on BoxingMainMenu with its data in BOXING_DATA (default ./boxing-data) and
/// reads commands, one a line. After each it prints the level, the screen and its popup, the coins,
/// bucks and energy, and what changed on screen; the game's log lines come as they are written.
/// </summary>
public static class Program
{
	public static void Main()
	{
		string data = Environment.GetEnvironmentVariable("BOXING_DATA");
		if (string.IsNullOrEmpty(data)) data = Path.Combine(Environment.CurrentDirectory, "boxing-data");
		Console.WriteLine("commands: tap NAME | tap PARENT/NAME | back | wait SECONDS | native pause|resume|exit|fullscreenclosed | video ID | type TEXT | screentap | quit");
		Game.Start(data, "BoxingMainMenu");
		Print(Snapshot(), null);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			if (line.StartsWith("tap ")) Game.Button(line.Substring(4).Trim());
			string level = Application.loadedLevelName;
			Dictionary<GameObject, string> seen = Snapshot();
			if (!Game.Run(line)) break;
			Print(Snapshot(), level == Application.loadedLevelName ? seen : null);
		}
	}

	static void Print(Dictionary<GameObject, string> now, Dictionary<GameObject, string> before)
	{
		string popup = Game.Popup();
		Console.WriteLine("[" + Application.loadedLevelName + "] screen " + Game.Screen() + (popup == "" ? "" : ", popup " + popup));
		Console.WriteLine("coins " + BoxingSqlite.GetInstance().GetCoins() + ", bucks " + BoxingSqlite.GetInstance().GetBucks() + ", energy " + BoxingPref.GetInstance().energyCurrent + "/" + BoxingPref.GetInstance().energyMax);
		if (before == null) before = new Dictionary<GameObject, string>();
		foreach (KeyValuePair<GameObject, string> entry in now)
		{
			string old;
			bool known = before.TryGetValue(entry.Key, out old);
			if (known ? entry.Value == old : entry.Value[0] == '-') continue;
			bool flipped = !known || old[0] != entry.Value[0];
			bool follows = flipped && Flipped(entry.Key.transform.parent, now, before);
			if (follows && (entry.Value[0] == '-' || entry.Value.Length == 1)) continue;
			Console.WriteLine("  " + (flipped && !follows ? entry.Value[0] + " " : "") + Name(entry.Key) + entry.Value.Substring(1));
		}
		foreach (KeyValuePair<GameObject, string> entry in before)
		{
			Transform parent = entry.Key.transform.parent;
			if (!now.ContainsKey(entry.Key) && entry.Value[0] == '+' && (parent == null || now.ContainsKey(parent.gameObject))) Console.WriteLine("  - " + Name(entry.Key));
		}
	}

	// Shown or hidden since the last step.
	static bool Flipped(Transform t, Dictionary<GameObject, string> now, Dictionary<GameObject, string> before)
	{
		string old;
		if (t == null || !now.ContainsKey(t.gameObject)) return false;
		return before.TryGetValue(t.gameObject, out old) ? old[0] != now[t.gameObject][0] : now[t.gameObject][0] == '+';
	}

	static string Name(GameObject go)
	{
		return go.transform.parent == null ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
	}

	// What is on screen: each object shown (+) or hidden (-), with its label text and sprite name.
	static Dictionary<GameObject, string> Snapshot()
	{
		Dictionary<GameObject, string> state = new Dictionary<GameObject, string>();
		foreach (GameObject go in Host.Objects())
		{
			UILabel label = Host.Existing<UILabel>(go);
			UISprite sprite = Host.Existing<UISprite>(go);
			bool shown = Host.IsShown(go) && (label == null || label.enabled) && (sprite == null || sprite.enabled);
			state[go] = (shown ? "+" : "-") + (label != null ? " \"" + label.text + "\"" : "") + (sprite != null ? " sprite " + sprite.spriteName : "");
		}
		return state;
	}
}
