/// <summary>
/// Steps back one continent, wrapping round, and shows its first nation.
/// </summary>
public class ContinentLast : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		InitPlayerInfo.ShowNation(-1, 0);
		OnExecuteEnd(commander, obj);
	}
}
