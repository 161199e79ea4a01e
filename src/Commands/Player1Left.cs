/// <summary>
/// Moves player 1's boxer selector back one step via SelectBoxerNext.Move.
/// </summary>
public class Player1Left : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		SelectBoxerNext.Move(1, false);
		OnExecuteEnd(commander, obj);
	}
}
