namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A nation and its continent.
	/// </summary>
	public class Nations
	{
		public string UID;
		public string Name;
		public string Continent;
	}
}
