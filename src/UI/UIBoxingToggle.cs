using UnityEngine;

public class UIBoxingToggle : MonoBehaviour
{
	public void SetState(bool on)
	{
	}
}
