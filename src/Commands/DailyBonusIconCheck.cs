/// <summary>
/// Shows the daily bonus button only after a first play and while today's bonus is untaken.
/// </summary>
public class DailyBonusIconCheck : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("btn_mm_dailybonus").SetActiveRecursively(BoxingPref.GetInstance().playedOnce && !DailyBonusCheck.Taken());
		OnExecuteEnd(commander, obj);
	}
}
