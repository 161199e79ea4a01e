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
		Print(null, null);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			if (line.StartsWith("tap ")) Game.Button(line.Substring(4).Trim());
			string level = Application.loadedLevelName;
			Dictionary<string, string> seen = Snapshot();
			if (!Game.Run(line)) break;
			Print(Snapshot(), level == Application.loadedLevelName ? seen : null);
		}
	}

	static void Print(Dictionary<string, string> now, Dictionary<string, string> before)
	{
		string popup = Game.Popup();
		Console.WriteLine("[" + Application.loadedLevelName + "] screen " + Game.Screen() + (popup == "" ? "" : ", popup " + popup));
		Console.WriteLine("coins " + BoxingSqlite.GetInstance().GetCoins() + ", bucks " + BoxingSqlite.GetInstance().GetBucks() + ", energy " + BoxingPref.GetInstance().energyCurrent + "/" + BoxingPref.GetInstance().energyMax);
		if (before == null) return;
		foreach (KeyValuePair<string, string> entry in now)
		{
			string old;
			if (!before.TryGetValue(entry.Key, out old) && entry.Value[0] == '-') continue;
			if (entry.Value == old) continue;
			bool flipped = old == null || old[0] != entry.Value[0];
			Console.WriteLine("  " + (flipped ? entry.Value[0] + " " : "") + entry.Key + entry.Value.Substring(1));
		}
		foreach (KeyValuePair<string, string> entry in before)
			if (!now.ContainsKey(entry.Key) && entry.Value[0] == '+') Console.WriteLine("  - " + entry.Key);
	}

	// What is on screen: each object shown (+) or hidden (-), with its label text and sprite name.
	static Dictionary<string, string> Snapshot()
	{
		Dictionary<string, string> state = new Dictionary<string, string>();
		foreach (GameObject go in Host.Objects())
		{
			string key = go.transform.parent == null ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
			UILabel label = Host.Existing<UILabel>(go);
			UISprite sprite = Host.Existing<UISprite>(go);
			bool shown = Host.IsShown(go) && (label == null || label.enabled) && (sprite == null || sprite.enabled);
			string value = (shown ? "+" : "-") + (label != null ? " \"" + label.text + "\"" : "") + (sprite != null ? " sprite " + sprite.spriteName : "");
			if (!state.ContainsKey(key)) state[key] = value;
		}
		return state;
	}
}
