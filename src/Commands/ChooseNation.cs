/// <summary>
/// Moves to the next nation in the current continent, wrapping round.
/// </summary>
public class ChooseNation : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		InitPlayerInfo.ShowNation(0, 1);
		OnExecuteEnd(commander, obj);
	}
}
