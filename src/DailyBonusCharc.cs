/*
 * Popup controller for the daily bonus. On show it runs the inherited animation, issues
 * DailyBonusShow(true) and logs the login day. On close it issues DailyBonusShow(false) and then
 * runs LimitedInit.
 */
using Jalrinor.Cs;

public class DailyBonusCharc : BoxingUIMinister
{
	public override string KeyName() 
	{
		return BoxingUIEpic.CharacterName.DailyBonus;
	}
	
	public override string GoName()
	{
		return "UI_Achieve_Camera";
	}
	
	public override string PanelName()
	{
		return "dailybonuspanel";
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);
		
		SingletonScript<Commander>.GetInstance().Execute(new DailyBonusShow(true));

        // The stored login_day is logged plus one, so a stored 0 is reported as day 1.
        FlurryLogger.DailyBonus_Open(FlurryLoggerUtils.GetInstance().login_day+1);
    }
	
	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);

		SingletonScript<Commander>.GetInstance().Execute(new DailyBonusShow(false));

		// LimitedInit is issued only after the bonus hide command.
		SingletonScript<Commander>.GetInstance().Execute(new LimitedInit());
	}
}
