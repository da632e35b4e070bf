using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The program's settings, read once from "system_settings.txt" in the persistent data folder:
/// one key=value a line. A missing file or key reads as an empty string.
/// </summary>
public sealed class WELBEREXSystemSettings
{
	public const string FILE_NAME = "system_settings.txt";

	private static WELBEREXSystemSettings _instance = null;
	public static WELBEREXSystemSettings Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new WELBEREXSystemSettings();
			}
			return _instance;
		}
	}

	private Dictionary<string, string> _values = new Dictionary<string, string>();

	private WELBEREXSystemSettings()
	{
		string path = Application.persistentDataPath + "/" + FILE_NAME;
		if( File.Exists( path ) )
		{
			foreach( string line in File.ReadAllLines( path ) )
			{
				int split = line.IndexOf( '=' );
				if( split > 0 )
				{
					_values[line.Substring( 0, split ).Trim()] = line.Substring( split + 1 ).Trim();
				}
			}
		}
	}

	/// <summary>
	/// The game server's host and port, with no scheme; empty when unset.
	/// </summary>
	public string ServerURL
	{
		get
		{
			return Get( "ServerURL" );
		}
	}

	public string Get( string key )
	{
		string value;
		return _values.TryGetValue( key, out value ) ? value : string.Empty;
	}
}
