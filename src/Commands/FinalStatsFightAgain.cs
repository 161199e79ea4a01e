/// <summary>
/// The same pair again, in the last fight's ring with its rounds.
/// </summary>
public class FinalStatsFightAgain : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		BoxingSelectBoxerParam select = (BoxingSelectBoxerParam)BoxingSceneParam.Get(BoxingSelectBoxerScene.NAME);
		BoxingPlayingSceneParam param = (BoxingPlayingSceneParam)BoxingSceneParam.Get(BoxingPlayingScene.NAME);
		param.player1Info = select.player1Info;
		param.player2Info = select.player2Info;
		SelectBoxerNext.Fight(param, commander);
		OnExecuteEnd(commander, obj);
	}
}
