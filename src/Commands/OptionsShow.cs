/// <summary>
/// Shows or hides the options panel; when showing, it sets the music and sound toggles from the
/// stored prefs after activating the panel.
/// </summary>
public class OptionsShow : BoxingCommand
{
	private bool show;

	public OptionsShow(bool show)
	{
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("optionspanel").SetActiveRecursively(show);
		if (show)
		{
			goPool.FindComponent<UIBoxingToggle>("MusicToggle").SetState(BoxingPref.GetInstance().musicOn);
			goPool.FindComponent<UIBoxingToggle>("SoundToggle").SetState(BoxingPref.GetInstance().soundOn);
		}
		OnExecuteEnd(commander, obj);
	}
}
