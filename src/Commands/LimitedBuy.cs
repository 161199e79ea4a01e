using Jalrinor.Excel.Json;

public class LimitedBuy : BoxingCommand
{
	private LTOffer offer;

	public LimitedBuy(LTOffer offer)
	{
		this.offer = offer;
	}

	public override void Execute(Commander commander, object obj)
	{
		OnExecuteEnd(commander, obj);
	}
}
