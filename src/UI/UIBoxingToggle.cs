using UnityEngine;

/// <summary>
/// An on/off toggle: its sprite is toggle_on or toggle_off.
/// </summary>
public class UIBoxingToggle : MonoBehaviour
{
	public void SetState(bool on)
	{
		GetComponent<UISprite>().spriteName = on ? "toggle_on" : "toggle_off";
	}
}
