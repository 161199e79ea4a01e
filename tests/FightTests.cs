/*
 * Plays fights in the BoxingPlaying level through the test host and checks rounds, scoring, the
 * pause menu, the clinch, knockouts and what a result pays and unlocks. Fight stores scene params
 * for the opponent and the round count and length, loads the level and waits one second, so the
 * first round is running. Tests then advance game time with waits, post game events for
 * knockdowns, clinches and failed recoveries, and tap the result buttons. Outcomes are read from
 * BoxingGameInfo, RoundManager, the scoreboard labels and the database.
 */
using System;
using Jalrinor.Boxing.Model;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class FightTests : GameTest
{
	// Quick play, past the tutorial: the player's Rookie against Big Sam (locked, 90 coins).
	void Fight(int rounds = 2, float roundTime = 60)
	{
		Start();
		BoxingPref.GetInstance().tutorialPlaying = true;
		BoxingPlayingSceneParam param = new BoxingPlayingSceneParam();
		param.player1Info = BoxingSqlite.GetInstance().GetPlayerInfo();
		param.player2Info = new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer("B04"));
		param.scene = BoxingSqlite.GetInstance().GetScene("S01");
		param.roundCount = rounds;
		param.roundTime = roundTime;
		SceneManager.GetInstance().SetSceneParams("BoxingPlaying", param);
		Application.LoadLevel("BoxingPlaying");
		Run("wait 1");
	}

	/// <summary>
	/// Read on each use rather than kept, so they follow whatever level is loaded at the time.
	/// </summary>
	static BoxingGameInfo Info { get { return BoxingGameInfo.GetInstance(); } }
	static Timer Clock { get { return Find<Timer>("_TimerGame"); } }
	static string Text(string label) { return Find<UILabel>(label).text; }

	[Fact]
	public void QuickPlayStartsRoundOneWithTheParamsBoxers()
	{
		// After the one-second wait player 1 is the aggressor and Big Sam the defender, still at
		// player 2's waiting position; the round 1 panel is up and the clock label shows 1:00.
		Fight();
		Assert.Equal("Playing", Game.Screen());
		Assert.Equal("Rookie", Info.player1BoxerController.BoxerInfo.Name);
		Assert.Equal("Big Sam", Info.player2BoxerController.BoxerInfo.Name);
		Assert.Equal(GameManager.player2WaitingPosition, Info.player2BoxerController.transform.position);
		Assert.Same(Info.player1BoxerController, Info.aggressor);
		Assert.Same(Info.player2BoxerController, Info.defender);
		Assert.True(Clock.isRunning);
		Assert.True(Shown("fightpanel"));
		Assert.Equal("ROUND 1", Text("fight_round"));
		Assert.Equal("Big Sam", Text("fight_player2"));
		Assert.Equal("1:00", Text("clock"));
	}

	[Fact]
	public void TutorialFightsARandomOpponentAndItsEndEndsTheTutorial()
	{
		Start();
		// Without the tutorial pref and with no scene params set, the level plays the tutorial
		// fight against a boxer other than B01.
		Application.LoadLevel("BoxingPlaying");
		Run("wait 1");
		Assert.Equal("PlayingTutorial", Game.Screen());
		Assert.Equal("Rookie", Info.player1BoxerController.BoxerInfo.Name);
		Assert.NotEqual("B01", Info.player2BoxerController.BoxerInfo.boxer.UID);
		Assert.True(Clock.isRunning);
		// In the tutorial the pause button opens no pause panel; after 60 s the scoreboard shows
		// and the playing tutorial is marked done.
		Run("tap pause_playing");
		Assert.False(Shown("pausedpanel"));
		Run("wait 60");
		Assert.True(Shown("scoreboardpanel"));
		Assert.True(BoxingPref.GetInstance().tutorialPlaying);
	}

	[Fact]
	public void RoundsRestBetweenAndTheCardsDecide()
	{
		Fight(3, 3);
		// Three rounds of 3 s each: after the first 3 s, round 1 ends in the rest state with brand
		// 02 on the round card and rest_continue not yet enabled.
		Run("wait 3");
		RoundRestState rest = Find<RoundRestState>("RoundRestState");
		Assert.True(rest.active);
		Assert.Equal(GameState.Rest, Info.gameState);
		Assert.False(Shown("fightpanel"));
		Assert.True(Shown("roundstatspanel"));
		Assert.Equal("ROUND 1", Text("rs_round"));
		Assert.Equal("Brand_02", Find<MeshRenderer>("roundbrand_01").material.mainTexture.name);
		Assert.False(Find<UILabel>("rest_continue").enabled);
		// No pause in the rest, and no tap before 4 s.
		Run("back", "screentap");
		Assert.False(Shown("pausedpanel"));
		Assert.True(rest.active);
		// Waiting 8 s ends the rest on its own and starts round 2 with the clock running.
		Run("wait 8");
		Assert.False(rest.active);
		Assert.False(Shown("roundstatspanel"));
		Assert.Equal("ROUND 2", Text("fight_round"));
		Assert.True(Clock.isRunning);
		// Round 2: player 1 lands more and knocks player 2 down once.
		RoundManager.GetInstance().Current().hits[0] = 3;
		GameEvent.Post(GameEvent.GameEventType.KnockDown, 1);
		// The round 2 rest shows brand 03; 3 s later rest_continue is enabled, and a tap starts
		// round 3 at once.
		Run("wait 3");
		Assert.Equal("Brand_03", Find<MeshRenderer>("roundbrand_01").material.mainTexture.name);
		Run("wait 3");
		Assert.True(Find<UILabel>("rest_continue").enabled);
		Run("screentap");
		Assert.Equal("ROUND 3", Text("fight_round"));
		Assert.False(Shown("rest_continue"));
		// Coins are read before round 3 ends, so the win payment can be measured on its own.
		int coins = BoxingSqlite.GetInstance().GetCoins();
		Run("wait 3");
		Assert.True(Shown("scoreboardpanel"));
		UIHandlerScoreboard board = Find<UIHandlerScoreboard>("_UI");
		// Referee 3 scores round 2 at 10 to 8 and gives player 2 10 for round 3, and the first
		// total for player 2 is 28; index 3 reads 0 in this three-round fight.
		Assert.Equal("10", board.referee3Player1Score[1].text);
		Assert.Equal("8", board.referee3Player2Score[1].text);
		Assert.Equal("10", board.referee3Player2Score[2].text);
		Assert.Equal("0", board.referee3Player2Score[3].text);
		Assert.Equal("28", board.refereePlayer2Total[0].text);
		Assert.Equal("Referee 2", board.refereeNames[1].text);
		Assert.Equal("WINNER", Text("windecision"));
		Assert.Equal("Rookie", Text("winnername"));
		// The decision win pays Big Sam's 90 coins.
		Assert.Equal(coins + 90, BoxingSqlite.GetInstance().GetCoins());
	}

	[Fact]
	public void AnEvenFightIsADrawPayingHalf()
	{
		// One 2-s round with nothing posted ends even: a draw by decision, shown under the lose
		// title and paying 45 coins, half of 90.
		Fight(1, 2);
		int coins = BoxingSqlite.GetInstance().GetCoins();
		Run("wait 2");
		Assert.Equal("DRAW", Text("windecision"));
		Assert.True(Shown("youlose_title"));
		Assert.Equal("45", Text("rewardcoins"));
		Assert.Equal(coins + 45, BoxingSqlite.GetInstance().GetCoins());
		Assert.Equal(RoundStats.Result.DECISION, RoundManager.GetInstance().finalResult);
	}

	[Fact]
	public void ClinchHoldsBothAndTheReleasePushesTheLoserBack()
	{
		Fight();
		BoxerController p1 = Info.player1BoxerController, p2 = Info.player2BoxerController;
		// A clinch start disables both boxers and their movement; after 1 s player 1 stands at z
		// 1.652, turned to 180 degrees, playing the hold while player 2 plays the pinioned clip.
		BoxerClinch.ClinchEvent.Post(p1, p2, BoxerClinch.ClinchEventType.Start);
		Assert.False(p1.IsEnable || p2.IsEnable || p1.GetComponent<BoxerMovement>().isEnable || p2.GetComponent<BoxerMovement>().isEnable);
		Run("wait 1");
		Assert.Equal(1.652f, p1.transform.position.z, 3);
		Assert.Equal(180f, p1.transform.eulerAngles.y, 3);
		Assert.True(p1.animation.IsPlaying("clinch_hold") && p2.animation.IsPlaying("clinch_pinioned"));
		// ClinchSuccess leaves player 1 at 110 health and pushes player 2 back to z 0.424 over a
		// second; half a second later both are enabled again.
		GameEvent.Post(GameEvent.GameEventType.ClinchSuccess);
		Assert.Equal(110f, p1.BoxerInfo.CurrentHealth, 3);
		Assert.True(p2.animation.IsPlaying("clinch_pushedback"));
		Run("wait 1");
		Assert.Equal(0.424f, p2.transform.position.z, 3);
		Run("wait 0.5");
		Assert.True(p1.IsEnable && p2.IsEnable && p2.GetComponent<BoxerMovement>().isEnable);
	}

	[Fact]
	public void PauseStopsTheClockAndContinueRunsIt()
	{
		Fight();
		// The pause button sets the time scale to 0, so 2 s of waiting leave the clock where it
		// was; back resumes it, and the clock runs down again.
		Run("tap pause_playing");
		Assert.True(Shown("pausedpanel"));
		Assert.False(Shown("fightpanel"));
		Assert.Equal(0f, Time.timeScale);
		float left = Clock.time;
		Run("wait 2");
		Assert.Equal(left, Clock.time);
		Run("back");
		Assert.False(Shown("pausedpanel"));
		Assert.True(Shown("fightpanel"));
		Assert.True(Clock.time < left);
		// A native pause also opens the panel and stops the clock; bg102playing turns sound off
		// and shows toggle_off, and continue restores the clock and a time scale of 1.
		Run("native pause");
		Assert.True(Shown("pausedpanel"));
		Assert.False(Clock.isRunning);
		Run("tap bg102playing");
		Assert.False(BoxingPref.GetInstance().soundOn);
		Assert.Equal("toggle_off", Find<UISprite>("SoundToggle").spriteName);
		Run("tap btn_continue_playing");
		Assert.False(Shown("pausedpanel"));
		Assert.True(Clock.isRunning);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PausedFightRestartsOrGoesHome()
	{
		Fight();
		// After 5 s, restart reloads the level with a new running clock above 58.5 s; home from
		// the pause panel loads the main menu with the time scale back at 1.
		Run("wait 5", "tap pause_playing", "tap btn_restart_playing");
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		Assert.True(Clock.isRunning && Clock.time > 58.5f);
		Run("tap pause_playing", "tap btn_home_playing");
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void KnockoutWinPaysUnlocksTheOpponentAndGoesOnToFinalStats()
	{
		Fight();
		int coins = BoxingSqlite.GetInstance().GetCoins();
		// After 10 s of fighting, player 2 (index 1) failing to recover gives player 1 a knockout
		// win.
		Run("wait 10");
		GameEvent.Post(GameEvent.GameEventType.RecoverFailed, 1);
		Run("wait 1");
		Assert.True(Shown("scoreboardpanel"));
		Assert.False(Shown("fightpanel"));
		Assert.Equal("WINNER BY KO", Text("windecision"));
		Assert.Equal("Rookie", Text("winnername"));
		Assert.True(Shown("youwin_title"));
		// The win pays Big Sam's 90 coins, unlocks B04 and logs the win event; btn100 then goes to
		// the final stats, passing the round referees and the opponent in the select-boxer params.
		Assert.Equal(coins + 90, BoxingSqlite.GetInstance().GetCoins());
		Assert.False(BoxingSqlite.GetInstance().GetBoxer("B04").Locked);
		Assert.True(Logged("Flurry All_Fight_Win QuickPlay B04 WinKO"));
		Run("tap btn100");
		Assert.Equal("SelectBoxerFinalStats", Game.Screen());
		BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
		Assert.Same(RoundManager.GetInstance().Referees, param.referees);
		Assert.Equal("Big Sam", param.player2Info.Name);
	}

	[Fact]
	public void KnockoutLossNamesTheOpponentAndKeepsItLocked()
	{
		Fight();
		// Player 1 (index 0) failing to recover hands Big Sam the knockout, and B04 stays locked.
		GameEvent.Post(GameEvent.GameEventType.RecoverFailed, 0);
		Run("wait 1");
		Assert.Equal("WINNER BY KO", Text("windecision"));
		Assert.Equal("Big Sam", Text("winnername"));
		Assert.True(Shown("youlose_title"));
		Assert.Equal(RoundStats.Result.PLAYER2_KO, RoundManager.GetInstance().finalResult);
		Assert.True(BoxingSqlite.GetInstance().GetBoxer("B04").Locked);
	}

	[Fact]
	public void RateOpensAfterExactlyTwoFightsThenGoesOn()
	{
		Fight();
		// With playedCount at 2, btn100 after the next result opens the Rate popup and stays in
		// the level until the popup is closed.
		BoxingPref.GetInstance().playedCount = 2;
		Run("wait 10");
		GameEvent.Post(GameEvent.GameEventType.RecoverFailed, 1);
		Run("tap btn100");
		Assert.Equal("Rate", Game.Popup());
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		Run("tap close_rate");
		Assert.Equal("BoxingSelectBoxer", Application.loadedLevelName);
	}

	[Fact]
	public void ASecondPressWithinTenSecondsDoesNothing()
	{
		Fight();
		Run("wait 10");
		GameEvent.Post(GameEvent.GameEventType.RecoverFailed, 1);
		int loads = 0;
		// Counts select-boxer loads: two btn100 taps in a row, then 2 s, load that level only
		// once.
		Action<string> count = level => { if (level == "BoxingSelectBoxer") loads++; };
		Host.LevelLoaded += count;
		Game.Tap("btn100");
		Game.Tap("btn100");
		Run("wait 2");
		Host.LevelLoaded -= count;
		Assert.Equal(1, loads);
	}

	[Fact]
	public void WinningACareerFinalSavesItUnlocksTheNextAndPaysTheReward()
	{
		Start();
		BoxingPref.GetInstance().tutorialPlaying = true;
		// Records the first career's league fights against opponents 1 to 3, each followed by
		// LoopForPlayer, then the final against NextOpponent, before the final is played in the
		// level.
		CareerManager league = new CareerManager(BoxingSqlite.GetInstance().GetCareers()[0]);
		for (int opponent = 1; opponent <= 3; opponent++) {
			league.Fight(0, opponent, 1, 0, 0);
			league.LoopForPlayer(true);
		}
		league.FightFinals(0, league.NextOpponent(), true, 0, 0);
		league.LoopForPlayer(true);
		BoxingPlayingSceneParam param = new BoxingPlayingSceneParam();
		param.sceneType = SceneType.Career;
		param.career = league.career;
		param.player1Info = BoxingSqlite.GetInstance().GetPlayerInfo();
		// NextOpponent counts from 1, so 1 is taken off to index the boxers.
		param.player2Info = new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer(league.boxers[league.NextOpponent() - 1]));
		param.roundCount = 1;
		param.roundTime = 60;
		SceneManager.GetInstance().SetSceneParams("BoxingPlaying", param);
		Application.LoadLevel("BoxingPlaying");
		Run("wait 10");
		int bucks = BoxingSqlite.GetInstance().GetBucks();
		// A knockout win in the final, then btn100, opens the career loop with the CareerDone
		// popup: 10 bucks paid, the career won with the player ranked 1, the next career
		// available, and S02 and B04 unlocked.
		GameEvent.Post(GameEvent.GameEventType.RecoverFailed, 1);
		Run("tap btn100", "wait 1");
		Assert.Equal("SelectBoxerCareerLoop", Game.Screen());
		Assert.Equal("CareerDone", Game.Popup());
		Assert.Equal(bucks + 10, BoxingSqlite.GetInstance().GetBucks());
		Assert.Equal("Win", BoxingSqlite.GetInstance().GetCareers()[0].State);
		Assert.Equal(1, new CareerManager(BoxingSqlite.GetInstance().GetCareers()[0]).PlayerRank());
		Assert.Equal("Available", BoxingSqlite.GetInstance().GetCareers()[1].State);
		Assert.False(BoxingSqlite.GetInstance().GetScene("S02").Locked);
		Assert.False(BoxingSqlite.GetInstance().GetBoxer("B04").Locked);
	}
}
