using UnityEngine;

/// <summary>
/// Shows rage punch slot 2 locked (ragepunch02_lock) or open (ragepunch02_add).
/// </summary>
public class SkillPunchAdapter : MonoBehaviour
{
	public void UpdateSkillPunch()
	{
		bool locked = BoxingPref.GetInstance().skillLocked;
		GameObjectPool.GetInstance().Find("ragepunch02_lock").SetActiveRecursively(locked);
		GameObjectPool.GetInstance().Find("ragepunch02_add").SetActiveRecursively(!locked);
	}
}
