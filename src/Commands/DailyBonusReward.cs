using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;
using UnityEngine;

/// <summary>
/// Credits today's reward once and closes the daily bonus; a day other than today does nothing.
/// Without a day (the close button) it takes today's.
/// </summary>
public class DailyBonusReward : BoxingCommand
{
	private UIEvent uiEvent;
	private int day = -1;

	public DailyBonusReward()
	{
	}

	public DailyBonusReward(UIEvent uiEvent, int day)
	{
		this.uiEvent = uiEvent;
		this.day = day;
	}

	public override void Execute(Commander commander, object obj)
	{
		int today = FlurryLoggerUtils.GetInstance().login_day;
		if (day < 0 || day == today)
		{
			if (!DailyBonusCheck.Taken())
			{
				Credit(BoxingSqlite.GetInstance().GetRemaining("Day" + (today + 1)), uiEvent);
				PlayerPrefs.SetInt(DailyBonusCheck.TAKEN, PlayerPrefs.GetInt(DailyBonusCheck.DAY));
			}
			BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.DailyBonus);
			goPool.Find("btn_mm_dailybonus").SetActiveRecursively(false);
		}
		OnExecuteEnd(commander, obj);
	}

	/// <summary>
	/// Credits a reward: coins and bucks fly from the tapped button, energy updates its bar.
	/// </summary>
	public static void Credit(Remaining reward, UIEvent from)
	{
		switch (reward.UID)
		{
		case "Coins":
			BoxingSqlite.GetInstance().IncreaseCoins(reward.Count);
			break;
		case "Bucks":
			BoxingSqlite.GetInstance().IncreaseBucks(reward.Count);
			break;
		case "Energy":
			BoxingPref.GetInstance().energyCurrent += reward.Count;
			EventManager.GetInstance().Post(new BoxingUIHandler.EnergyEvent(BoxingUIHandler.EnergyEvent.UPDATE));
			return;
		}
		if (from != null)
		{
			CurrencyAnim.CurrencyAnimEvent animEvent = new CurrencyAnim.CurrencyAnimEvent();
			animEvent.anchor = from.GetComponent<UIAnchor>();
			animEvent.currency = reward.UID;
			animEvent.currencyCount = reward.Count;
			EventManager.GetInstance().Post(animEvent);
		}
	}
}
