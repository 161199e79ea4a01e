using UnityEngine;

public class GymMainTutorialManager : MonoBehaviour
{
	public void PlayingTutorial()
	{
	}
}
