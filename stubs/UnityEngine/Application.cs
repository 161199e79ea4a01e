// Stand-in for Unity's Application and PlayerPrefs. A level load destroys every object not kept
// with DontDestroyOnLoad and lets the host build the new scene; PlayerPrefs keeps its values in a
// file in persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath = ".";

		// As in Unity, the level changes at the end of the current frame.
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}

		// There is no browser: the address is logged.
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}

		public static void Quit()
		{
			Host.Quit();
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> values;
		private static string loadedFrom;

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); }
		}

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					values = new Dictionary<string, string>();
					loadedFrom = FilePath;
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		private static string Get(string key)
		{
			lock (typeof(PlayerPrefs))
			{
				string value;
				return Values.TryGetValue(key, out value) ? value : null;
			}
		}

		private static void Set(string key, string value)
		{
			lock (typeof(PlayerPrefs))
			{
				Values[key] = value;
				Directory.CreateDirectory(Application.persistentDataPath);
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
				File.WriteAllLines(FilePath, lines);
			}
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		internal static void Forget()
		{
			values = null;
		}
	}
}
