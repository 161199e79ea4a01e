using UnityEngine;

public class InitializerBoxer : MonoBehaviour
{
	public BoxerInfo boxerInfo;

	public void Init()
	{
	}
}
