public static partial class SceneTable
{
	// The panels of the boxer scene with their buttons and labels; the popups and the other screens'
	// panels start hidden.
	static void BoxingBoxer_Panels()
	{
		// Each path is PARENT/CHILD. Obj finds or makes a root object named by the first segment,
		// then looks up the rest under it.
		string[] paths = {
			"tutorialgiftpanel/btn_tutorialgift", "tutorialgiftpanel/close_tutorialgift",
			"tutorialgiftpanel/tutorialgifticon", "tutorialgiftpanel/tutorialgiftcount",
			"chooseyourfighterpanel/fightername",
			"flagpanel01/arrows2continent", "flagpanel01/inv_arrows3continent", "flagpanel01/continent01",
			"flagpanel01/flag01", "flagpanel01/nation01", "flagpanel01/nation_next",
			"namepanel01/nameframe100", "namepanel01/name10", "namepanel01/next02",
			"profilepanel/profilename", "profilepanel/profilenation", "profilepanel/profilepage",
			"profilepanel/arrows2", "profilepanel/inv_arrows3", "profilepanel/beltframe01",
			"profilepanel/pr_next", "profilepanel/btn11profile",
			"gympanel/gympanel01/btn11gym",
			"gympanel05/ragepunch01", "gympanel05/ragepunch02", "gympanel05/ragepunch02_lock",
			"gympanel05/ragepunch02_add", "gympanel05/close_punch",
			"gympanel04/skillslot", "gympanel04/skill01", "gympanel04/close_skill",
			"skilllockedpanel/btn_skilllocked", "skilllockedpanel/close_skilllocked",
			"UI_Tutorial_GymMain/GymMainT"
		};
		// The returned objects are not kept. These calls only make sure each path resolves before
		// the panels are hidden.
		foreach (string path in paths) Obj(path);
		// Builds the suffixes 01 to 05. BoxerGym reads labels with these names:
		// ShowAttributes("attr", ...) reads attr01..attr05, and its price loop writes
		// addexpcoins01..addexpcoins05.
		for (int i = 1; i <= 5; i++) {
			Obj("profilepanel/profileattr0" + i);
			Obj("gympanel/gympanel02/attr0" + i);
			Obj("gympanel/gympanel02/addexp0" + i);
			Obj("gympanel/gympanel02/addexpcoins0" + i);
		}
		// "frame6" + i gives frame61, frame62 and frame63.
		for (int i = 1; i <= 3; i++) {
			Obj("gympanel/gympanel03/training0" + i);
			Obj("gympanel/gympanel03/frame6" + i);
		}
		// The panels are hidden only after every child exists, and only each panel's own flag is
		// set, unlike StartHidden's recursive hide.
		foreach (string panel in new[] { "tutorialgiftpanel", "chooseyourfighterpanel", "flagpanel01", "namepanel01", "profilepanel", "gympanel", "gympanel04", "gympanel05", "skilllockedpanel", "UI_Tutorial_GymMain" })
			Obj(panel).active = false;
	}
}
