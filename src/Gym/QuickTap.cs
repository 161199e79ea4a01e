using UnityEngine;

/// <summary>
/// Counts each tap on its object as a hit of the object's exercise while it runs.
/// </summary>
public class QuickTap : MonoBehaviour
{
	public bool isRunning;

	void OnTap(TapGesture gesture)
	{
		if (isRunning) {
			GetComponent<GymExercise>().Hit();
		}
	}
}
