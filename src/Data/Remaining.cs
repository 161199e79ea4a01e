namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A reward: what is credited (UID Coins, Bucks or Energy) and how much.
	/// </summary>
	public class Remaining
	{
		public string UID;
		public int Count;
	}
}
