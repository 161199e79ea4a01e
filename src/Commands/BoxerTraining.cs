public class BoxerTraining : BoxingCommand
{
	private GymExercise.ExerciseType exerciseType;

	public BoxerTraining(GymExercise.ExerciseType exerciseType)
	{
		this.exerciseType = exerciseType;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
