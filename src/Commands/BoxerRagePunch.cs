/// <summary>
/// Shows or hides gympanel05, and refreshes the SkillPunch adapter only when showing, once the
/// panel is active.
/// </summary>
public class BoxerRagePunch : BoxingCommand
{
	private bool show;

	public BoxerRagePunch(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("gympanel05").SetActiveRecursively(show);
		if (show) {
			goPool.FindComponent<SkillPunchAdapter>("SkillPunch").UpdateSkillPunch();
		}
		OnExecuteEnd(commander, obj);
	}
}
