using UnityEngine;

public class CameraShake : MonoBehaviour
{
}
