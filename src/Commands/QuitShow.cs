public class QuitShow : BoxingCommand
{
	private bool show;

	public QuitShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
