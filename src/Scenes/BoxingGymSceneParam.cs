/// <summary>
/// Gym scene parameter: the exercise type chosen for the BoxingGym scene.
/// </summary>
public class BoxingGymSceneParam : BoxingSceneParam
{
	public GymExercise.ExerciseType exerciseType;
}
