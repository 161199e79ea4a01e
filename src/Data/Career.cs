namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A career: its ring, the league's boxer UIDs in fight order, its CareerManager.CareerState name, the bucks by final rank and the league's saved progress.
	/// </summary>
	public class Career
	{
		public int No;
		public string Name;
		public string Scene;
		public string Boxers;
		public string State;
		public string Rewards;
		public string Progress;
	}
}
