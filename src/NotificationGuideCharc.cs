/*
 * Popup controller for the notification guide. It uses the inherited animation and sound on show.
 * It extends the hide callback so that GymNext runs once the popup has closed.
 */
using Jalrinor.Cs;

public class NotificationGuideCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.NotificationGuide;
	}
	
	public override string GoName()
	{
		return "UI_NotificationGuide_Camera";
	}
	
	public override string PanelName()
	{
		return "notificationpanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);
		
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
	}

	public override void OnHideState(UICommandState state)
	{
		// Base handling runs first, so HidePopup is called before GymNext is issued.
		base.OnHideState(state);
		
		switch(state) {
		case UICommandState.HideComplete:
			SingletonScript<Commander>.GetInstance().Execute(new GymNext());
			break;
		}
	}
}
