namespace Jalrinor.Boxing.Model
{
	/// <summary>
	/// A referee's card: a score for each player and round.
	/// </summary>
	public class Referee
	{
		public const int ROUND_COUNT = 12;

		public string GetName()
		{
			return "";
		}

		public string GetPlayerName(int player)
		{
			return "";
		}

		public int GetTotal(int player)
		{
			return 0;
		}

		public int GetScore(int player, int round)
		{
			return 0;
		}
	}
}
