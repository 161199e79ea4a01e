/*
 * Builds the scoreboard on _UI's UIHandlerScoreboard: the result labels, and for each referee a
 * name, both boxers' names, their totals and one score label a round for each boxer. It also adds
 * the Rate popup's buttons. The scoreboard and its two titles start hidden.
 */
using System.Collections.Generic;

public static partial class SceneTable
{
	// The scoreboard: result, reward, and each referee's name, boxers, totals and round scores; the Rate
	// popup it may open.
	static void BoxingPlaying_Scoreboard()
	{
		Add<UIHandlerScoreboard>("_UI", board =>
		{
			board.winDecision = Add<UILabel>("scoreboardpanel/windecision");
			board.winnerName = Add<UILabel>("scoreboardpanel/winnername");
			board.rewardCoins = Add<UILabel>("scoreboardpanel/rewardcoins");
			board.refereeNames = new List<UILabel>();
			board.refereePlayer1Names = new List<UILabel>();
			board.refereePlayer2Names = new List<UILabel>();
			board.refereePlayer1Total = new List<UILabel>();
			board.refereePlayer2Total = new List<UILabel>();
			// There are six lists, one per referee and boxer, at index r*2+p. For example, referee
			// 2's second boxer is r=1, p=1, index 3, with labels referee2/p2_round1 onward.
			List<UILabel>[] scores = new List<UILabel>[6];
			for (int r = 0; r < 3; r++)
			{
				string referee = "scoreboardpanel/referee" + (r + 1) + "/";
				// The lists grow in referee order, so index r in each list is referee r+1.
				board.refereeNames.Add(Add<UILabel>(referee + "name"));
				board.refereePlayer1Names.Add(Add<UILabel>(referee + "name1"));
				board.refereePlayer2Names.Add(Add<UILabel>(referee + "name2"));
				board.refereePlayer1Total.Add(Add<UILabel>(referee + "total1"));
				board.refereePlayer2Total.Add(Add<UILabel>(referee + "total2"));
				for (int p = 0; p < 2; p++)
				{
					scores[r * 2 + p] = new List<UILabel>();
					// Each list gets one label a round, so its length is Referee.ROUND_COUNT.
					for (int round = 1; round <= Jalrinor.Boxing.Model.Referee.ROUND_COUNT; round++)
						scores[r * 2 + p].Add(Add<UILabel>(referee + "p" + (p + 1) + "_round" + round));
				}
			}
			board.referee1Player1Score = scores[0];
			board.referee1Player2Score = scores[1];
			board.referee2Player1Score = scores[2];
			board.referee2Player2Score = scores[3];
			board.referee3Player1Score = scores[4];
			board.referee3Player2Score = scores[5];
		});
		Obj("scoreboardpanel/btn100");
		Obj("scoreboardpanel/youwin_title").active = false;
		Obj("scoreboardpanel/youlose_title").active = false;
		Obj("scoreboardpanel").active = false;
		Obj("ratepanel/btn_rate");
		Obj("ratepanel/close_rate");
	}
}
