using UnityEngine;

/// <summary>
/// Shows the pause panel with the music and sound toggles from the prefs, stopping game time and
/// the round clock; hiding it lets both run again.
/// </summary>
public class PlayingPause : BoxingCommand
{
	private bool show;
	private bool anim;

	public PlayingPause(bool show, bool anim)
	{
		this.show = show;
		this.anim = anim;
	}

	public override void Execute(Commander commander, object obj)
	{
		GameTimer.TimeScale(show ? 0 : 1);
		goPool.FindComponent<Timer>("_TimerGame").isRunning = !show;
		if (anim) {
			BoxingUIEpic.RunUICommand("UI_GymPause_Camera", show ? "dialogIn" : "dialogOut");
		}
		goPool.Find("pausedpanel").active = show;
		if (show) {
			goPool.FindComponent<UIBoxingToggle>("MusicToggle").SetState(BoxingPref.GetInstance().musicOn);
			goPool.FindComponent<UIBoxingToggle>("SoundToggle").SetState(BoxingPref.GetInstance().soundOn);
			SoundManager.GetInstance().PlayEffect("fx_menu_popout");
		}
		OnExecuteEnd(commander, obj);
	}
}
