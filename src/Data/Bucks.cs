namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A bucks pack of the store.
	/// </summary>
	public class Bucks
	{
		public int NO;
		public int Count;
		public float PriceDollars;
	}
}
