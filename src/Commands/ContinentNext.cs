public class ContinentNext : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
