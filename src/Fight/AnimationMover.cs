using UnityEngine;

public class AnimationMover : MonoBehaviour
{
	public void Move(GameObject go, Vector3 target, AnimationClip clip)
	{
	}

	public void Rotate(GameObject go, Quaternion target, AnimationClip clip)
	{
	}
}
