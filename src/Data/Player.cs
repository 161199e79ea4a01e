namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// The player's row: name, nation UID, boxer UID and balances.
	/// </summary>
	public class Player
	{
		public string Name;
		public string Nation;
		public string Boxer;
		public int Coins;
		public int Bucks;
	}
}
