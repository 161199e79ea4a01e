using UnityEngine;

/// <summary>
/// The store pack (Coins or Bucks) that a buy button stands for.
/// </summary>
public class UICurrency : MonoBehaviour
{
	public object currency;
}
