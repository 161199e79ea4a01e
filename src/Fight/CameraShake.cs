using UnityEngine;

/// <summary>
/// Shakes the fight camera around where it stands, for a while after a heavy blow.
/// </summary>
public class CameraShake : MonoBehaviour
{
	public float amount = 0.05f;

	private float shakeTime;
	private Vector3 origin;

	public void Shake(float seconds)
	{
		if (shakeTime <= 0) {
			origin = transform.localPosition;
		}
		shakeTime = seconds;
	}

	void Update()
	{
		if (shakeTime <= 0) {
			return;
		}
		shakeTime -= Time.deltaTime;
		float offset = shakeTime > 0 ? amount * (float)System.Math.Sin(shakeTime * 60) : 0;
		transform.localPosition = origin + new Vector3(offset, offset, 0);
	}
}
