/*
 * Popup controller for the career-finished screen. On show it runs CareerDoneShow(true) and plays
 * a sound; on close it runs CareerDoneShow(false).
 */
using Jalrinor.Cs;

public class CareerDoneCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.CareerDone;
	}

	public override string GoName()
	{
		// Because this is null, the inherited Assist and Retire run no animation and never reach
		// ShowPopup or HidePopup for "careerdonepanel".
		return null;
	}

	public override string PanelName()
	{
		return "careerdonepanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);
		
		SingletonScript<Commander>.GetInstance().Execute(new CareerDoneShow(true));
		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		
	}

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);

		SingletonScript<Commander>.GetInstance().Execute(new CareerDoneShow(false));
	}
}
