using Jalrinor.Excel.Json;

/// <summary>
/// The coins store: one buy button a pack of the data, each under its own parent (coins1, coins2 ...).
/// </summary>
public class CurrencyCoinsCharac : BoxingPanelCharac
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

	protected override void Fill()
	{
		foreach (Coins pack in BoxingSqlite.GetInstance().SelectAll<Coins>()) {
			UICurrency.Show(PanelName(), "coins" + pack.NO, pack, pack.Count, pack.PriceDollars);
		}
	}
}
