using UnityEngine;

/// <summary>
/// What the device can do: more than a gigabyte of memory makes it a high-end one, which gets the
/// costlier effects.
/// </summary>
public static class SysInfoManager
{
	public static bool SysLevelHigh = SystemInfo.systemMemorySize > 1024;
}
