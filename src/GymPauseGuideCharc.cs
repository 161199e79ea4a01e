/*
 * Popup controller for the exercise guide. It reads exerciseType from the "BoxingGym" scene
 * parameters and shows the matching GymInit guide on show. On close it hides the guide. Its null
 * names make the inherited animation a no-op.
 */
using Jalrinor.Cs;

public class GymPauseGuideCharc : BoxingUIMinister
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.GymPauseGuide;
	}

	public override string GoName()
	{
		return null;
	}
	
	public override string PanelName()
	{
		return null;
	}

	public override void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Assist(epic, dominator, info);

		BoxingGymSceneParam param = BoxingSceneParam.Get("BoxingGym") as BoxingGymSceneParam;
		// Exercise types other than Sandbag, ReflexBag and Squat show no guide.
		switch (param.exerciseType)
		{
		case GymExercise.ExerciseType.Sandbag:
			GymInit.SandbagGuide();
			break;

		case GymExercise.ExerciseType.ReflexBag:
			GymInit.ReflexBagGuide();
			break;

		case GymExercise.ExerciseType.Squat:
			GymInit.DeepSquatGuide();
			break;
		}

        // The feature view is hidden while the guide is up, and Retire does not show it again.
        Platform.HideFeatureview();
	}

	public override void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info)
	{
		base.Retire(epic, dominator, info);
		
		GymInit.HideGuide();
	}
}
