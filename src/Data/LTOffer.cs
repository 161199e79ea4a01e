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

		/// <summary>
		/// The running offer not yet bought, or null; an offer starts when first seen.
		/// </summary>
		public static LTOffer Get()
		{
			long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			foreach (LTOffer offer in BoxingSqlite.GetInstance().SelectAll<LTOffer>())
			{
				if (offer.Bought) continue;
				if (offer.Start == 0)
				{
					offer.Start = now;
					BoxingSqlite.GetInstance().Update(offer);
				}
				if (now < offer.Start + offer.Duration) return offer;
			}
			return null;
		}
	}
}
