using System;
using UnityEngine;

/// <summary>
/// Starts the exercise chosen in the gym scene's param on _UI's ExerciseAdapter, showing only that
/// exercise's object (named after its type). The static methods show the exercise's guide in
/// gymtutorialpanel or hide it.
/// </summary>
public class GymInit : BoxingCommand
{
	private static readonly string[] guides = { "sandbagguide", "reflexbagguide", "deepsquatguide" };

	public override void Execute(Commander commander, object obj)
	{
		BoxingGymSceneParam param = BoxingSceneParam.Get("BoxingGym") as BoxingGymSceneParam;
		foreach (GymExercise.ExerciseType type in Enum.GetValues(typeof(GymExercise.ExerciseType))) {
			goPool.Find(type.ToString()).SetActiveRecursively(type == param.exerciseType);
		}
		GymExercise exercise = goPool.FindComponent<GymExercise>(param.exerciseType.ToString());
		goPool.FindComponent<ExerciseAdapter>("_UI").gymExercise = exercise;
		HideGuide();
		exercise.StartExercise();

		OnExecuteEnd(commander, obj);
	}

	public static void SandbagGuide()
	{
		ShowGuide(0);
	}

	public static void ReflexBagGuide()
	{
		ShowGuide(1);
	}

	public static void DeepSquatGuide()
	{
		ShowGuide(2);
	}

	public static void HideGuide()
	{
		GameObjectPool.GetInstance().Find("gymtutorialpanel").SetActiveRecursively(false);
	}

	private static void ShowGuide(int index)
	{
		GameObject panel = GameObjectPool.GetInstance().Find("gymtutorialpanel");
		panel.SetActiveRecursively(true);
		for (int i = 0; i < guides.Length; i++) {
			panel.transform.Find(guides[i]).gameObject.SetActiveRecursively(i == index);
		}
	}
}
