/*
 * Fills the selector at Awake with the scenes read from BoxingSqlite.
 */
using UnityEngine;
using Jalrinor.UI;

public class UISceneSelector : AbsListSelector<Jalrinor.Excel.Json.Scene> {

	void Awake () {
		BoxingSqlite sqlite = BoxingSqlite.GetInstance();
		this.Items = sqlite.GetScenes();
	}

}
