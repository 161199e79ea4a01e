using Jalrinor.UI;

/// <summary>
/// On to the career's next fight.
/// </summary>
public class SelectBoxerRankNext : BoxingCommand
{
	private UIEvent uiEvent;

	public SelectBoxerRankNext(UIEvent uiEvent)
	{
		this.uiEvent = uiEvent;
	}

	public override void Execute(Commander commander, object obj)
	{
		BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
		OnExecuteEnd(commander, obj);
	}
}
