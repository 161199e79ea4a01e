public class HelpNext : BoxingCommand
{
	private bool next;

	public HelpNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
