/// <summary>
/// Leaves the pause: the panel hides, time and the clock run, the fight panel comes back.
/// </summary>
public class PlayingContinue : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		commander.Execute(new PlayingPause(false, true));
		commander.Execute(new PlayingFight(true, true));
		GameEvent.Post(GameEvent.GameEventType.GameContinue);
		OnExecuteEnd(commander, obj);
	}
}
