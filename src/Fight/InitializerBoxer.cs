using UnityEngine;

/// <summary>
/// Puts a boxer into this corner: its controller takes the info at full health with no clinches
/// yet, and it stands idle.
/// </summary>
public class InitializerBoxer : MonoBehaviour
{
	public BoxerInfo boxerInfo;

	public void Init()
	{
		boxerInfo.CurrentHealth = boxerInfo.Health;
		boxerInfo.clinchCount = 0;
		GetComponent<BoxerController>().BoxerInfo = boxerInfo;
		BoxerAnimationHelper.PlayAction(gameObject, BoxerUtils.Strategy.idle_stand);
	}
}
