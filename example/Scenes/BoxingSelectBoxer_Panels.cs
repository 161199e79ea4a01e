public static partial class SceneTable
{
	// The screens' panels with what they show, hidden until shown; the locked notices' handlers.
	static void BoxingSelectBoxer_Panels()
	{
		// Each call pairs one panel with the objects it holds.
		StartHidden("selectscenepanel", "scene_uigallery", "scene_name", "scene_lock", "roundcount_uigallery", "round_count", "roundtime_uigallery", "round_time");
		StartHidden("selectboxerpanel", "name01", "name02", "lock01", "lock02");
		StartHidden("careerlooppanel", "loop_rank", "loop_next", "btn_rn_next", "btn_rn_restart", "showRank");
		StartHidden("rankpanel", "rank1", "rank2", "rank3", "rank4");
		StartHidden("careerdonepanel", "careerdone_rank", "careerdone_reward");
		StartHidden("finalstatspanel", "fs_player1", "fs_player2", "fs_referee1", "fs_referee2", "fs_referee3");
		StartHidden("scenelockedpanel", "scenelocked_txt", "close_scenelocked");
		StartHidden("boxerlockedpanel", "boxerlocked_txt", "close_boxerlocked");
		// _UI already exists here, because Build makes it before running the rows of any level
		// except the loading one.
		Add<UIHandlerLockedScene>("_UI");
		Add<UIHandlerLockedBoxer>("_UI");
	}

	/// <summary>
	/// First makes every child under the panel, then hides the panel and all its children in one
	/// recursive call, so each listed child starts hidden.
	/// </summary>
	static void StartHidden(string panel, params string[] children)
	{
		foreach (string child in children) Obj(panel + "/" + child);
		Obj(panel).SetActiveRecursively(false);
	}
}
