using Jalrinor.Cs;

/// <summary>
/// The shop screen; it opens on the rings tab.
/// </summary>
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

	public override void OnShowState(UICommandState state)
	{
		if (state == UICommandState.START) {
			goPool.Find(PanelName()).SetActiveRecursively(true);
			SingletonScript<Commander>.GetInstance().Execute(new ShopRings());
		}
	}

	public override void OnHideState(UICommandState state)
	{
		if (state == UICommandState.FINISH) {
			goPool.Find(PanelName()).SetActiveRecursively(false);
		}
	}
}
