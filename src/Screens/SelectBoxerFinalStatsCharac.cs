/*
 * Fills the final stats panel from the select-boxer scene parameter: both names, then one label
 * per referee (fs_referee1, fs_referee2 ...) holding each played round's score pair and the card's
 * totals, as in "Name: 10-9 9-10 = 19-19".
 */
using Jalrinor.Boxing.Model;

public class SelectBoxerFinalStatsCharac : BoxingPanelCharac
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerFinalStats;
	}

	public override string GoName()
	{
		return "UI_FinalStats_Camera";
	}

	public override string PanelName()
	{
		return "finalstatspanel";
	}

	protected override void Fill()
	{
		BoxingSelectBoxerParam param = (BoxingSelectBoxerParam)BoxingSceneParam.Get(BoxingSelectBoxerScene.NAME);
		goPool.FindComponent<UILabel>("fs_player1").text = param.player1Info.Name;
		goPool.FindComponent<UILabel>("fs_player2").text = param.player2Info.Name;
		for (int i = 0; i < param.referees.Count; i++) {
			Referee referee = param.referees[i];
			string card = referee.GetName() + ":";
			// Only rounds that have stats are listed, while GetTotal sums all ROUND_COUNT slots,
			// where rounds never scored still hold 0.
			for (int round = 0; round < param.roundStats.Count; round++) {
				card += " " + referee.GetScore(0, round) + "-" + referee.GetScore(1, round);
			}
			goPool.FindComponent<UILabel>("fs_referee" + (i + 1)).text = card + " = " + referee.GetTotal(0) + "-" + referee.GetTotal(1);
		}
	}
}
