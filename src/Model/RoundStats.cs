namespace Jalrinor.Boxing.Model
{
	/// <summary>
	/// What happened in a round, for each player (index 0 player 1, 1 player 2).
	/// </summary>
	public class RoundStats
	{
		/// <summary>
		/// How the fight ended: on the cards, or PLAYER1_KO / PLAYER2_KO when that player won by knockout.
		/// </summary>
		public enum Result
		{
			DECISION,
			PLAYER1_KO,
			PLAYER2_KO
		}

		public int[] punches = new int[2];
		public int[] hits = new int[2];
		public int[] knockdowns = new int[2];
	}
}
