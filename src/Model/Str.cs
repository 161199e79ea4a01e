namespace Jalrinor.Boxing.Utils.Res
{
	/// <summary>
	/// The scoreboard's words.
	/// </summary>
	public static class Str
	{
		public static string WINNER = "WINNER";
		public static string WINNER_KO = "WINNER BY KO";
		public static string DRAW = "DRAW";
	}
}
