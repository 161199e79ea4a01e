using UnityEngine;

public class ExerciseAdapter : MonoBehaviour
{
	public GymExercise gymExercise;
}
