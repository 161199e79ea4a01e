/// <summary>
/// Fills the Achievement list's adapter only when built with show, then ends the command either
/// way.
/// </summary>
public class AchievementInit : BoxingCommand
{
	private bool show;

	public AchievementInit(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (show)
		{
			goPool.FindComponent<UIAchieveItemListAdapter>("Achievement").Fill();
		}
		OnExecuteEnd(commander, obj);
	}
}
