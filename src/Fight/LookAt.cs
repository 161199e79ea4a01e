using UnityEngine;

/// <summary>
/// A camera shot: stands at the location and looks at the target.
/// </summary>
public class LookAt : MonoBehaviour
{
	public GameObject location;
	public GameObject target;

	void Update()
	{
		transform.position = location.transform.position;
		transform.rotation = Quaternion.LookRotation(target.transform.position - transform.position);
	}
}
