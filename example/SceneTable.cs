using System.Reflection;
using UnityEngine;

/// <summary>
/// What the scene files would hold: the objects and components of each level, with their inspector
/// fields. Every level but the loading one has _UI with the screens (BoxingUIEpic) and the tap
/// handling (BoxingUIHandler); the native bridge (UnityHandler with BoxingUnityHandler) lives across
/// levels.
/// A level's own rows are the methods named after it, LEVEL_Part(), run in the order of their names.
/// </summary>
public static partial class SceneTable
{
	public static void Build(string level)
	{
		if (Host.Find("UnityHandler") == null)
		{
			GameObject bridge = new GameObject("UnityHandler");
			Object.DontDestroyOnLoad(bridge);
			bridge.AddComponent<UnityHandler>();
			bridge.AddComponent<BoxingUnityHandler>();
		}
		if (level != BoxingLoadingScene.NAME)
		{
			GameObject ui = new GameObject("_UI");
			ui.AddComponent<BoxingUIEpic>();
			ui.AddComponent<BoxingUIHandler>();
		}

		MethodInfo[] rows = typeof(SceneTable).GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
		System.Array.Sort(rows, (a, b) => string.CompareOrdinal(a.Name, b.Name));
		foreach (MethodInfo row in rows)
			if (row.Name.StartsWith(level + "_")) row.Invoke(null, null);
	}

	/// <summary>
	/// The object at the path, made with its parents where missing.
	/// </summary>
	static GameObject Obj(string path)
	{
		GameObject go = Host.Find(path.Split('/')[0]) ?? new GameObject(path.Split('/')[0]);
		int slash = path.IndexOf('/');
		return slash < 0 ? go : go.transform.Find(path.Substring(slash + 1)).gameObject;
	}

	static T Add<T>(string path, System.Action<T> inspector = null) where T : Component
	{
		T component = Obj(path).AddComponent<T>();
		if (inspector != null) inspector(component);
		return component;
	}
}
