using UnityEngine;

/// <summary>
/// Opens the store page to rate the game and remembers it, so the rate prompt is not offered again.
/// </summary>
public class Rate : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Application.OpenURL("https://example.com/rate");
		BoxingPref.GetInstance().tutorialRate = true;
		OnExecuteEnd(commander, obj);
	}
}
