public class SelectBoxerNext : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}

	public static void BoxerLocked(BoxerInfo boxerInfo)
	{
	}
}
