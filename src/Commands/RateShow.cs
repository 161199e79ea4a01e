/// <summary>
/// Shows or hides the rate panel with all its children, as the flag says.
/// </summary>
public class RateShow : BoxingCommand
{
	private bool show;

	public RateShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("ratepanel").SetActiveRecursively(show);
		OnExecuteEnd(commander, obj);
	}
}
