// Not part of Unity's API: the host-facing side of the engine stand-in. The example and the tests
// use it to do what the Unity player does (run frames, deliver input, load levels, pass native
// messages) and to start from a fresh world; the game never calls it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal static string pendingLevel;
		internal static int frameCount;
		internal static bool building;
		internal static readonly List<Action> resets = new List<Action>();
		private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>Raised after a level has loaded, so the host can build that scene.</summary>
		public static event Action<string> LevelLoaded;

		/// <summary>Raised when the game asks to quit.</summary>
		public static event Action Quitting;

		/// <summary>Every line the game logged since the last reset.</summary>
		public static readonly List<string> Log = new List<string>();

		internal static void Write(string line)
		{
			lock (Log)
			{
				Log.Add(line);
				Console.WriteLine(line);
			}
		}

		internal static void Quit()
		{
			if (Quitting != null) Quitting();
		}

		public static void Reset()
		{
			foreach (GameObject go in GameObject.world.ToArray()) Object.Destroy(go);
			MonoBehaviour.coroutines.Clear();
			foreach (Action reset in resets.ToArray()) reset();
			resets.Clear();
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
			Time.timeScale = 1;
			Screen.width = 800;
			Screen.height = 480;
			Application.loadedLevelName = "";
			pendingLevel = null;
			pressed.Clear();
			Input.down.Clear();
			TouchScreenKeyboard.open = null;
			PlayerPrefs.Forget();
			lock (Log) Log.Clear();
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void LoadLevel(string name)
		{
			foreach (GameObject go in GameObject.world.ToArray())
				if (!go.kept && go.transform.parent == null) Object.Destroy(go);
			Application.loadedLevelName = name;
			// As a scene file is read: every object and inspector field first, then Awake.
			building = true;
			try
			{
				if (LevelLoaded != null) LevelLoaded(name);
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in GameObject.world.ToArray()) go.Wake();
		}

		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
		}

		public static void RunFrame(float seconds)
		{
			LoadPending();
			frameCount++;
			Time.realtimeSinceStartup += seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.down.UnionWith(pressed);
			pressed.Clear();
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && Runs(b)) { b.started = true; b.Send("Start"); }
			foreach (MonoBehaviour b in live)
				if (Runs(b)) b.Send("Update");
			foreach (Coroutine c in MonoBehaviour.coroutines.ToArray())
				if (c.frame < frameCount && Time.time >= c.resumeAt && !MonoBehaviour.Step(c)) MonoBehaviour.coroutines.Remove(c);
			Input.down.Clear();
			LoadPending();
		}

		// A level asked for in a frame loads at its end; one asked for between frames, before the next.
		private static void LoadPending()
		{
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			LoadLevel(level);
		}

		/// <summary>Runs frames of a tenth of a second until that much real time has passed.</summary>
		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 0.001f; t += 0.1f) RunFrame(0.1f);
		}

		/// <summary>A tap on the object: NGUI sends it OnClick.</summary>
		public static void Click(GameObject go)
		{
			go.SendMessage("OnClick");
		}

		/// <summary>A FingerGestures tap on the screen, delivered to every live tap recognizer.</summary>
		public static void TapScreen()
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b is TapRecognizer && Runs(b)) b.gameObject.SendMessage("OnTap", new TapGesture());
		}

		/// <summary>Text typed on the open on-screen keyboard, then Done.</summary>
		public static void Type(string text)
		{
			if (TouchScreenKeyboard.open == null) return;
			TouchScreenKeyboard.open.text = text;
			TouchScreenKeyboard.open.done = true;
		}

		/// <summary>What the native side sends with UnitySendMessage(objectName, method, arg).</summary>
		public static void SendNativeMessage(string objectName, string method, string arg)
		{
			GameObject go = Find(objectName);
			if (go != null) go.SendMessage(method, arg);
		}

		/// <summary>The live objects named so, or PARENT/NAME for the ones under such a parent.</summary>
		public static List<GameObject> FindAll(string path)
		{
			int slash = path.LastIndexOf('/');
			string name = path.Substring(slash + 1);
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in GameObject.world)
			{
				if (go.name != name) continue;
				if (slash >= 0 && (go.transform.parent == null || go.transform.parent.gameObject.name != path.Substring(0, slash))) continue;
				found.Add(go);
			}
			return found;
		}

		public static GameObject Find(string path)
		{
			List<GameObject> found = FindAll(path);
			return found.Count == 0 ? null : found[0];
		}

		/// <summary>The object's T if it has one; unlike GetComponent, adds none.</summary>
		public static T Existing<T>(GameObject go) where T : Component
		{
			foreach (Component c in go.components)
				if (c is T && !c.destroyed) return (T)c;
			return null;
		}

		public static bool IsShown(GameObject go)
		{
			return go != null && go.activeInHierarchy;
		}

		public static List<GameObject> Objects()
		{
			return new List<GameObject>(GameObject.world);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.world.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		private static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;
		}
	}
}
