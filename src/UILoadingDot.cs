/*
 * Animates a loading label by appending one, two or three dots, advancing one step per whole
 * second.
 */
using UnityEngine;

public class UILoadingDot : MonoBehaviour 
{
	public UILabel loadingText;

	string text = string.Empty;
	string dot = ".";
	
	void Start () 
	{
		// This replaces any label assigned in the inspector with the UILabel on this object.
		loadingText = this.GetComponent<UILabel>();
	}
	
	void Update () 
	{
		loadingText.text = text;
		
		// Whole seconds mod 3 gives 0 to 2, and the loop runs count+1 times. At 4.7 s, count is 1
		// and the label shows two dots.
		int count = (int)Time.time % 3;

		for(int i = 0; i <= count % 3; i++)
		{
			loadingText.text += dot;
		}
	}
}
