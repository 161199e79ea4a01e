using System.Collections;
using Jalrinor.Scenes;

/// <summary>
/// The tutorial fight: AIGameManager loads the player's boxer and a random opponent; once both are
/// in, they become a one-round quick play in the BoxingPlaying param, which PlayingInit starts.
/// </summary>
public class PlayingTutorialInit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("AIGameManager").active = true;
		GameManager.GetInstance().StartCoroutine(WaitForBoxers(commander, obj));
	}

	private IEnumerator WaitForBoxers(Commander commander, object obj)
	{
		BoxingGameInfo gameInfo = BoxingGameInfo.GetInstance();
		while (gameInfo.player1BoxerController.BoxerInfo == null || gameInfo.player2BoxerController.BoxerInfo == null) {
			yield return null;
		}
		BoxingPlayingSceneParam param = new BoxingPlayingSceneParam();
		param.player1Info = gameInfo.player1BoxerController.BoxerInfo;
		param.player2Info = gameInfo.player2BoxerController.BoxerInfo;
		param.roundCount = GlobalHelper.TutorialRoundCount;
		param.roundTime = GlobalHelper.TutorialRoundTime;
		SceneManager.GetInstance().SetSceneParams(BoxingPlayingScene.NAME, param);
		commander.Execute(new PlayingInit());
		OnExecuteEnd(commander, obj);
	}
}
