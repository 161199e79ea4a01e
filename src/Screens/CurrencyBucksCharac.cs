using Jalrinor.Excel.Json;

/// <summary>
/// The bucks store: one buy button a pack of the data, each under its own parent (bucks1, bucks2 ...).
/// </summary>
public class CurrencyBucksCharac : BoxingPanelCharac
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

	protected override void Fill()
	{
		foreach (Bucks pack in BoxingSqlite.GetInstance().SelectAll<Bucks>()) {
			UICurrency.Show(PanelName(), "bucks" + pack.NO, pack, pack.Count, pack.PriceDollars);
		}
	}
}
