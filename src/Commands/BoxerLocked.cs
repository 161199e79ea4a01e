public class BoxerLocked : BoxingCommand
{
	private int player;

	public BoxerLocked(int player)
	{
		this.player = player;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
