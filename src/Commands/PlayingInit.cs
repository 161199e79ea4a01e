/// <summary>
/// Starts the fight of the BoxingPlaying param: its boxers into player1 and player2, its rounds and
/// round time into RoundManager, then the show time.
/// </summary>
public class PlayingInit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingPlayingSceneParam param = GameManager.GetInstance().SceneParam;
		Init("player1", param.player1Info);
		Init("player2", param.player2Info);
		RoundManager.GetInstance().Init(param.roundCount, param.roundTime, param.player1Info.Name, param.player2Info.Name);
		GameEvent.Post(GameEvent.GameEventType.ShowTimePlayer2);
		OnExecuteEnd(commander, obj);
	}

	private void Init(string player, BoxerInfo boxerInfo)
	{
		InitializerBoxer initializer = goPool.FindComponent<InitializerBoxer>(player);
		initializer.boxerInfo = boxerInfo;
		initializer.Init();
	}
}
