namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// The limited-time offer: its bucks price, what it credits, and when it started (Unix seconds).
	/// </summary>
	public class LTOffer
	{
		public string UID;
		public string Name;
		public int Price;
		public int Coins;
		public int Energy;
		public int Duration;
		public long Start;
		public bool Bought;

		public static LTOffer Get()
		{
			return null;
		}
	}
}
