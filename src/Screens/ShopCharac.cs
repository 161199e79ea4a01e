public class ShopCharac : BoxingUIDominator
{
	public override string KeyName()
	{
		return BoxingUIEpic.CharacterName.Shop;
	}

	public override string GoName()
	{
		return "UI_Shop_Camera";
	}

	public override string PanelName()
	{
		return "shoppanel";
	}
}
