// Stand-in for the Unity engine's Object, GameObject, Component, Behaviour and MonoBehaviour: one
// world of game objects with Unity's life cycle (Awake, Start, Update, OnDestroy) for the members
// the game calls. Not Unity: no scenes on disk, no rendering, no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Unlike Unity, which destroys an object at the end of the current frame, this stub
		/// destroys it at once: OnDestroy runs, and comparisons with null turn true, before Destroy
		/// returns.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) obj.DestroyNow();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Unity's ToString adds the type name in parentheses after the name; this stub gives the
		/// name alone.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> world = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			world.Add(this);
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}

		public Transform transform { get; private set; }

		public bool active
		{
			get { return activeInHierarchy; }
			set { activeSelf = value; Wake(); }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject go in Tree()) go.activeSelf = state;
			Wake();
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			components.Add(component);
			Wake();
			return component;
		}

		// Without scene files, a concrete component that the object lacks is added on first use.
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed) return (T)c;
			if (typeof(T).IsAbstract || typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
				return null;
			return AddComponent<T>();
		}

		internal List<GameObject> Tree()
		{
			List<GameObject> tree = new List<GameObject> { this };
			for (int i = 0; i < tree.Count; i++)
				foreach (Transform child in tree[i].transform.children) tree.Add(child.gameObject);
			return tree;
		}

		// Calls Awake on components of active objects that have not yet awoken.
		internal void Wake()
		{
			if (Host.building) return;
			foreach (GameObject go in Tree())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					if (c.awoken || c.destroyed) continue;
					c.awoken = true;
					c.Send("Awake");
				}
			}
		}

		internal void SendMessage(string method, params object[] args)
		{
			foreach (Component c in components.ToArray()) c.Send(method, args);
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			foreach (GameObject go in Tree())
			{
				go.destroyed = true;
				world.Remove(go);
				foreach (Component c in go.components.ToArray())
				{
					c.destroyed = true;
					if (c.awoken) c.Send("OnDestroy");
				}
			}
			if (transform.parent != null) transform.parent.children.Remove(transform);
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		internal bool started;
		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			destroyed = true;
			gameObject.components.Remove(this);
			if (awoken) Send("OnDestroy");
		}

		// Unity calls message methods by name, whatever their access; an exception is logged and the
		// frame goes on.
		internal void Send(string method, params object[] args)
		{
			MethodInfo info = FindMessage(GetType(), method, args.Length);
			if (info == null) return;
			try
			{
				info.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		private static MethodInfo FindMessage(Type type, string method, int argCount)
		{
			string key = type.FullName + ":" + method + ":" + argCount;
			MethodInfo found;
			lock (messages)
			{
				if (messages.TryGetValue(key, out found)) return found;
			}
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == argCount && !m.IsAbstract) { found = m; break; }
			lock (messages)
			{
				messages[key] = found;
			}
			return found;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		// Runs the routine up to its first yield now; `yield return null` resumes it next frame and
		// `WaitForSeconds` after that much game time.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine, owner = this };
			if (Step(coroutine)) coroutines.Add(coroutine);
			return coroutine;
		}

		internal static bool Step(Coroutine coroutine)
		{
			if (coroutine.owner == null || !coroutine.routine.MoveNext()) return false;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			coroutine.frame = Host.frameCount;
			return true;
		}
	}
}
