/*
 * Rotates its object each frame by eulerSpeed degrees per second, scaled by Time.deltaTime, so it
 * stops while timeScale is 0.
 */
using UnityEngine;

public class UILoadingCircle : MonoBehaviour
{
	public Vector3 eulerSpeed;
	
	void Update()
	{
		transform.eulerAngles += eulerSpeed * Time.deltaTime;
	}
}
