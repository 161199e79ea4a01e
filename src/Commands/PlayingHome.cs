/// <summary>
/// Leaves the fight for the main menu, as the gym's home button does.
/// </summary>
public class PlayingHome : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		commander.Execute(new GymHome());
		OnExecuteEnd(commander, obj);
	}
}
