/*
 * Side-panel controller for the skill panel. It slides "gympanel04" in and out with the left-panel
 * commands and the base callbacks. It issues BoxerSkill with the caller's value on show and a
 * fixed value on close.
 */
using Jalrinor.Cs;

public class SkillCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.Skill;
	}
	
	public override string GoName()
	{
		return "UI_Skill_Camera";
	}
	
	public override string PanelName()
	{
		return "gympanel04";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelIn", OnShowState);

        // info must be a boxed int, which is passed as BoxerSkill's second argument; null or any
        // other type makes the unboxing cast throw.
        SingletonScript<Commander>.GetInstance().Execute(new BoxerSkill(true, (int)info));

        SoundManager.GetInstance().PlayEffect("fx_menu_popout");
	}
	
	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
        BoxingUIEpic.RunUICommand(GoName(), "leftPanelOut", OnHideState);
		
		// Closing always passes 1 as that argument, whatever was shown.
		SingletonScript<Commander>.GetInstance().Execute(new BoxerSkill(false, 1));
	}
}
