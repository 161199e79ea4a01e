/*
 * Popup controller for the credits. It uses the inherited dialog animation to show and hide
 * "creditspanel" and plays a sound on show.
 */
using Jalrinor.Cs;

public class CreditsCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Credits;
	}

	public override string GoName()
	{
		// Several popups share this camera object; PanelName decides which popup the animation's
		// callback opens.
		return "UI_Achieve_Camera";
	}

	public override string PanelName()
	{
		return "creditspanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);

		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
	}

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);
	}
}
