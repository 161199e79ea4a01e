/// <summary>
/// Shows the fight panel, filled with the boxers' names and the round, or hides it.
/// </summary>
public class PlayingFight : BoxingCommand
{
	private bool show;
	private bool anim;

	public PlayingFight(bool show, bool anim)
	{
		this.show = show;
		this.anim = anim;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (show) {
			BoxingGameInfo gameInfo = BoxingGameInfo.GetInstance();
			goPool.FindComponent<UILabel>("fight_player1").text = gameInfo.player1BoxerController.BoxerInfo.Name;
			goPool.FindComponent<UILabel>("fight_player2").text = gameInfo.player2BoxerController.BoxerInfo.Name;
			goPool.FindComponent<UILabel>("fight_round").text = "ROUND " + (RoundManager.GetInstance().CurrentRound + 1);
		}
		if (anim) {
			BoxingUIEpic.RunUICommand("fightpanel", show ? "pl_fightIn" : "pl_fightOut");
		}
		goPool.Find("fightpanel").active = show;
		OnExecuteEnd(commander, obj);
	}
}
