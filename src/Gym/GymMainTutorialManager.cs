using UnityEngine;

/// <summary>
/// The gym menu tutorial: its overlay shows until a tap on the screen ends it and sets
/// tutorialGymMain.
/// </summary>
public class GymMainTutorialManager : MonoBehaviour
{
	public void PlayingTutorial()
	{
		GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(true);
		Jalrinor.Components.ComponentHelper.Get<TapRecognizer>(this.gameObject);
	}

	void OnTap(TapGesture gesture)
	{
		GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
		BoxingPref.GetInstance().tutorialGymMain = true;
	}
}
