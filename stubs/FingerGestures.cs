// Stand-in for FingerGestures: a TapRecognizer delivers a screen tap from the host
// (UnityEngine.Host.TapScreen) as OnTap(TapGesture) to the components of its object.
using UnityEngine;

public class TapGesture
{
}

public class TapRecognizer : MonoBehaviour
{
}
