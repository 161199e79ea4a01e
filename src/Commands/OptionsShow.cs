public class OptionsShow : BoxingCommand
{
	private bool show;

	public OptionsShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
