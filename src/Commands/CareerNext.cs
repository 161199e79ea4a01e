public class CareerNext : BoxingCommand
{
	private bool next;

	public CareerNext(bool next)
	{
		this.next = next;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
