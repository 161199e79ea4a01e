/*
 * Opens the Limited screen through BoxingUIEpic when LTOffer.Get returns an offer; otherwise it
 * only ends the command.
 */
using Jalrinor.Excel.Json;

public class LimitedInit : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		if (LTOffer.Get() != null)
		{
			BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.Limited);
		}
		OnExecuteEnd(commander, obj);
	}
}
