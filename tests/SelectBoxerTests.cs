/*
 * Covers the selection screens reached through scene params: quick play ring and rounds, boxer
 * locks and energy, the career map and loop, final stats rematches, and CareerManager league
 * scoring. Param stores a BoxingSelectBoxerParam under "BoxingSelectBoxer" before Open loads that
 * level. Playing reads back the param left for "BoxingPlaying" once a fight starts. League plays
 * the Amateur Cup league through CareerManager without any scenes, and several tests reuse it.
 */
using System.Collections.Generic;
using Jalrinor.Boxing.Model;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class SelectBoxerTests : GameTest
{
	static string Text(string name)
	{
		return Find<UILabel>(name).text;
	}

	static BoxingPlayingSceneParam Playing()
	{
		return (BoxingPlayingSceneParam)SceneManager.GetInstance().GetSceneParams("BoxingPlaying");
	}

	static Career Amateur()
	{
		// The Amateur Cup is the first career returned by the database.
		return BoxingSqlite.GetInstance().GetCareers()[0];
	}

	// The param the scoreboard leaves for BoxingSelectBoxer.
	static BoxingSelectBoxerParam Param(SceneType type, Career career)
	{
		BoxingSelectBoxerParam param = new BoxingSelectBoxerParam();
		param.sceneType = type;
		param.career = career;
		SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", param);
		return param;
	}

	void Open()
	{
		Host.LoadLevel("BoxingSelectBoxer");
		Run("wait 1");
	}

	// The league of Amateur Cup played through: a KO win over Iron Jack, a draw with Tiger Lee and a
	// KO loss to Big Sam, who beats the others as the stronger.
	static CareerManager League(Career career)
	{
		CareerManager league = new CareerManager(career);
		league.Fight(0, 1, 1, 1, 0);
		// Each fight is followed by LoopForPlayer with whether the player won.
		league.LoopForPlayer(true);
		league.Fight(0, 2, 3, 0, 0);
		league.LoopForPlayer(false);
		// The third opponent is found by NextOpponentIndex from the info of boxer "B04".
		league.Fight(0, league.NextOpponentIndex(new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer("B04"))), 2, 0, 1);
		league.LoopForPlayer(false);
		return league;
	}

	[Fact]
	public void QuickPlayPicksTheRingAndRounds()
	{
		Start();
		Run("tap btn_mm_quickplay");
		Assert.Equal("SelectScene", Game.Screen());
		Assert.Equal("Street Gym", Text("scene_name"));
		Assert.False(Shown("scene_lock"));
		Run("tap inv_arrows03r");
		Assert.Equal("World Dome", Text("scene_name"));
		Assert.True(Shown("scene_lock"));
		Run("tap btn_ss_next");
		Assert.Equal("SceneLocked", Game.Popup());
		Assert.Equal("Win Continental Belt to unlock World Dome", Text("scenelocked_txt"));
		Run("tap close_scenelocked");
		Assert.False(Shown("scenelockedpanel"));
		// Returns to the unlocked ring and changes the rounds to 12 at 2:00, which opens the boxer
		// selection.
		Run("tap arrows01r", "tap inv_arrows12", "tap arrows13", "tap btn_ss_next");
		Assert.Equal("12", Text("round_count"));
		Assert.Equal("2:00", Text("round_time"));
		Assert.Equal("SelectBoxerQuickPlay", Game.Screen());
		Assert.False(Shown("selectscenepanel"));
		Run("tap btn11selectboxer");
		Assert.Equal("SelectScene", Game.Screen());
		// Back from the ring selection leaves the scene for the main menu.
		Run("back");
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void FightStartsWithTheUnlockedPairWhenEnergyIsLeft()
	{
		Start();
		BoxingPref.GetInstance().tutorialPlaying = true;
		Run("tap btn_mm_quickplay", "tap arrows11", "tap btn_ss_next");
		Assert.Equal("Rookie", Text("name01"));
		Assert.Equal("Iron Jack", Text("name02"));
		Run("tap arrows05", "tap arrows05");
		Assert.Equal("Big Sam", Text("name02"));
		Assert.True(Shown("lock02"));
		Run("tap lock02");
		Assert.Equal("Beat Big Sam in Amateur Cup to unlock", Text("boxerlocked_txt"));
		Run("tap close_boxerlocked", "tap arrows05", "tap arrows05", "tap lock02");
		Assert.Equal("Win National Title to unlock The Hammer", Text("boxerlocked_txt"));
		Run("tap close_boxerlocked", "tap fight01");
		Assert.Equal("BoxerLocked", Game.Popup());
		// Tapping Fight on a locked boxer opens the lock popup and keeps energy at 5.
		Assert.Equal(5, BoxingPref.GetInstance().energyCurrent);
		Run("tap close_boxerlocked", "tap inv_arrows07", "tap inv_arrows07", "tap inv_arrows07");
		// With no energy, Fight opens the Energy popup. With 1 energy the fight starts and uses it
		// up.
		BoxingPref.GetInstance().energyCurrent = 0;
		Run("tap fight01");
		Assert.Equal("Energy", Game.Popup());
		BoxingPref.GetInstance().energyCurrent = 1;
		Run("tap close_energy", "tap fight01");
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		Assert.Equal(0, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal(SceneType.QuickPlay, Playing().sceneType);
		// The defaults carried to BoxingPlaying are B01 against B03 in S01, with 6 rounds of 60
		// seconds.
		Assert.Equal("B01", Playing().player1Info.boxer.UID);
		Assert.Equal("B03", Playing().player2Info.boxer.UID);
		Assert.Equal("S01", Playing().scene.UID);
		Assert.Equal(6, Playing().roundCount);
		Assert.Equal(60f, Playing().roundTime);
	}

	[Fact]
	public void CareerMapOpensTheNextCareerFightAndLocksTheOthers()
	{
		Start();
		Run("tap btn_mm_career");
		Assert.Equal("CareerMap", Game.Screen());
		Assert.Equal("Available", Text("career_state"));
		Run("tap arrows01_career");
		Assert.Equal("City League", Text("career_name"));
		Assert.True(Shown("career_lock"));
		Run("tap career_next");
		Assert.Equal("Win Amateur Cup to unlock City League", Text("careerlocked_txt"));
		Run("tap close_careerlocked", "tap inv_arrows04_career", "tap career_next");
		Assert.Equal("SelectBoxerCareer", Game.Screen());
		Assert.Equal("Iron Jack", Text("name02"));
		Run("tap arrows05");
		// In a career the opponent is fixed, so the arrow does not change it.
		Assert.Equal("Iron Jack", Text("name02"));
		Run("tap btn11selectboxer", "wait 1");
		Assert.Equal("CareerMap", Game.Screen());
	}

	[Fact]
	public void CareerLoopShowsTheStandingsAndFightsTheLockedNextOpponent()
	{
		Start();
		BoxingPref.GetInstance().tutorialPlaying = true;
		CareerManager league = new CareerManager(Amateur());
		// One KO win before the loop screen gives rank 1 and "Rookie 3 pts 1 KO".
		league.Fight(0, 1, 1, 1, 0);
		league.LoopForPlayer(true);
		Param(SceneType.CareerLoop, league.career);
		Open();
		Assert.Equal("Rank 1", Text("loop_rank"));
		Assert.Equal("Next: Tiger Lee", Text("loop_next"));
		Run("tap showRank");
		Assert.Equal("1. Rookie  3 pts  1 KO", Text("rank1"));
		Assert.Equal("2. Big Sam  3 pts  0 KO", Text("rank2"));
		Run("tap btn11rank");
		Assert.Equal("SelectBoxerCareerLoop", Game.Screen());
		// The next fight is recorded before Next. Big Sam, locked in quick play, is then offered
		// unlocked.
		league.Fight(0, 2, 1, 0, 0);
		Run("tap btn_rn_next");
		Assert.Equal("Big Sam", Text("name02"));
		Assert.False(Shown("lock02"));
		Run("tap fight01");
		Assert.Equal(SceneType.Career, Playing().sceneType);
		// The same Career object is handed on to the fight, not a copy read back from the
		// database.
		Assert.Same(league.career, Playing().career);
		Assert.Equal("S01", Playing().scene.UID);
	}

	[Fact]
	public void DoneCareerShowsRankAndRewardThenRestartsOrLeaves()
	{
		Start();
		CareerManager league = League(Amateur());
		// Losing the finals ends the career at rank 3 with a +3 reward, and Next is hidden.
		league.FightFinals(0, 2, false, 0, 0);
		league.LoopForPlayer(false);
		Param(SceneType.CareerLoop, league.career);
		Open();
		Assert.Equal("CareerDone", Game.Popup());
		Assert.Equal("Rank 3", Text("careerdone_rank"));
		Assert.Equal("+3", Text("careerdone_reward"));
		Assert.False(Shown("btn_rn_next"));
		Run("tap btn_careerdone");
		Assert.False(Shown("careerdonepanel"));
		// A restart in the league is kept: back on the map, the career starts over.
		CareerManager midway = League(Amateur());
		// The half-played league is saved before the loop screen opens.
		BoxingSqlite.GetInstance().Update(midway);
		Param(SceneType.CareerLoop, midway.career);
		Open();
		Run("tap btn_rn_restart");
		Assert.Equal("Iron Jack", Text("name02"));
		Run("tap btn11selectboxer", "wait 1");
		Assert.Equal("CareerMap", Game.Screen());
		// The restart was saved, so the map starts the career again against Iron Jack.
		Run("tap career_next");
		Assert.Equal("Iron Jack", Text("name02"));
	}

	[Fact]
	public void FinalStatsShowsTheCardsAndFightsTheSamePairAgain()
	{
		Start();
		BoxingPref.GetInstance().tutorialPlaying = true;
		// Final stats need both players, a referee list and round stats. The last BoxingPlaying
		// param is set to S02 with 9 rounds so the rematch reuses them.
		BoxingSelectBoxerParam param = Param(SceneType.FinalStats, null);
		param.player1Info = BoxingSqlite.GetInstance().GetPlayerInfo();
		param.player2Info = new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer("B03"));
		Referee referee = new Referee("Judge", "Rookie", "Tiger Lee");
		param.referees = new List<Referee> { referee };
		param.roundStats = new List<RoundStats> { new RoundStats() };
		BoxingPlayingSceneParam last = (BoxingPlayingSceneParam)BoxingSceneParam.Get("BoxingPlaying");
		last.scene = BoxingSqlite.GetInstance().GetScene("S02");
		last.roundCount = 9;
		SceneManager.GetInstance().SetSceneParams("BoxingPlaying", last);
		Open();
		Assert.Equal("Tiger Lee", Text("fs_player2"));
		// The referee line is built from the referee's own score and total methods, as "name: a-b
		// = x-y".
		Assert.Equal(referee.GetName() + ": " + referee.GetScore(0, 0) + "-" + referee.GetScore(1, 0) + " = "
			+ referee.GetTotal(0) + "-" + referee.GetTotal(1), Text("fs_referee1"));
		Run("tap btn_newmatch");
		Assert.Equal("SelectBoxerQuickPlay", Game.Screen());
		Run("back");
		BoxingPref.GetInstance().energyCurrent = 0;
		// fight02 starts a rematch against B03 in S02 with 9 rounds, and it also needs energy.
		Run("tap fight02");
		Assert.Equal("Energy", Game.Popup());
		BoxingPref.GetInstance().energyCurrent = 1;
		Run("tap close_energy", "tap fight02");
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		Assert.Equal("B03", Playing().player2Info.boxer.UID);
		Assert.Equal("S02", Playing().scene.UID);
		Assert.Equal(9, Playing().roundCount);
	}

	[Fact]
	public void FinalStatsBackGoesToTheMainMenu()
	{
		Start();
		BoxingSelectBoxerParam param = Param(SceneType.FinalStats, null);
		param.player1Info = param.player2Info = BoxingSqlite.GetInstance().GetPlayerInfo();
		param.referees = new List<Referee>();
		Open();
		Run("tap btn11finalstats");
		// With no career, back from final stats goes to the main menu.
		Assert.Equal("MainMenu", Game.Screen());
	}

	[Fact]
	public void LeagueRanksByPointsThenKosAndTheStrongerWinsTheOtherFights()
	{
		Start();
		CareerManager league = League(Amateur());
		Assert.True(league.IsMatchDone());
		Assert.False(league.IsFinalDone());
		// With points {4, 0, 4, 9}, index 3 leads. Indices 0 and 2 tie on 4 and are ordered 0
		// before 2, and 1 is last, giving player rank 2.
		Assert.Equal(new[] { 4, 0, 4, 9 }, league.points);
		Assert.Equal(new List<int> { 3, 0, 2, 1 }, league.Standings());
		Assert.Equal(2, league.PlayerRank());
		Assert.Equal(2, league.NextOpponent());
		BoxingSqlite.GetInstance().Update(league);
		// Update saves the league, so a new CareerManager reads the same standings.
		Assert.Equal(new List<int> { 3, 0, 2, 1 }, new CareerManager(Amateur()).Standings());
		// Reset returns to the first opponent and rank 1.
		league.Reset();
		Assert.Equal(1, league.NextOpponent());
		Assert.Equal(1, league.PlayerRank());
	}

	[Fact]
	public void FinalsEndWithTheFinalOrTheFirstLoss()
	{
		Start();
		CareerManager won = League(Amateur());
		// Winning the semifinal against 2 leads to the final against 3. Winning that ends the
		// career at rank 1 with a reward of 10.
		won.FightFinals(0, 2, true, 1, 0);
		won.LoopForPlayer(true);
		Assert.Equal(3, won.NextOpponent());
		Assert.False(won.IsAllDone());
		won.FightFinals(0, 3, true, 0, 0);
		won.LoopForPlayer(true);
		Assert.True(won.IsAllDone());
		Assert.Equal(1, won.PlayerRank());
		Assert.Equal(10, UIRankListAdapter.GetCareerReward(won));

		CareerManager lost = League(Amateur());
		// A first loss in the finals ends the career, with ranking {3, 2, 0, 1} and a reward of 3.
		lost.FightFinals(0, 2, false, 0, 1);
		lost.LoopForPlayer(false);
		Assert.True(lost.IsAllDone());
		Assert.Equal(new List<int> { 3, 2, 0, 1 }, lost.Ranking());
		Assert.Equal(3, UIRankListAdapter.GetCareerReward(lost));
	}
}
