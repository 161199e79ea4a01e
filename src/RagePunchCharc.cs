/*
 * Side-panel controller for rage punch. It uses "leftPanelIn" and "leftPanelOut" instead of the
 * base dialog commands. It reuses the base callbacks to show or hide "gympanel05" and toggles
 * BoxerRagePunch.
 */
using Jalrinor.Cs;

public class RagePunchCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.RagePunch;
	}
	
	public override string GoName()
	{
		return "UI_RagePunch_Camera";
	}
	
	public override string PanelName()
	{
		return "gympanel05";
	}
	
	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		// base.Assist is not called, so only the left-panel animation runs and not "dialogIn".
		BoxingUIEpic.RunUICommand(GoName(), "leftPanelIn",OnShowState);

		SingletonScript<Commander>.GetInstance().Execute(new BoxerRagePunch(true));

		SoundManager.GetInstance().PlayEffect("fx_menu_popout");
	}
	
	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		BoxingUIEpic.RunUICommand(GoName(), "leftPanelOut",OnHideState);

		SingletonScript<Commander>.GetInstance().Execute(new BoxerRagePunch(false));
	}
}
