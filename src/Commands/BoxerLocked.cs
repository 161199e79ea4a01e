/// <summary>
/// Locks in the boxer currently shown by the given player's selector, then ends the command.
/// </summary>
public class BoxerLocked : BoxingCommand
{
	private int player;

	public BoxerLocked(int player)
	{
		this.player = player;
	}

	public override void Execute(Commander commander, object obj)
	{
		SelectBoxerNext.BoxerLocked(SelectBoxerNext.Selector(player).Current());
		OnExecuteEnd(commander, obj);
	}
}
