/*
 * Popup controller for the rate prompt. It issues RateShow(true), plays a sound and hides the
 * feature view on show, and issues RateShow(false) on close.
 */
using Jalrinor.Cs;

public class RateCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Rate;
	}

	public override string GoName()
	{
		// With GoName null, the inherited calls run no animation and never reach ShowPopup or
		// HidePopup for "ratepanel".
		return null;
	}

	public override string PanelName()
	{
		return "ratepanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        base.Assist(epic, dominator, info);

        SingletonScript<Commander>.GetInstance().Execute(new RateShow(true));

        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
        
        Platform.HideFeatureview();
	}

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);

        SingletonScript<Commander>.GetInstance().Execute(new RateShow(false));
    }
}
