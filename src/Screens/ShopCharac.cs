using Jalrinor.Cs;

/// <summary>
/// The shop screen; it opens on the rings tab.
/// </summary>
public class ShopCharac : BoxingPanelCharac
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

	protected override void Fill()
	{
		SingletonScript<Commander>.GetInstance().Execute(new ShopRings());
	}
}
