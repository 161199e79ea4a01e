public class TutorialGiftShow : BoxingCommand
{
	private bool show;

	public TutorialGiftShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
