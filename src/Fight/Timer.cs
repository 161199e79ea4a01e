using UnityEngine;

/// <summary>
/// The round clock (_TimerGame).
/// </summary>
public class Timer : MonoBehaviour
{
	public bool isRunning;
}
