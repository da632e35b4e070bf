using UnityEngine;

/// <summary>
/// What the device can take. The server's init reply can mark it as low on memory or CPU; the
/// marks stay for the rest of the run.
/// </summary>
public static class DeviceTargetingUtil
{
	private static bool _lowMemoryOverride = false;
	private static bool _lowCPUOverride = false;

	public static void SetLowMemoryOverride( bool isLow )
	{
		_lowMemoryOverride = isLow;
	}

	public static void SetLowCPUOverride( bool isLow )
	{
		_lowCPUOverride = isLow;
	}

	/// <summary>
	/// Low-memory devices get the SD art.
	/// </summary>
	public static bool DeviceHasLowMemory()
	{
		return _lowMemoryOverride;
	}

	/// <summary>
	/// True for screens wider than 3:2 (phones), false for squarer ones (tablets).
	/// </summary>
	public static bool GetAspectRatioIsWide()
	{
		return Screen.height > 0 && (float)Screen.width / Screen.height > 1.5f;
	}
}
