/// <summary>
/// Shows or hides the quit panel, using the ad variant only when Platform reports its full-screen
/// ad ready; hiding hides both.
/// </summary>
public class QuitShow : BoxingCommand
{
	private bool show;

	public QuitShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		bool ad = Platform.IsFullScreenSmallIsReady();
		goPool.Find("quitgamepanel").SetActiveRecursively(show && !ad);
		goPool.Find("quitgamepanelAd").SetActiveRecursively(show && ad);
		OnExecuteEnd(commander, obj);
	}
}
