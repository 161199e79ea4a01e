using System.Collections.Generic;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// Opens the nation step while the player has no nation, else the name step.
/// </summary>
public class InitPlayerInfo : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		bool noNation = string.IsNullOrEmpty(BoxingSqlite.GetInstance().GetPlayer().Nation);
		goPool.Find("flagpanel01").SetActiveRecursively(noNation);
		goPool.Find("namepanel01").SetActiveRecursively(!noNation);
		if (noNation) {
			ShowNation(0, 0);
		}
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// Moves the continent and the nation in it by the steps, wrapping round, shows the nation and
	/// returns it. A new continent starts at its first nation.
	/// </summary>
	public static Nations ShowNation(int continentStep, int nationStep)
	{
		GameObjectPool pool = GameObjectPool.GetInstance();
		List<Nations> all = BoxingSqlite.GetInstance().SelectAll<Nations>();
		List<string> continents = new List<string>();
		foreach (Nations n in all) {
			if (!continents.Contains(n.Continent)) continents.Add(n.Continent);
		}
		UIGallery continent = pool.FindComponent<UIGallery>("continent_uigallery");
		UIGallery flag = pool.FindComponent<UIGallery>("flag_uigallery");
		continent.currentIndex = (continent.currentIndex + continentStep + continents.Count) % continents.Count;
		if (continentStep != 0) flag.currentIndex = 0;
		List<Nations> nations = all.FindAll(n => n.Continent == continents[continent.currentIndex]);
		flag.currentIndex = (flag.currentIndex + nationStep) % nations.Count;
		Nations nation = nations[flag.currentIndex];
		pool.FindComponent<UILabel>("continent01").text = nation.Continent;
		pool.FindComponent<UILabel>("nation01").text = nation.Name;
		pool.FindComponent<UISprite>("flag01").spriteName = nation.UID;
		return nation;
	}
}
