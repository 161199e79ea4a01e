using UnityEngine;

public class SkillPunchAdapter : MonoBehaviour
{
	public void UpdateSkillPunch()
	{
	}
}
