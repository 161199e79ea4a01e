using UnityEngine;

public class UIRankListAdapter : MonoBehaviour
{
	public static int GetCareerReward(CareerManager career)
	{
		return 0;
	}
}
