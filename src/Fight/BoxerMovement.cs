/*
 * A component holding just one public enable flag, with no behaviour.
 */
using UnityEngine;

public class BoxerMovement : MonoBehaviour
{
	public bool isEnable;
}
