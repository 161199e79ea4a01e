/*
 * Popup controller for the limited-time offer. It uses the inherited dialog animation to show and
 * hide "limitedtimeofferpanel" and plays a sound on show.
 */
using Jalrinor.Cs;

public class LimitedCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Limited;
	}
	
	public override string GoName()
	{
		return "UI_Achieve_Camera";
	}
	
	public override string PanelName()
	{
		// Opened through the shared "UI_Achieve_Camera" animation's ShowComplete callback.
		return "limitedtimeofferpanel";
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
