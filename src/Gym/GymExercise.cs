using UnityEngine;

/// <summary>
/// A gym exercise.
/// </summary>
public class GymExercise : MonoBehaviour
{
	public enum ExerciseType
	{
		Sandbag,
		ReflexBag,
		Squat
	}

	public bool Enable { get; protected set; }

	public void PauseExercise()
	{
	}

	public void ContinueExercise()
	{
	}
}
