using Jalrinor.Excel.Json;

/// <summary>
/// The bucks store: one buy button a pack of the data, each under its own parent (bucks1, bucks2 ...).
/// </summary>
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

	public override void OnShowState(UICommandState state)
	{
		if (state == UICommandState.START) {
			foreach (Bucks pack in BoxingSqlite.GetInstance().SelectAll<Bucks>()) {
				UICurrency.Show(PanelName(), "bucks" + pack.NO, pack, pack.Count, pack.PriceDollars);
			}
			goPool.Find(PanelName()).SetActiveRecursively(true);
		}
	}

	public override void OnHideState(UICommandState state)
	{
		if (state == UICommandState.FINISH) {
			goPool.Find(PanelName()).SetActiveRecursively(false);
		}
	}
}
