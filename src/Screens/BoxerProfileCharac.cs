/*
 * Fills the profile panel only when the screen starts showing: the flag set in Usurp picks which
 * of the two buttons is active, the labels and attributes come from the player's data in
 * BoxingSqlite, and the gallery is reset to its first page. ShowPage and Page are static and reach
 * the gallery through the object pool, not through an instance.
 */
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// The player's boxer: name, nation and attributes, on pages turned by a gallery. Opened from the
/// profile tutorial it offers pr_next, else btn11profile.
/// </summary>
public class BoxerProfileCharac : BoxingUIDominator
{
	public const int Pages = 15;

	private bool tutorial;

	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.BoxerProfile;
	}

	public override string GoName()
	{
		return "UI_BoxerProfile_Camera";
	}

	public override string PanelName()
	{
		return "profilepanel";
	}

	public override void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// True whenever Usurp is handed a usurped screen, whichever screen that is; false when
		// nothing was usurped.
		tutorial = usurped != null;
		base.Usurp(epic, usurped, info);
	}

	public override void OnShowState(UICommandState state)
	{
		// Only START fills the panel; every other state returns at once, and the base OnShowState
		// is not called.
		if (state != UICommandState.START) return;
		uiSwitcher.Show(PanelName());
		goPool.Find("pr_next").SetActiveRecursively(tutorial);
		goPool.Find("btn11profile").SetActiveRecursively(!tutorial);
		BoxerInfo info = BoxingSqlite.GetInstance().GetPlayerInfo();
		goPool.FindComponent<UILabel>("profilename").text = info.Name;
		goPool.FindComponent<UILabel>("profilenation").text = BoxingSqlite.GetInstance().GetNation(BoxingSqlite.GetInstance().GetPlayer()).Name;
		BoxerGym.ShowAttributes("profileattr", info.boxer);
		ShowPage(0);
	}

	public static void ShowPage(int page)
	{
		// Wraps the page into 0 to 14 in both directions: -1 gives (14) % 15 = 14 and 15 gives 0;
		// adding Pages first keeps one step below zero from going negative under %, so this holds
		// for page -15 and up.
		page = (page + Pages) % Pages;
		GameObjectPool.GetInstance().FindComponent<UIGallery>("profile_uigallery").currentIndex = page;
		// The label is one-based: page 0 reads "1/15".
		GameObjectPool.GetInstance().FindComponent<UILabel>("profilepage").text = (page + 1) + "/" + Pages;
	}

	public static int Page()
	{
		return GameObjectPool.GetInstance().FindComponent<UIGallery>("profile_uigallery").currentIndex;
	}
}
