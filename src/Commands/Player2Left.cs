/// <summary>
/// Moves player 2's boxer selector back one step via SelectBoxerNext.Move.
/// </summary>
public class Player2Left : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		SelectBoxerNext.Move(2, false);
		OnExecuteEnd(commander, obj);
	}
}
