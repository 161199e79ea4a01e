/// <summary>
/// Shows the gym panels with the rage punch slots and hides the skill list and the unlock offer.
/// </summary>
public class BoxerInit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("gympanel").SetActiveRecursively(true);
		goPool.Find("gympanel05").SetActiveRecursively(true);
		goPool.Find("gympanel04").SetActiveRecursively(false);
		goPool.Find("skilllockedpanel").SetActiveRecursively(false);
		goPool.FindComponent<SkillPunchAdapter>("SkillPunch").UpdateSkillPunch();
		OnExecuteEnd(commander, obj);
	}
}
