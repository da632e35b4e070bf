using System.Collections.Generic;

/// <summary>
/// Retries failed image downloads: each image (by cache id and url) is asked for again, past the
/// caches, up to MaxRetries times; after that the failure is only logged.
/// </summary>
public class ImageErrorHandler
{
	public const int MaxRetries = 3;

	private static ImageErrorHandler _instance;

	public static ImageErrorHandler Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ImageErrorHandler();
			}
			return _instance;
		}
	}

	private Dictionary<string, int> retries = new Dictionary<string, int>();

	public void HandleError(ImageCacheManager.ImageCacheData data, ImageCacheManager.ImageCallback callback,
		ImageCacheManager.CacheMode cacheMode = ImageCacheManager.CacheMode.MEMORY_DISK_CACHE, bool forceDownload = false)
	{
		string key = data.cacheID + "|" + data.url;
		int count;
		retries.TryGetValue(key, out count);
		if (count >= MaxRetries || string.IsNullOrEmpty(data.url))
		{
			retries.Remove(key);
			gtLogger.LogError("Giving up on image [" + data.cacheID + "] from [" + data.url + "]: " + data.error);
			return;
		}

		retries[key] = count + 1;
		ImageCacheManager.Instance.GetImage(data.cacheID, 0, data.url, callback, cacheMode, true, data.data);
	}
}
