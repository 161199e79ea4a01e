public class AchievementInit : BoxingCommand
{
	private bool show;

	public AchievementInit(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
