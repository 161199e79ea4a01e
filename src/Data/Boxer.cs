namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A boxer and the attributes that training raises.
	/// </summary>
	public class Boxer
	{
		public string UID;
		public string Name;
		public bool Locked;
		public int AwardCoins;
		public int Health;
		public int Power;
		public int Speed;
		public int Stamina;
		public int Defense;
		public int Technique;
	}
}
