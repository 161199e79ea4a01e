public class CurrencyCoinsCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.CurrencyCoins;
	}

	public override string GoName()
	{
		return "UI_CurrencyCoins_Camera";
	}

	public override string PanelName()
	{
		return "currencycoinspanel";
	}
}
