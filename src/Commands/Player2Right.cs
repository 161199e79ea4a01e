/// <summary>
/// Moves player 2's boxer selector forward one step via SelectBoxerNext.Move.
/// </summary>
public class Player2Right : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		SelectBoxerNext.Move(2, true);
		OnExecuteEnd(commander, obj);
	}
}
