using UnityEngine;

/// <summary>
/// Shows the daily bonus with the earlier days marked taken and today's marked while untaken.
/// </summary>
public class DailyBonusShow : BoxingCommand
{
	private bool show;

	public DailyBonusShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("dailybonuspanel").SetActiveRecursively(show);
		if (show)
		{
			int day = FlurryLoggerUtils.GetInstance().login_day;
			bool taken = DailyBonusCheck.Taken();
			for (int i = 0; i < 7; i++)
			{
				Transform button = goPool.Find("reward_day" + (i + 1)).transform;
				button.Find("taken").gameObject.SetActiveRecursively(i < day || i == day && taken);
				button.Find("today").gameObject.SetActiveRecursively(i == day && !taken);
			}
		}
		OnExecuteEnd(commander, obj);
	}
}
