using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// Credits the tutorial gift once, with the currency animation from the tapped button.
/// </summary>
public class TutorialReward : BoxingCommand
{
	private UIEvent uiEvent;

	public TutorialReward(UIEvent uiEvent)
	{
		this.uiEvent = uiEvent;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (!BoxingPref.GetInstance().tutorialReward) {
			BoxingPref.GetInstance().tutorialReward = true;
			Remaining gift = BoxingSqlite.GetInstance().GetRemaining("TutorialGift");
			switch (gift.UID) {
			case "Coins":
				BoxingSqlite.GetInstance().IncreaseCoins(gift.Count);
				break;
			case "Bucks":
				BoxingSqlite.GetInstance().IncreaseBucks(gift.Count);
				break;
			case "Energy":
				BoxingPref.GetInstance().energyCurrent += gift.Count;
				break;
			}
			CurrencyAnim.CurrencyAnimEvent animEvent = new CurrencyAnim.CurrencyAnimEvent();
			animEvent.anchor = uiEvent.GetComponent<UIAnchor>();
			animEvent.currency = gift.UID;
			animEvent.currencyCount = gift.Count;
			EventManager.GetInstance().Post(animEvent);
		}
		OnExecuteEnd(commander, obj);
	}
}
