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
		OnExecuteEnd(commander, obj);
	}
}
