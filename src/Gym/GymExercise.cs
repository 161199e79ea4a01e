using Jalrinor.Events;
using Jalrinor.Excel.Json;
using UnityEngine;

/// <summary>
/// A gym exercise: for GymExerciseTime seconds it counts the player's hits (screen taps) in
/// gym_count and the time left in gym_time, then raises the trained attribute of the player's
/// boxer by them and shows btn_gym_next. Enable stays true from start to end, paused or not.
/// </summary>
public class GymExercise : MonoBehaviour
{
	public enum ExerciseType
	{
		Sandbag,
		ReflexBag,
		Squat
	}

	public ExerciseType exerciseType;
	public int hits;
	private float timeLeft;
	private bool paused;

	public bool Enable { get; protected set; }

	void Awake()
	{
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
	}

	void OnGameEvent(GameEvent evt)
	{
		if (evt.eventType == GameEvent.GameEventType.GamePause) {
			PauseExercise();
		} else if (evt.eventType == GameEvent.GameEventType.GameContinue) {
			ContinueExercise();
		}
	}

	public virtual void StartExercise()
	{
		hits = 0;
		timeLeft = GlobalHelper.GymExerciseTime;
		paused = false;
		Enable = true;
		ShowCount();
		GameObjectPool.GetInstance().Find("btn_gym_next").SetActiveRecursively(false);
	}

	public void PauseExercise()
	{
		paused = true;
	}

	public void ContinueExercise()
	{
		paused = false;
	}

	public void Hit()
	{
		hits++;
		ShowCount();
	}

	protected virtual void OnTap(TapGesture gesture)
	{
		if (Enable && !paused) {
			Hit();
		}
	}

	void Update()
	{
		if (!Enable || paused) {
			return;
		}
		timeLeft -= Time.deltaTime;
		if (timeLeft <= 0) {
			timeLeft = 0;
			End();
		}
		ShowCount();
	}

	protected virtual void End()
	{
		Enable = false;
		BoxingSqlite db = BoxingSqlite.GetInstance();
		Boxer boxer = db.GetBoxer(db.GetPlayer().Boxer);
		int points = hits / GlobalHelper.GymHitsPerPoint;
		switch (exerciseType) {
		case ExerciseType.Sandbag:
			boxer.Power += points;
			break;
		case ExerciseType.ReflexBag:
			boxer.Speed += points;
			break;
		case ExerciseType.Squat:
			boxer.Stamina += points;
			break;
		}
		db.Update(boxer);
		GameObjectPool.GetInstance().Find("btn_gym_next").SetActiveRecursively(true);
	}

	void ShowCount()
	{
		GameObjectPool pool = GameObjectPool.GetInstance();
		pool.FindComponent<UILabel>("gym_time").text = ((int)System.Math.Ceiling(timeLeft)).ToString();
		pool.FindComponent<UILabel>("gym_count").text = hits.ToString();
	}
}
