/*
 * Popup controller for the quit dialog. Showing runs the animation and QuitShow(true), plays a
 * sound and shows exit ads. Closing runs QuitShow(false), acts on the RetireType passed as info,
 * and hides exit ads. The popup name depends on ad readiness, so hiding closes both variants.
 */
using Jalrinor.Cs;

public class QuitGameCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.QuitGame;
	}

	public override string GoName()
	{
		return "UI_Achieve_Camera";
	}

	public override string PanelName()
	{
		// The variant is chosen afresh on every call, so the popup picked at show time and the one
		// current at hide time can differ.
		return Platform.IsFullScreenSmallIsReady () ? "quitgamepanelAd" : "quitgamepanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        base.Assist(epic, dominator, info);
        SingletonScript<Commander>.GetInstance().Execute(new QuitShow(true));
        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        Platform.ShowExitAds();
    }

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        base.Retire(epic, dominator, info);

        SingletonScript<Commander>.GetInstance().Execute(new QuitShow(false));

        // A null info closes the dialog with no further command, the same as RetireType.No.
        if (info != null)
        {
            // Only Yes and MoreGames issue commands; No matches no case.
            switch ((RetireType)info)
            {
                case RetireType.Yes:
                    SingletonScript<Commander>.GetInstance().Execute(new Quit());
                    break;

                case RetireType.MoreGames:
                    SingletonScript<Commander>.GetInstance().Execute(new MoreGames());
                    break;
            }
        }
        Platform.HideExitAds();
    }

    public override void OnHideState(UICommandState state)
    {
        switch (state)
        {
            case UICommandState.HideComplete:
                // PanelName always returns a non-empty literal, so both popups are hidden every
                // time, whichever one was shown.
                if (!string.IsNullOrEmpty(PanelName()))
                {
                    uiSwitcher.HidePopup("quitgamepanel");
                    uiSwitcher.HidePopup("quitgamepanelAd");
                }
                break;
        }
    }

    /// <summary>
    /// Values Retire reads from info: Yes runs Quit, MoreGames runs MoreGames, and No adds nothing.
    /// </summary>
    public enum RetireType
    {
        Yes,
        No,
        MoreGames,
    }
}
