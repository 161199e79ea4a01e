/*
 * Stores the chosen exercise in the BoxingGym scene param, fades to black, then loads BoxingGym
 * through BoxingLoading.
 */
using Jalrinor.Scenes;

/// <summary>
/// Loads BoxingGym for the exercise, kept in its scene params.
/// </summary>
public class BoxerTraining : BoxingCommand
{
	private GymExercise.ExerciseType exerciseType;

	public BoxerTraining(GymExercise.ExerciseType exerciseType)
	{
		this.exerciseType = exerciseType;
	}

	public override void Execute(Commander commander, object obj)
	{
		// OnExecuteEnd runs inside this callback, so the command ends once the param is stored,
		// not when the fade finishes.
		BoxingSceneParam.Get("BoxingGym", delegate(SceneParam sceneParam)
		{
			BoxingGymSceneParam gymSceneParam = sceneParam as BoxingGymSceneParam;
			gymSceneParam.exerciseType = exerciseType;
			SceneManager.GetInstance().SetSceneParams("BoxingGym", gymSceneParam);

			BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
			{
				// Only the fade's End state starts the async load.
				if (state == UICommandState.End)
				{
					SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingGym", commander);
				}
			});

			OnExecuteEnd(commander, obj);
		});
	}
}
