using UnityEngine;

public class UIAchieveItemListAdapter : MonoBehaviour
{
	public int achieveCount;
}
