public static partial class SceneTable
{
	// The career map and the locked career notice, hidden until shown, and the notice's handler.
	static void BoxingMainMenu_Career()
	{
		StartHidden("careermappanel", "career_uigallery", "career_name", "career_state", "career_lock");
		StartHidden("careerlockedpanel", "careerlocked_txt", "close_careerlocked");
		Add<UIHandlerLockedCareer>("_UI");
	}
}
