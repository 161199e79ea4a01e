using Jalrinor.Scenes;

/// <summary>
/// Starts the same fight again: BoxingPlaying loads anew with the param it has.
/// </summary>
public class PlayingRestart : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		GameTimer.TimeScale(1);
		BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
			if (state == UICommandState.End) {
				SceneManager.GetInstance().LoadLevelAsync(BoxingLoadingScene.NAME, BoxingPlayingScene.NAME, commander);
			}
		});
		OnExecuteEnd(commander, obj);
	}
}
