/// <summary>
/// Switches the music on or off from a pause panel: the pref, MusicToggle and the music itself.
/// </summary>
public class PlayingPauseMusic : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingPref pref = BoxingPref.GetInstance();
		pref.musicOn = !pref.musicOn;
		goPool.FindComponent<UIBoxingToggle>("MusicToggle").SetState(pref.musicOn);
		SoundManager.GetInstance().CheckAndPlay();
		OnExecuteEnd(commander, obj);
	}
}
