/*
 * Listens for GameEvent posts from Awake until it is destroyed, and drives RoundManager, the round
 * Timer and the boxers' enable flags. A round begins on GameStart or GameReady and ends on
 * RoundOver from the timer. The last round ends in a decision, while a failed recovery ends the
 * fight at once. Other code reaches the live instance through the static GetInstance.
 */
using Jalrinor.Boxing.Model;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.FSM;
using UnityEngine;

/// <summary>
/// Runs the fight: activates its states on their game events, starts and ends the rounds and posts
/// the result (GameOverResult with the knocked-out player's index, or -1 for a decision).
/// </summary>
public class GameManager : MonoBehaviour, IFSMManager
{
	/// <summary>
	/// Resting spots in opposite corners, mirrored through the ring's centre, plus a spot for
	/// player 2 nearer the middle.
	/// </summary>
	public static Vector3 player1RestPosition = new Vector3(-1.6f, 0, -1.6f);
	public static Vector3 player2RestPosition = new Vector3(1.6f, 0, 1.6f);
	public static Vector3 player2WaitingPosition = new Vector3(0, 0, 1.2f);

	/// <summary>
	/// Set in Awake and not cleared in OnDestroy.
	/// </summary>
	private static GameManager sInstance;

	public GameObject roundCamera;
	public RoundRestState roundRestState;
	public ShowTimePlayer2State showTimePlayer2State;

	public static GameManager GetInstance()
	{
		return sInstance;
	}

	public BoxingGameInfo gameInfo
	{
		get { return BoxingGameInfo.GetInstance(); }
	}

	public BoxingPlayingSceneParam SceneParam
	{
		get { return BoxingSceneParam.Get(BoxingPlayingScene.NAME) as BoxingPlayingSceneParam; }
	}

	void Awake()
	{
		sInstance = this;
		// Player 0 and opponent 1 are the indexes that GameOver compares the knocked-out player
		// against.
		gameInfo.playerIndex = 0;
		gameInfo.opponentIndex = 1;
		// Paired with Unregister in OnDestroy, so a destroyed manager stops receiving events.
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
	}

	private void OnGameEvent(GameEvent gameEvent)
	{
		RoundManager roundManager = RoundManager.GetInstance();
		switch (gameEvent.eventType) {
		case GameEvent.GameEventType.ShowTimePlayer2:
			gameInfo.gameState = GameState.Ready;
			showTimePlayer2State.OnActive(this, null);
			break;
		case GameEvent.GameEventType.GameStart:
			RoundStart();
			break;
		case GameEvent.GameEventType.GameReady:
			// A later round: the round number moves on and a fresh stats entry is added before the
			// clock restarts.
			roundManager.NextRound();
			RoundStart();
			break;
		case GameEvent.GameEventType.KnockDown:
			// Adds one to the current round's knockdowns at the event's player index.
			roundManager.Current().knockdowns[gameEvent.playerIndex]++;
			GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").Shake(0.5f);
			break;
		case GameEvent.GameEventType.RoundOver:
			RoundStop();
			// Referees score the round first; with rounds left it goes to rest. For example, with
			// 3 rounds, round index 2 gives 3 < 3, which is false, so the fight ends with
			// GameOver(-1).
			if (roundManager.RoundOver()) {
				GameEvent.Post(GameEvent.GameEventType.GameRest);
			} else {
				GameOver(-1);
			}
			break;
		case GameEvent.GameEventType.GameRest:
			roundRestState.OnActive(this, null);
			break;
		case GameEvent.GameEventType.RecoverFailed:
			// Stopping the clock first means no RoundOver follows the result.
			RoundStop();
			GameOver(gameEvent.playerIndex);
			break;
		}
	}

	/// <summary>
	/// Player 1 leads; both boxers may fight, the fight panel shows and the clock runs.
	/// </summary>
	private void RoundStart()
	{
		gameInfo.gameState = GameState.Fight;
		gameInfo.aggressor = gameInfo.player1BoxerController;
		gameInfo.defender = gameInfo.player2BoxerController;
		gameInfo.aggressor.IsEnable = true;
		gameInfo.defender.IsEnable = true;
		SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(true, true));
		// The round length comes from RoundManager, as set by its Init.
		GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").Run(RoundManager.GetInstance().RoundTime);
	}

	private void RoundStop()
	{
		// Only halts the clock; the remaining time stays on its label.
		GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning = false;
		gameInfo.player1BoxerController.IsEnable = false;
		gameInfo.player2BoxerController.IsEnable = false;
	}

	/// <summary>
	/// The end of any fight, the tutorial's too, marks the tutorial fight done.
	/// </summary>
	private void GameOver(int knockedOut)
	{
		// Knocking out the opponent (index 1) is a player 1 KO, and any other index is player 2's;
		// a decision (-1) keeps the DECISION result set by Init.
		if (knockedOut >= 0) {
			RoundManager.GetInstance().finalResult = knockedOut == gameInfo.opponentIndex ? RoundStats.Result.PLAYER1_KO : RoundStats.Result.PLAYER2_KO;
		}
		gameInfo.gameState = GameState.Over;
		BoxingPref.GetInstance().tutorialPlaying = true;
		GameEvent.Post(GameEvent.GameEventType.GameOverResult, knockedOut);
	}
}
