public class DailyBonusShow : BoxingCommand
{
	private bool show;

	public DailyBonusShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
