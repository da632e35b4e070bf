using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Downloads images by url and keeps them, by cache id and version, in memory and in the
/// "imageCache" folder of the persistent data, so a later request for the same version needs no
/// download. The callback always gets an ImageCacheData: with a texture on success, with the error
/// otherwise.
/// </summary>
public class ImageCacheManager : MonoBehaviour
{
	/// <summary>
	/// How a request may use the caches. ALWAYS_ASK_SERVER downloads again every time; every other
	/// mode takes a cached copy of the same version when there is one.
	/// </summary>
	public enum CacheMode
	{
		MEMORY_DISK_CACHE,
		CACHE_DISK_IN_MEMORY,
		PERMANENT,
		PERMANENT_CACHE_IMMEDIATE,
		FORCE_CACHE,
		ALWAYS_ASK_SERVER,
		ALLOW_STALE,
		BUNDLE,
		BodyShopMemoryCache,
	}

	public delegate void ImageCallback( ImageCacheData cacheData );

	public class ImageCacheData
	{
		public string cacheID;
		public string url;
		public Texture2D texture;
		public string error;
		/// <summary>
		/// The caller's own object, handed back unchanged.
		/// </summary>
		public object data;
	}

	/// <summary>
	/// When set, the cache folder is made if it is missing before an image is saved.
	/// </summary>
	public static bool doCreatePaths = false;

	private const string CACHE_FOLDER = "imageCache";

	private static ImageCacheManager _instance = null;
	public static ImageCacheManager Instance
	{
		get
		{
			if( _instance == null )
			{
				GameObject go = new GameObject( "ImageCacheManager" );
				_instance = go.AddComponent<ImageCacheManager>();
				DontDestroyOnLoad( go );
			}
			return _instance;
		}
	}

	private Dictionary<string, Texture2D> _memoryCache = new Dictionary<string, Texture2D>();
	private List<ImageCallback> _removedCallbacks = new List<ImageCallback>();

	/// <summary>
	/// Gets the image. A cached copy answers before this returns; a download answers when it ends.
	/// forceDownload skips the caches as ALWAYS_ASK_SERVER does.
	/// </summary>
	public void GetImage( string cacheID, int version, string url, ImageCallback callback, CacheMode cacheMode = CacheMode.MEMORY_DISK_CACHE, bool forceDownload = false, object data = null )
	{
		_removedCallbacks.Remove( callback );

		ImageCacheData cacheData = new ImageCacheData();
		cacheData.cacheID = cacheID;
		cacheData.url = url;
		cacheData.data = data;

		string key = cacheID + "_" + version;
		if( cacheMode != CacheMode.ALWAYS_ASK_SERVER && !forceDownload )
		{
			Texture2D texture;
			if( _memoryCache.TryGetValue( key, out texture ) )
			{
				cacheData.texture = texture;
				callback( cacheData );
				return;
			}

			string path = GetCachePath( key );
			if( File.Exists( path ) )
			{
				cacheData.texture = MakeTexture( key, File.ReadAllBytes( path ) );
				callback( cacheData );
				return;
			}
		}

		StartCoroutine( DownloadCo( key, cacheData, callback ) );
	}

	/// <summary>
	/// The callback is not called for the downloads it is waiting on.
	/// </summary>
	public void RemoveRequest( ImageCallback callback )
	{
		_removedCallbacks.Add( callback );
	}

	private IEnumerator DownloadCo( string key, ImageCacheData cacheData, ImageCallback callback )
	{
		using( WWW request = new WWW( cacheData.url ) )
		{
			yield return request;

			if( string.IsNullOrEmpty( request.error ) )
			{
				byte[] bytes = request.bytes;
				string folder = LocalStorageUtil.GetRawPersistentDataPath() + CACHE_FOLDER;
				if( doCreatePaths )
				{
					Directory.CreateDirectory( folder );
				}
				if( Directory.Exists( folder ) )
				{
					File.WriteAllBytes( GetCachePath( key ), bytes );
				}
				cacheData.texture = MakeTexture( key, bytes );
			}
			else
			{
				cacheData.error = request.error;
			}
		}

		if( !_removedCallbacks.Contains( callback ) )
		{
			callback( cacheData );
		}
	}

	private string GetCachePath( string key )
	{
		return LocalStorageUtil.GetRawPersistentDataPath() + CACHE_FOLDER + "/" + key.Replace( '/', '_' );
	}

	/// <summary>
	/// The engine decodes the image into a texture; that texture is kept in memory.
	/// </summary>
	private Texture2D MakeTexture( string key, byte[] bytes )
	{
		Texture2D texture = new Texture2D( 2, 2 );
		texture.LoadImage( bytes );
		_memoryCache[key] = texture;
		return texture;
	}
}
