using System.Collections;
using UnityEngine;

/// <summary>
/// Opens the on-screen keyboard on the name; the typed name shows in name10 when it is done.
/// </summary>
public class ChooseName : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		commander.StartCoroutine(WaitName(TouchScreenKeyboard.Open(goPool.FindComponent<UILabel>("name10").text)));
		OnExecuteEnd(commander, obj);
	}

	private IEnumerator WaitName(TouchScreenKeyboard keyboard)
	{
		while (!keyboard.done) yield return null;
		goPool.FindComponent<UILabel>("name10").text = keyboard.text;
	}
}
