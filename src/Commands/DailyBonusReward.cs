using Jalrinor.UI;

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
		OnExecuteEnd(commander, obj);
	}
}
