/// <summary>
/// Leaves the final stats by running the GymHome command.
/// </summary>
public class FinalStatsBack : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		commander.Execute(new GymHome());
		OnExecuteEnd(commander, obj);
	}
}
