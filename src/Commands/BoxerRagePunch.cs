public class BoxerRagePunch : BoxingCommand
{
	private bool show;

	public BoxerRagePunch(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
