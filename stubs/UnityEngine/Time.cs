// Stand-in for Unity's Time, Input, KeyCode, Screen and Debug. Time and input advance only when the
// host runs a frame (UnityEngine.Host).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Write(Convert.ToString(message));
		}

		public static void LogError(object message)
		{
			Host.Write("Error: " + message);
		}
	}
}
