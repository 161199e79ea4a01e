/*
 * Popup controller for the energy notification. It uses the inherited dialog animation to show and
 * hide "energynotificationpanel" and plays a sound on show.
 */
using Jalrinor.Cs;

public class EnergyGuideCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.EnergyGuide;
	}
	
	public override string GoName()
	{
		// This shares its camera object with the energy and video-reward popups; PanelName picks
		// the popup.
		return "UI_Energy_Camera";
	}
	
	public override string PanelName()
	{
		return "energynotificationpanel";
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
