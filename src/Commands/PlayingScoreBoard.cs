/// <summary>
/// Shows or hides the scoreboard panel; UIHandlerScoreboard fills it.
/// </summary>
public class PlayingScoreBoard : BoxingCommand
{
	private bool show;
	private bool anim;

	public PlayingScoreBoard(bool show, bool anim)
	{
		this.show = show;
		this.anim = anim;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (anim) {
			BoxingUIEpic.RunUICommand("scoreboardpanel", show ? "pl_scoreboardIn" : "pl_scoreboardOut");
		}
		goPool.Find("scoreboardpanel").active = show;
		OnExecuteEnd(commander, obj);
	}
}
