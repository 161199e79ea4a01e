// Stand-in for the maker's framework (Jalrinor.Cs): singletons. A plain Singleton is made on first
// use; a SingletonScript is the live component of its type, or one made on an object of its own
// that is kept across level loads.
using System;
using UnityEngine;

namespace Jalrinor.Cs
{
	public abstract class Singleton<T> where T : Singleton<T>
	{
		private static T instance;

		// Worker threads (YxThreadHandler) ask for singletons too.
		public static T GetInstance()
		{
			lock (typeof(T))
			{
				if (instance == null)
				{
					instance = (T)Activator.CreateInstance(typeof(T), true);
					Host.resets.Add(() => instance = null);
				}
				return instance;
			}
		}
	}

	public abstract class SingletonScript<T> : MonoBehaviour where T : SingletonScript<T>
	{
		private static T instance;

		public static T GetInstance()
		{
			if (instance == null)
			{
				foreach (GameObject go in GameObject.world)
					foreach (Component c in go.components)
						if (c is T && instance == null) instance = (T)c;
				if (instance == null)
				{
					GameObject go = new GameObject(typeof(T).Name);
					DontDestroyOnLoad(go);
					instance = go.AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
