namespace Jalrinor.Boxing.Model
{
	/// <summary>
	/// A referee's card: a score for each player and round.
	/// </summary>
	public class Referee
	{
		public const int ROUND_COUNT = 12;

		private string name;
		private string[] playerNames;
		private int[,] scores = new int[2, ROUND_COUNT];

		public Referee(string name, string player1Name, string player2Name)
		{
			this.name = name;
			playerNames = new string[] { player1Name, player2Name };
		}

		/// <summary>
		/// Ten-point must: the player who landed fewer punches gets 9, an even round is 10-10, and
		/// each knockdown taken costs another point.
		/// </summary>
		public void Score(int round, RoundStats stats)
		{
			for (int player = 0; player < 2; player++) {
				scores[player, round] = 10 - stats.knockdowns[player];
				if (stats.hits[player] < stats.hits[1 - player]) {
					scores[player, round]--;
				}
			}
		}

		public string GetName()
		{
			return name;
		}

		public string GetPlayerName(int player)
		{
			return playerNames[player];
		}

		public int GetTotal(int player)
		{
			int total = 0;
			for (int round = 0; round < ROUND_COUNT; round++) {
				total += scores[player, round];
			}
			return total;
		}

		public int GetScore(int player, int round)
		{
			return scores[player, round];
		}
	}
}
