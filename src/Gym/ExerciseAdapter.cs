using UnityEngine;

/// <summary>
/// On _UI: the gym scene's running exercise, set by GymInit.
/// </summary>
public class ExerciseAdapter : MonoBehaviour
{
	public GymExercise gymExercise;
}
