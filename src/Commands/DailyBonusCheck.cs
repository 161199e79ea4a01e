using UnityEngine;

/// <summary>
/// On the first menu entry of a new day: counts the login day (back to the first after a missed
/// day), resets the day's video counts and opens the daily bonus.
/// </summary>
public class DailyBonusCheck : BoxingCommand
{
	public const string DAY = "dailyBonusDay";
	public const string TAKEN = "dailyBonusTaken";

	public static int Today()
	{
		return (int)(System.DateTime.Now.Ticks / System.TimeSpan.TicksPerDay);
	}

	public static bool Taken()
	{
		return PlayerPrefs.GetInt(TAKEN) == PlayerPrefs.GetInt(DAY);
	}

	public override void Execute(Commander commander, object obj)
	{
		int last = PlayerPrefs.GetInt(DAY);
		if (last != Today())
		{
			FlurryLoggerUtils utils = FlurryLoggerUtils.GetInstance();
			utils.login_day = last == Today() - 1 ? (utils.login_day + 1) % 7 : 0;
			PlayerPrefs.SetInt(DAY, Today());
			BoxingVideoAds.GetInstance().Reset();
			BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.DailyBonus);
		}
		commander.Execute(new DailyBonusIconCheck());
		OnExecuteEnd(commander, obj);
	}
}
