// Stand-in for Unity's Android bridge. There is no Android player here, so every use throws a
// UnityException, as the game's catch blocks expect off the device.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public void Call(string methodName, params object[] args)
		{
			throw new UnityException("no Android player: " + methodName);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			throw new UnityException("no Android player: " + methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			throw new UnityException("no Android player: " + fieldName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			throw new UnityException("no Android player: " + className);
		}
	}
}
