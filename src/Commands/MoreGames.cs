/*
 * Opens the more-games URL with Application.OpenURL, then ends the command.
 */
using UnityEngine;

public class MoreGames : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		Application.OpenURL("https://example.com/moregames");
		OnExecuteEnd(commander, obj);
	}
}
