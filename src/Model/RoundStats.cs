namespace Jalrinor.Boxing.Model
{
	/// <summary>
	/// What happened in a round.
	/// </summary>
	public class RoundStats
	{
		public enum Result
		{
			PLAYER1_KO,
			PLAYER2_KO
		}
	}
}
