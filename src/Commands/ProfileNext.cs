/// <summary>
/// Shows the profile page after the current one; any bounds are left to ShowPage.
/// </summary>
public class ProfileNext : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxerProfileCharac.ShowPage(BoxerProfileCharac.Page() + 1);
		OnExecuteEnd(commander, obj);
	}
}
