using Jalrinor.UI;

public class SelectBoxerRankNext : BoxingCommand
{
	private UIEvent uiEvent;

	public SelectBoxerRankNext(UIEvent uiEvent)
	{
		this.uiEvent = uiEvent;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
