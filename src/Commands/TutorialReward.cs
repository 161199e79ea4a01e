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
			DailyBonusReward.Credit(BoxingSqlite.GetInstance().GetRemaining("TutorialGift"), uiEvent);
		}
		OnExecuteEnd(commander, obj);
	}
}
