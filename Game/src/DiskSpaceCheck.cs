using UnityEngine;

/**
 * @Usage
 * Call DiskSpaceCheck.Init(60);
 * then call DiskSpaceCheck.HasEnoughSpace() to determine if you have enough space. [since Default Min space is 0, you will get true]
 * Can get the Min space needed anytime by calling DiskSpaceCheck.MinSpaceNeededMB
 * Good check for intial install, if you download a lot, you'll want ot call this again before new downloads.
 */
public class DiskSpaceCheck
{
    /// <summary>
    /// Reported values use binary units: 2^20 bytes per MB and 2^30 bytes per GB.
    /// </summary>
    public enum DiskSpaceFormatType
    {
		MB,
		GB
	}
	
	private static float _minSpaceNeededMB = 0;
	
	public static float MinSpaceNeededMB
	{
		get
		{
			return _minSpaceNeededMB;
		}
	}
	
	public static void Init(float minSpaceNeedMB)
	{
		_minSpaceNeededMB = minSpaceNeedMB;
	}
	
	/// <summary>
	/// Android only. Queries android.os.StatFs on the volume that holds the persistent data path.
	/// </summary>
	public static double GetDiskSpaceAvailableBytes()
	{
		double returnValue = 0;
		
		string path = Application.persistentDataPath;
		AndroidJavaObject stat = new AndroidJavaObject("android.os.StatFs", path);
		int availableBlocks = stat.Call<int>("getAvailableBlocks");
		int blockSize = stat.Call<int>("getBlockSize");
		stat.Dispose();
		// Both factors are widened to double before multiplying. 1,000,000 blocks of 4096 bytes is
		// 4,096,000,000 bytes, which is past the int range.
		returnValue = (double)availableBlocks * (double)blockSize;
		
		return returnValue;
	}
	
	public static float GetDiskSpaceAvailable(DiskSpaceFormatType type)
	{
		float returnValue = 0;
		
		double availBytes = GetDiskSpaceAvailableBytes();
		double convertValue = 0;
		if (type == DiskSpaceFormatType.MB)
		{
			// Those 4,096,000,000 bytes come out as 3906.25 MB.
			convertValue = availBytes / (Mathf.Pow(2, 20));
		}
		else
		{
			convertValue = availBytes / (Mathf.Pow(2, 30));
		}
		
		returnValue = (float)convertValue;
		
		return returnValue;
	}
	
	public static bool HasEnoughSpace()
	{
		// A zero minimum skips the native query, so this returns true until Init sets a nonzero
		// value.
		if (_minSpaceNeededMB == 0)
		{
			return true;
		}
		
		float availableSpace = GetDiskSpaceAvailable(DiskSpaceFormatType.MB);
		// Free space exactly equal to the minimum counts as enough.
		if (availableSpace < _minSpaceNeededMB)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
}
