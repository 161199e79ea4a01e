public static partial class SceneTable
{
	// The boxer lists of both corners (the second starting on the first opponent) and the ring list.
	static void BoxingSelectBoxer_Lists()
	{
		Add<UIPlayerSelector>("UIPlayer1", selector => selector.playerIndex = 0);
		Add<UIPlayerSelector>("UIPlayer2", selector => { selector.playerIndex = 1; selector.currentIndex = 1; });
		Add<UISceneSelector>("Scene");
	}
}
