using UnityEngine;

public class QuickTap : MonoBehaviour
{
	public bool isRunning;
}
