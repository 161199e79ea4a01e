/*
 * Shows the limited offer button only while LTOffer.Get returns an offer.
 */
using Jalrinor.Excel.Json;

public class LimitedCheck : BoxingCommand
{
	public override void Execute(Commander commander, object obj)
	{
		goPool.Find("btn_mm_limited").SetActiveRecursively(LTOffer.Get() != null);
		OnExecuteEnd(commander, obj);
	}
}
