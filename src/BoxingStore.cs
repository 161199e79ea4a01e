using Jalrinor.Cs;

namespace Jalrinor.Boxing.Stores
{
	/// <summary>
	/// Balances by currency number: 1 is bucks, any other the coins; both live in BoxingSqlite.
	/// </summary>
	public class BoxingStore : Singleton<BoxingStore>
	{
		public int GetCurrency(int currency)
		{
			return currency == 1 ? BoxingSqlite.GetInstance().GetBucks() : BoxingSqlite.GetInstance().GetCoins();
		}

		public void DecreaseCurrency(int currency, int amount)
		{
			if (currency == 1) {
				BoxingSqlite.GetInstance().DecreaseBucks(amount);
			} else {
				BoxingSqlite.GetInstance().DecreaseCoins(amount);
			}
		}
	}
}
