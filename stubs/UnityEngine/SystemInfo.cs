// Stand-in for Unity's SystemInfo: the memory is this machine's.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static int systemMemorySize
		{
			get { return (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); }
		}
	}
}
