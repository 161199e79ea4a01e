using UnityEngine;

/// <summary>
/// Moves and turns an object to its target over the length of the clip that goes with it; a new
/// move or turn replaces the one under way.
/// </summary>
public class AnimationMover : MonoBehaviour
{
	private GameObject moving;
	private Vector3 moveFrom, moveTo;
	private float moveStart, moveLength;

	private GameObject turning;
	private Quaternion turnFrom, turnTo;
	private float turnStart, turnLength;

	public void Move(GameObject go, Vector3 target, AnimationClip clip)
	{
		moving = go;
		moveFrom = go.transform.position;
		moveTo = target;
		moveStart = Time.time;
		moveLength = clip.length;
	}

	public void Rotate(GameObject go, Quaternion target, AnimationClip clip)
	{
		turning = go;
		turnFrom = go.transform.rotation;
		turnTo = target;
		turnStart = Time.time;
		turnLength = clip.length;
	}

	void Update()
	{
		if (moving != null) {
			float t = Progress(moveStart, moveLength);
			moving.transform.position = Vector3.Lerp(moveFrom, moveTo, t);
			if (t >= 1) {
				moving = null;
			}
		}
		if (turning != null) {
			float t = Progress(turnStart, turnLength);
			turning.transform.rotation = Quaternion.Lerp(turnFrom, turnTo, t);
			if (t >= 1) {
				turning = null;
			}
		}
	}

	private float Progress(float start, float length)
	{
		return length > 0 ? (Time.time - start) / length : 1;
	}
}
