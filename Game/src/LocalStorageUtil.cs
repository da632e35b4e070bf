using System.Collections;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;

/// <summary>
/// Files under Application.persistentDataPath. Names are taken relative to the folder stack:
/// Push enters a subfolder and Pop leaves it, so each Push needs its Pop. Downloads run as
/// coroutines on the shared instance, which lives on its own object across scene loads.
/// </summary>
public class LocalStorageUtil : MonoBehaviour
{
	public enum ErrorCodeType
	{
		SPACE,
		DOWNLOAD,
		LowDiskSpace,
		NetworkDisconnected,
	}

	public delegate void AsyncIOOperationCompleteDelegate( FileDetails fileDetails );
	public delegate void DownloadError( string error, ErrorCodeType errorCode );

	private static LocalStorageUtil _sharedInstance = null;
	private static List<string> _folders = new List<string>();

	public static LocalStorageUtil SharedInstance
	{
		get
		{
			if( _sharedInstance == null )
			{
				GameObject go = new GameObject( "LocalStorageUtil" );
				_sharedInstance = go.AddComponent<LocalStorageUtil>();
				DontDestroyOnLoad( go );
			}
			return _sharedInstance;
		}
	}

	/// <summary>
	/// The persistent data folder with a trailing "/", whatever folders are pushed.
	/// </summary>
	public static string GetRawPersistentDataPath()
	{
		return Application.persistentDataPath + "/";
	}

	private static string GetPath( string name )
	{
		string path = GetRawPersistentDataPath();
		for( int i = 0; i < _folders.Count; i++ )
		{
			path += _folders[i] + "/";
		}
		return path + name;
	}

	public static void Push( string folder )
	{
		_folders.Add( folder );
	}

	public static void Pop()
	{
		if( _folders.Count > 0 )
		{
			_folders.RemoveAt( _folders.Count - 1 );
		}
	}

	public static void MakeDir( string name )
	{
		Directory.CreateDirectory( GetPath( name ) );
	}

	/// <summary>
	/// Removes the folder and everything in it; a missing folder is not an error.
	/// </summary>
	public static void RemoveDir( string name )
	{
		string path = GetPath( name );
		if( Directory.Exists( path ) )
		{
			Directory.Delete( path, true );
		}
	}

	public static bool Exists( string name )
	{
		string path = GetPath( name );
		return File.Exists( path ) || Directory.Exists( path );
	}

	/// <summary>
	/// Opens the file for reading, or gives null when it does not exist. The caller closes it.
	/// </summary>
	public static Stream OpenStream( string name )
	{
		string path = GetPath( name );
		if( File.Exists( path ) )
		{
			return File.OpenRead( path );
		}
		return null;
	}

	/// <summary>
	/// Writes every file of the zip into the current folder, keeping the folders named in it.
	/// </summary>
	public static void UnzipAndSaveZipData( byte[] zipData )
	{
		using( ZipInputStream zipStream = new ZipInputStream( new MemoryStream( zipData ) ) )
		{
			ZipEntry entry = zipStream.GetNextEntry();
			while( entry != null )
			{
				string path = GetPath( entry.Name );
				if( entry.IsDirectory )
				{
					Directory.CreateDirectory( path );
				}
				else
				{
					Directory.CreateDirectory( Path.GetDirectoryName( path ) );
					using( FileStream file = File.Create( path ) )
					{
						zipStream.CopyTo( file );
					}
				}
				entry = zipStream.GetNextEntry();
			}
		}
	}

	/// <summary>
	/// Downloads url and saves it as saveAs in the current folder. Success gets the saved file's
	/// details; failure gets the error, with LowDiskSpace when there is too little room,
	/// NetworkDisconnected when the server could not be reached, and DOWNLOAD otherwise.
	/// </summary>
	public void Download( string url, string saveAs, AsyncIOOperationCompleteDelegate success, DownloadError failure )
	{
		if( !DiskSpaceCheck.HasEnoughSpace() )
		{
			if( failure != null )
			{
				failure( "Not enough disk space for " + saveAs, ErrorCodeType.LowDiskSpace );
			}
			return;
		}

		StartCoroutine( DownloadCo( url, saveAs, GetPath( saveAs ), success, failure ) );
	}

	private IEnumerator DownloadCo( string url, string saveAs, string path, AsyncIOOperationCompleteDelegate success, DownloadError failure )
	{
		using( WWW request = new WWW( url ) )
		{
			yield return request;

			if( string.IsNullOrEmpty( request.error ) )
			{
				byte[] data = request.bytes;
				File.WriteAllBytes( path, data );

				FileDetails fileDetails = new FileDetails( saveAs, data, success );
				fileDetails.isOperationComplete = true;
				if( success != null )
				{
					success( fileDetails );
				}
			}
			else if( failure != null )
			{
				ErrorCodeType errorCode = NetworkErrorHandler.Instance.IsConnectionError( request ) ? ErrorCodeType.NetworkDisconnected : ErrorCodeType.DOWNLOAD;
				failure( request.error + " " + url, errorCode );
			}
		}
	}
}
