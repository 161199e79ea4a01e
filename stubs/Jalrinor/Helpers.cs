// Stand-in for the maker's framework helpers: components and objects (Jalrinor.Components,
// Jalrinor.GameObjects), resources (Jalrinor.Res: art is not here, so a blank placeholder named
// after the path), screen sizes (Jalrinor.Screens), game info and state machines (Jalrinor.Games,
// Jalrinor.FSM) and the log (Dev.Log).
using System;
using System.Reflection;
using UnityEngine;

namespace Jalrinor.Components
{
	public static class ComponentHelper
	{
		public static T Get<T>(this GameObject go) where T : Component
		{
			return go.GetComponent<T>();
		}

		// Sets a field or property by name on every T in the object and its children.
		public static void SetPropertyInChildren<T>(GameObject go, string property, object value) where T : Component
		{
			foreach (GameObject child in go.Tree())
				foreach (Component c in child.components)
				{
					if (!(c is T)) continue;
					FieldInfo field = c.GetType().GetField(property);
					if (field != null) field.SetValue(c, value);
					else c.GetType().GetProperty(property).SetValue(c, value);
				}
		}
	}
}

namespace Jalrinor.GameObjects
{
	public static class GameObjectHelper
	{
		public static GameObject FindOrNew(string name)
		{
			foreach (GameObject go in GameObject.world)
				if (go.name == name) return go;
			return new GameObject(name);
		}
	}
}

namespace Jalrinor.Res
{
	public static class ResManager
	{
		public static T Instantiate<T>(string path) where T : UnityEngine.Object
		{
			return Load<T>(path);
		}

		public static T Load<T>(string path) where T : UnityEngine.Object
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (typeof(T) == typeof(GameObject)) return (T)(UnityEngine.Object)new GameObject(name);
			T asset = (T)Activator.CreateInstance(typeof(T), true);
			asset.name = name;
			return asset;
		}
	}
}

namespace Jalrinor.Screens
{
	public static class ScreenHelper
	{
		public static float GetWidth(float relative)
		{
			return Screen.width * relative;
		}

		public static float GetHeight(float relative)
		{
			return Screen.height * relative;
		}
	}
}

namespace Jalrinor.Games
{
	public interface IGameInfo
	{
	}
}

namespace Jalrinor.FSM
{
	public interface IFSMManager
	{
	}

	public abstract class AbsFSMState : MonoBehaviour
	{
		public bool active;
		public IFSMManager fsmManager;

		public virtual void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
		{
			this.fsmManager = fsmManager;
			active = true;
		}

		public virtual void OnInactive(IFSMManager fsmManager, AbsFSMState inferior)
		{
			active = false;
		}

		public abstract void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor);

		public abstract void OnInactiveDone(IFSMManager fsmManager, AbsFSMState inferior);

		public abstract void OnCreate();

		public abstract void OnDestroy();
	}
}

namespace Dev
{
	public static class Log
	{
		public static void D(object message)
		{
			Debug.Log(message);
		}

		public static void E(object message)
		{
			Debug.LogError(message);
		}
	}
}
