/// <summary>
/// Moves player 1's boxer selector forward one step via SelectBoxerNext.Move.
/// </summary>
public class Player1Right : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		SelectBoxerNext.Move(1, true);
		OnExecuteEnd(commander, obj);
	}
}
