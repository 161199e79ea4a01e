namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A coins pack of the store.
	/// </summary>
	public class Coins
	{
		public int NO;
		public int Count;
		public float PriceDollars;
	}
}
