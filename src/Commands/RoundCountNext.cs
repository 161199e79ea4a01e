public class RoundCountNext : BoxingCommand
{
	private bool next;

	public RoundCountNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
