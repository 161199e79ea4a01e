using Jalrinor.Boxing.Achievements;
using UnityEngine;

/// <summary>
/// The achievements list: an item a counter (item1 to item6) showing its progress, with its done
/// mark once reached; achieveCount is how many are reached.
/// </summary>
public class UIAchieveItemListAdapter : MonoBehaviour
{
	public int achieveCount;

	public void Fill()
	{
		int[] counters = BoxingAchievement.GetInstance().Counters();
		achieveCount = 0;
		for (int i = 0; i < counters.Length; i++)
		{
			int goal = BoxingAchievement.Goals[i];
			bool reached = counters[i] >= goal;
			if (reached) achieveCount++;
			Transform item = transform.Find("item" + (i + 1));
			item.GetComponent<UILabel>().text = System.Math.Min(counters[i], goal) + "/" + goal;
			item.Find("done").gameObject.SetActiveRecursively(reached);
		}
	}
}
