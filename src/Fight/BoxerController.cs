using UnityEngine;

/// <summary>
/// A boxer in the ring.
/// </summary>
public class BoxerController : MonoBehaviour
{
	public BoxerInfo boxerInfo;

	public BoxerInfo BoxerInfo
	{
		get { return boxerInfo; }
		set { boxerInfo = value; }
	}

	public BoxerController Opponent { get; set; }

	public bool IsEnable { get; set; }
}
