public static partial class SceneTable
{
	// The achievements list and the daily bonus days are held by their popups.
	static void BoxingMainMenu_Menu()
	{
		Obj("achievementspanel/Achievement");
		for (int i = 1; i <= 7; i++) Obj("dailybonuspanel/reward_day" + i);
	}
}
