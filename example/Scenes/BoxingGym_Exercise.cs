public static partial class SceneTable
{
	// The three exercises, each on an object named after its type that takes screen taps; the
	// squat counts them through its QuickTap.
	static void BoxingGym_Exercise()
	{
		Add<GymExercise>("Sandbag", exercise => exercise.exerciseType = GymExercise.ExerciseType.Sandbag);
		Add<TapRecognizer>("Sandbag");
		Add<GymExercise>("ReflexBag", exercise => exercise.exerciseType = GymExercise.ExerciseType.ReflexBag);
		Add<TapRecognizer>("ReflexBag");
		Add<GymSquat>("Squat", exercise => exercise.exerciseType = GymExercise.ExerciseType.Squat);
		Add<QuickTap>("Squat");
		Add<TapRecognizer>("Squat");
	}
}
