/// <summary>
/// What the device can do.
/// </summary>
public static class SysInfoManager
{
	public static bool SysLevelHigh;
}
