public class RoundTimeNext : BoxingCommand
{
	private bool next;

	public RoundTimeNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
