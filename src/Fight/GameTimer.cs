using UnityEngine;

/// <summary>
/// Sets the speed of game time.
/// </summary>
public static class GameTimer
{
	public static void TimeScale(float scale)
	{
		Time.timeScale = scale;
	}
}
