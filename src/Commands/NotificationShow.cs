public class NotificationShow : BoxingCommand
{
	private bool show;

	public NotificationShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
