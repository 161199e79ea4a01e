namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A ring.
	/// </summary>
	public class Scene
	{
		public string UID;
		public string Name;
		public bool Locked;
	}
}
