/*
 * Shows the end-of-fight scoreboard and moves the game on from it. A GameOverResult event fills
 * the per-referee and per-round score labels, then decides win, loss or draw from a knockout or
 * from the summed referee totals. It also pays out coins and logs the outcome to analytics. The
 * continue and rate buttons call Next, which either sends a quick fight to the final-stats screen
 * or records a career fight, unlocks later career content and reloads the boxer-select scene. The
 * result field written by GameOver is read later by CareerNext and CheckCareer, so the game-over
 * event must arrive before the player continues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Boxing.Model;
using Jalrinor.Boxing.Utils.Res;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.UI;

/// <summary>
/// Scoreboard UI handler; the label fields are assigned in the scene and are written only by
/// GameOver and SetScore.
/// </summary>
public class UIHandlerScoreboard : UIHandler {
    public UILabel winDecision;
    public UILabel winnerName;
    public UILabel rewardCoins;

    /// <summary>
    /// Indexed by referee position in RoundManager.Referees, so each list needs at least as many
    /// labels as there are referees.
    /// </summary>
    public List<UILabel> refereeNames;
    public List<UILabel> refereePlayer1Names;
    public List<UILabel> refereePlayer2Names;
    public List<UILabel> refereePlayer1Total;
    public List<UILabel> refereePlayer2Total;

    /// <summary>
    /// One list per referee and boxer, indexed by round; GetScoreLabel picks the list and each
    /// needs Referee.ROUND_COUNT entries.
    /// </summary>
    public List<UILabel> referee1Player1Score;
    public List<UILabel> referee1Player2Score;
    public List<UILabel> referee2Player1Score;
    public List<UILabel> referee2Player2Score;
    public List<UILabel> referee3Player1Score;
    public List<UILabel> referee3Player2Score;

    /// <summary>
    /// Coins awarded for the last fight, computed in GameOver and also read by FlurryOver for its
    /// coin log.
    /// </summary>
    int rewardCount = 0;

    protected override void Awake() {
        base.Awake();
        // Subscribing here and unsubscribing in OnDestroy ties the event handler to this object's
        // lifetime.
        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);

        Commander.GetInstance().Execute(new RateShow(false));
    }

    private void OnDestroy() {
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    // Handle actions in function.
    protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
        // Dispatch is by the event's object name; uiAction and actionValue are not consulted.
        bool handled = false;

        string name = uiEvent.name;
        switch (name) {
            case "btn100":
                // On the first continue after exactly two played fights, shows the Rate assist
                // instead of advancing; setting tutorialRate makes this happen once, and the
                // assist's own buttons then call Next.
                if (!BoxingPref.GetInstance().tutorialRate && BoxingPref.GetInstance().playedCount == 2) {
                    BoxingPref.GetInstance().tutorialRate = true;
                    BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.Rate);
                } else {
                    Next();
                }
                handled = true;
                break;
            case "btn_rate":
                BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Rate);
                Commander.GetInstance().Execute(new Rate());
                Next();
                handled = true;
                break;
            case "close_rate":
                BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Rate);
                Next();
                handled = true;
                break;
        }

        // Names not listed here return false.
        return handled;
    }

    /// <summary>
    /// Starts at zero, so the first Next only passes once Time.time is at least 10 seconds.
    /// </summary>
    private float lastNextTime = 0;

    private void Next() {
        // Throttles scene changes to one per ten seconds; e.g. a press at 12.3 passes and stores
        // 12.3, a second press at 15.0 gives 2.7 and is ignored.
        if (Time.time - lastNextTime >= 10) {
            lastNextTime = Time.time;
            BoxingPlayingSceneParam playingSceneParam = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;

            // Any other sceneType, including CareerLoop, makes no scene change here.
            switch (playingSceneParam.sceneType) {
                case SceneType.QuickPlay:
                    FinalStats();
                    break;
                case SceneType.Career:
                    CareerNext();
                    break;
            }
        }

        // Runs even when the throttle skips the scene change.
        Platform.HideFeatureview();
    }

    /// <summary>
    /// Hands the fight's boxers, RoundManager's final stats and referees to the boxer-select scene
    /// with sceneType FinalStats, then loads it.
    /// </summary>
    private void FinalStats() {
        SceneManager sceneManager = SceneManager.GetInstance();

        BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) => {
            BoxingPlayingSceneParam playingSceneParam = sceneParam as BoxingPlayingSceneParam;

            // Fetched inside the playing-param callback so both parameter objects are available
            // together.
            BoxingSceneParam.Get("BoxingSelectBoxer", (SceneParam param) => {
                BoxingSelectBoxerParam boxingSelectBoxerParam = param as BoxingSelectBoxerParam;
                boxingSelectBoxerParam.player1Info = playingSceneParam.player1Info;
                boxingSelectBoxerParam.player2Info = playingSceneParam.player2Info;
                RoundManager roundManager = RoundManager.GetInstance();
                boxingSelectBoxerParam.sceneType = SceneType.FinalStats;
                boxingSelectBoxerParam.roundStats = roundManager.FinalStats;
                boxingSelectBoxerParam.referees = roundManager.Referees;

                sceneManager.SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);

                // The load through BoxingLoading starts only when the black fade reports its End
                // state.
                BoxingUIEpic.RunUICommand("black", "blackIn",  (UICommandState state) => {
                    switch (state) {
                        case UICommandState.End:
                            sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", this);
                            break;
                    }
                });
            });
        });
    }


    /// <summary>
    /// Records the finished fight in the career, saves it, checks for career completion, then
    /// reloads the boxer-select scene in CareerLoop mode; exceptions are logged and no scene change
    /// follows.
    /// </summary>
    private void CareerNext() {
        try {
            SceneManager sceneManager = SceneManager.GetInstance();

            BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) => {
                BoxingPlayingSceneParam playingSceneParam = sceneParam as BoxingPlayingSceneParam;

                BoxingSceneParam.Get("BoxingSelectBoxer", (SceneParam param) => {
                    BoxingSelectBoxerParam boxingSelectBoxerParam = param as BoxingSelectBoxerParam;
                    boxingSelectBoxerParam.career = playingSceneParam.career;
                    boxingSelectBoxerParam.sceneType = SceneType.CareerLoop;

                    CareerManager career = new CareerManager(playingSceneParam.career);
                    int playerIndex = career.PlayerIndex();
                    int opponentIndex = career.NextOpponentIndex(playingSceneParam.player2Info);

                    // KO flags are 1 or 0 from RoundManager's final result; a decision win or loss
                    // gives 0 for both.
                    int playerKo = (RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER1_KO) ? 1 : 0;
                    int opponentKo = (RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER2_KO) ? 1 : 0;

                    // Before the match stage is done the fight counts as a regular bout with the
                    // raw result code; after that and until finals are done it counts as a finals
                    // bout with a win flag (result 1); once both are done neither is recorded.
                    if (!career.IsMatchDone()) {
                        career.Fight(playerIndex, opponentIndex, result, playerKo, opponentKo);
                    } else if(!career.IsFinalDone()) {
                        career.FightFinals(playerIndex, opponentIndex, result == 1 ? true : false, playerKo, opponentKo);
                    }

                    career.LoopForPlayer(result == 1 ? true : false);

                    // Saved before CheckCareer, which may change the career state and save again.
                    BoxingSqlite.GetInstance().Update(career);

                    CheckCareer(career, result);

                    sceneManager.SetSceneParams("BoxingSelectBoxer", boxingSelectBoxerParam);

                    BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) => {
                        switch (state) {
                            case UICommandState.End:
                                sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", this);
                                break;
                        }
                    });
                });
            });
        } catch (Exception e) {
            Dev.Log.E(e);
        }
    }

    /// <summary>
    /// Reads the completion flags after the fight has been recorded, and pays the career reward
    /// whenever the career is fully done.
    /// </summary>
    private void CheckCareer(CareerManager career, int result) {
        bool done = career.IsAllDone();
        bool matchDone = career.IsMatchDone();
        bool finalDone = career.IsFinalDone();
        int playerRank = career.PlayerRank();

        // Only a completed career whose last fight was won is marked Win and unlocks the next
        // career's content.
        if (done && result == 1) {
            career.career.State = CareerManager.CareerState.Win.ToString();
            // Default pick is index 1; career No 5 keeps it, and for No 1 to 4 the case picks list
            // index equal to No and bumps that career's achievement counter.
            Jalrinor.Excel.Json.Career nextCareer = BoxingSqlite.GetInstance().GetCareers()[1];

            switch (career.career.No) {
                case 1:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[1];
                    BoxingAchievement.GetInstance().career1++;
                    break;
                case 2:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[2];
                    BoxingAchievement.GetInstance().career2++;
                    break;
                case 3:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[3];
                    BoxingAchievement.GetInstance().career3++;
                    break;
                case 4:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[4];
                    BoxingAchievement.GetInstance().career4++;
                    break;
                case 5:
                    BoxingAchievement.GetInstance().career5++;
                    break;
            }

            // Only an Unavailable career is made Available; any other state is left as stored.
            if (nextCareer.State.Equals(CareerManager.CareerState.Unavailable.ToString())) {
                nextCareer.State = CareerManager.CareerState.Available.ToString();
                BoxingSqlite.GetInstance().Update(nextCareer);
            }

            BoxingSqlite.GetInstance().Update(career);

            // Unlocks the next career's scene and its first listed boxer through YxThreadHandler;
            // Boxers is comma-separated, so "a,b" unlocks "a", and lookups that return null are
            // skipped.
            YxThreadHandler.GetInstance().Run<object>(() => {
                Jalrinor.Excel.Json.Scene scene = BoxingSqlite.GetInstance().GetScene(nextCareer.Scene);
                if (scene != null) {
                    scene.Locked = false;

                    BoxingSqlite.GetInstance().Update(scene);
                }
                Jalrinor.Excel.Json.Boxer boxer = BoxingSqlite.GetInstance().GetBoxer(nextCareer.Boxers.Split(',')[0]); //the first
                if (boxer != null) {
                    boxer.Locked = false;

                    BoxingSqlite.GetInstance().Update(boxer);
                }
                return null;
            });

        } else if (matchDone && playerRank > 4) {
            BoxingSqlite.GetInstance().Update(career);
        } else if (done) {
            BoxingSqlite.GetInstance().Update(career);
        }

        //reward
        try {
            // The reward depends only on completion, not on winning; a failure here is logged
            // without affecting the career updates above.
            if (done) {
                int reward = UIRankListAdapter.GetCareerReward(career);
                BoxingSqlite.GetInstance().IncreaseBucks(reward);
            }
        } catch (Exception e) {
            Dev.Log.E(e);
        }
    }

    // Kick off when game event.
    void OnGameEvent(GameEvent gameEvent) {
        // Only GameOverResult is handled; other event types are ignored.
        GameEvent.GameEventType type = gameEvent.eventType;
        switch (type) {
            case GameEvent.GameEventType.GameOverResult:
                GameOver(gameEvent.playerIndex);
                break;
        }
    }

    //--------------------------------------------------------------------
    // Methods

    private void GameOver(int playerIndex) {
        // Hides the fight panel and shows the scoreboard before the labels are filled.
        Commander.GetInstance().Execute(new PlayingFight(false, true));
        Commander.GetInstance().Execute(new PlayingScoreBoard(true, true));

        List<Referee> referees = RoundManager.GetInstance().Referees;
        int player1Total = 0;
        int player2Total = 0;
        // GetScoreLabel maps only referee indices 0 to 2, so the per-round labels cover at most
        // three referees.
        for (int refereeIndex = 0; refereeIndex < referees.Count; refereeIndex++) {
            Referee referee = referees[refereeIndex];
            int t1 = referee.GetTotal(0);
            int t2 = referee.GetTotal(1);
            player1Total += t1;
            player2Total += t2;

            refereeNames[refereeIndex].text = referee.GetName();
            refereePlayer1Names[refereeIndex].text = referee.GetPlayerName(0);
            refereePlayer2Names[refereeIndex].text = referee.GetPlayerName(1);
            SetScore(t1, t2, refereePlayer1Total[refereeIndex], refereePlayer2Total[refereeIndex]);

            for (int roundIndex = 0; roundIndex < Referee.ROUND_COUNT; roundIndex++) {
                int score1 = referee.GetScore(0, roundIndex);
                int score2 = referee.GetScore(1, roundIndex);

                UILabel player1Label = GetScoreLabel(refereeIndex, 0, roundIndex);
                UILabel player2Label = GetScoreLabel(refereeIndex, 1, roundIndex);
                SetScore(score1, score2, player1Label, player2Label);
            }
        }

        string resultType = string.Empty;
        // The event's playerIndex names the boxer who was knocked out, and KO checks win over the
        // score totals; e.g. no KO with totals 58 to 56 gives result 1 "WinScore", equal totals
        // give 3 "Draw".
        if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
            result = 1;
            resultType = "WinKO";
        } else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
            result = 2;
            resultType = "LoseKO";
        } else if (player1Total > player2Total) {
            result = 1;
            resultType = "WinScore";
        } else if (player1Total < player2Total) {
            result = 2;
            resultType = "LoseScore";
        } else {
            result = 3;    //Draw
            resultType = "Draw";
        }


        // UI labels are set inside the scene-param callback, while result is already fixed above.
        BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) => {
            BoxingPlayingSceneParam playingSceneParam = sceneParam as BoxingPlayingSceneParam;
            BoxerInfo playingOpponent = playingSceneParam.player2Info;


            switch (result) {
                case 1:
                    winDecision.text = Str.WINNER;
                    winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
                    GameObjectPool.GetInstance().Find("youwin_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youwin_title", "pl_fightIn");

                    // A win unlocks the beaten opponent's boxer and saves it through
                    // YxThreadHandler.
                    YxThreadHandler.GetInstance().Run<object>(()=>{
                        playingOpponent.boxer.Locked = false;

                        BoxingSqlite.GetInstance().Update(playingOpponent.boxer);
       
                        return null;
                    });
                    break;
                case 2:
                    winDecision.text = Str.WINNER;
                    winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
                    GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
                    break;
                case 3:
                    winDecision.text = Str.DRAW;
                    GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
                    break;

            }

            // A knockout replaces the plain WINNER text with WINNER_KO for the same winner.
            if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
                winDecision.text = Str.WINNER_KO;
                winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
            } else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
                winDecision.text = Str.WINNER_KO;
                winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
            }

        });

        Platform.ShowFeatureviewRect(Platform.LAND_TOP_RIGHT);
        Adunion4Unity.Instance.ShowBanner("3");

        // Every reward is based on the opponent's AwardCoins; loss and draw scale it by
        // PrizeCoefLose and truncate, e.g. 100 coins at 0.3 gives 30.
        switch (result) {
            case 1: //Win
                rewardCount = BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins;
                break;
            case 2: //Lose
                rewardCount = (int)(BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
                break;
            case 3: //Draw
                rewardCount = (int)(BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
                break;
        }
        // coefPlayReward is cast to int before multiplying, so a factor of 1.5 acts as 1 and 2
        // turns 30 into 60.
        rewardCount *= (int)BoxingPref.GetInstance().coefPlayReward;
        rewardCoins.text = string.Empty + rewardCount;
        BoxingSqlite.GetInstance().IncreaseCoins(rewardCount);
        BoxingAchievement.GetInstance().freeCoins += rewardCount;

        // Logged after the coins are credited so the logged amount matches what was paid.
        FlurryOver(result, resultType, rewardCount);

        BoxingMem.GetInstance().playTimes++;

        Platform.ShowAds();
    }

    /// <summary>
    /// Reads the scene type from GameManager; Career and CareerLoop go to career logging, every
    /// other type is logged as QuickPlay, and losses and draws are both reported as failed fights.
    /// </summary>
    private void FlurryOver(int result, string resultType, int rewardCounbt) {
        BoxingPlayingSceneParam playingSceneParam = GameManager.GetInstance().SceneParam;
        switch (playingSceneParam.sceneType) {
            case SceneType.Career:
            case SceneType.CareerLoop:
                int career = FlurryLoggerUtils.GetInstance().CareerIndex();

                switch (result) {
                    case 1:
                        // The first-win event fires once per career index, guarded by the stored
                        // win flag.
                        if (!FlurryLoggerUtils.GetInstance().GetCareerWin(career)) {
                            FlurryLogger.Career_Win_First(career);
                            FlurryLoggerUtils.GetInstance().SetCareerWin(career);
                        }
                        break;
                    case 2:
                        FlurryLogger.Career_Fight_Failed(career);
                        break;
                    case 3:
                        FlurryLogger.Career_Fight_Failed(career);
                        break;
                }
                // Logs rewardCount, the field GameOver set just before calling here.
                FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "Career");
                switch (result) {
                    case 1:
                        FlurryLogger.All_Fight_Win("Career", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                    case 2:
                        FlurryLogger.All_Fight_Failed("Career", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                    case 3:
                        FlurryLogger.All_Fight_Failed("Career", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                }
                break;
            default: //QuickPlay
                FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "QuickFight");
                switch (result) {
                    case 1:
                        FlurryLogger.All_Fight_Win("QuickPlay", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                    case 2:
                        FlurryLogger.All_Fight_Failed("QuickPlay", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                    case 3:
                        FlurryLogger.All_Fight_Failed("QuickPlay", playingSceneParam.player2Info.boxer.UID, resultType);
                        break;
                }
                break;
        }

    }

    /// <summary>
    /// playerIndex 0 selects the first boxer's list and any other value the second; referee indices
    /// outside 0 to 2 leave labels null.
    /// </summary>
    private UILabel GetScoreLabel(int refereeIndex, int playerIndex, int roundIndex) {
        List<UILabel> labels = null;
        switch (refereeIndex) {
            case 0:
                if (playerIndex == 0) {
                    labels = referee1Player1Score;
                } else {
                    labels = referee1Player2Score;
                }
                break;
            case 1:
                if (playerIndex == 0) {
                    labels = referee2Player1Score;
                } else {
                    labels = referee2Player2Score;
                }
                break;
            case 2:
                if (playerIndex == 0) {
                    labels = referee3Player1Score;
                } else {
                    labels = referee3Player2Score;
                }
                break;
        }

        return labels[roundIndex];
    }

    /// <summary>
    /// RGB from 0 to 255 divided into Unity's 0 to 1 range, e.g. 247/255 is about 0.969.
    /// </summary>
    Color red = new Color(247f / 255, 20f / 255, 20f / 255);
    Color green = new Color(65f / 255, 195f / 255, 61f / 255);
    Color grey = Color.grey;
    /// <summary>
    /// Higher score is green and lower red, e.g. 10 to 9; a nonzero tie such as 10 to 10 is red on
    /// both, and 0 to 0 is grey on both.
    /// </summary>
    void SetScore(int player1Score, int player2Score, UILabel player1Label, UILabel player2Label) {
        player1Label.text = player1Score.ToString();
        player2Label.text = player2Score.ToString();

        if (player1Score > player2Score) {
            player1Label.color = green;
            player2Label.color = red;
        } else if (player1Score < player2Score) {
            player2Label.color = green;
            player1Label.color = red;
        } else if (player1Score == 0 && player2Score == 0) {
            player2Label.color = grey;
            player1Label.color = grey;
        } else {
            player1Label.color = red;
            player2Label.color = red;
        }
    }

    private static Dictionary<string, int> ws = new Dictionary<string, int>();
    /// <summary>
    /// Outcome code set by GameOver: 1 win, 2 loss, 3 draw; CareerNext and CheckCareer read it
    /// later.
    /// </summary>
    private int result;
}
