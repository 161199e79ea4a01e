/// <summary>
/// Switches the sound effects on or off from a pause panel: the pref and SoundToggle.
/// </summary>
public class PlayingPauseSound : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingPref pref = BoxingPref.GetInstance();
		pref.soundOn = !pref.soundOn;
		goPool.FindComponent<UIBoxingToggle>("SoundToggle").SetState(pref.soundOn);
		OnExecuteEnd(commander, obj);
	}
}
