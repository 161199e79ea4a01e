using UnityEngine;

/// <summary>
/// The round clock (_TimerGame): counts the round down in game time on its label and posts
/// RoundOver when it runs out.
/// </summary>
public class Timer : MonoBehaviour
{
	public bool isRunning;
	public float time;
	public UILabel label;

	public void Run(float seconds)
	{
		time = seconds;
		isRunning = true;
		Show();
	}

	void Update()
	{
		if (!isRunning) {
			return;
		}
		time -= Time.deltaTime;
		if (time <= 0) {
			time = 0;
			isRunning = false;
		}
		Show();
		if (!isRunning) {
			GameEvent.Post(GameEvent.GameEventType.RoundOver);
		}
	}

	void Show()
	{
		int seconds = Mathf.CeilToInt(time);
		label.text = seconds / 60 + ":" + (seconds % 60).ToString("00");
	}
}
