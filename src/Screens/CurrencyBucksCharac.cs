public class CurrencyBucksCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.CurrencyBucks;
	}

	public override string GoName()
	{
		return "UI_CurrencyBucks_Camera";
	}

	public override string PanelName()
	{
		return "currencybuckspanel";
	}
}
