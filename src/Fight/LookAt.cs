using UnityEngine;

public class LookAt : MonoBehaviour
{
	public GameObject location;
	public GameObject target;
}
