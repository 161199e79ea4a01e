using UnityEngine;

public class Tracer : MonoBehaviour
{
}
