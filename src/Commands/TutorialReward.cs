using Jalrinor.UI;

public class TutorialReward : BoxingCommand
{
	private UIEvent uiEvent;

	public TutorialReward(UIEvent uiEvent)
	{
		this.uiEvent = uiEvent;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
