using AppProtos;

using UnityEngine;

public class StateDownload : State
{
	InitResponse _initResponse = null;
	
	/// <summary>
	/// Constructor
	/// </summary>
	public StateDownload() 
		: base() 
	{}
	
	/// <summary>
	/// Enters the state.
	/// </summary>
	public override void Enter( State prevState )
	{
		pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();
		
		// Grab our InitResponse from the state manager. We expect to have one.
		_initResponse = (manager as BootFSM).InitResponse;		
		// A download is only attempted with an init response and data not yet loaded; data already
		// done skips straight to user check.
		if( _initResponse != null && StaticDataManager.Instance.IsDone == false )
		{
			if( DiskSpaceCheck.HasEnoughSpace() )
			{
				StaticDataManager.Instance.DownloadStaticData( _initResponse.staticDataUrl, _initResponse.staticVersion, OnDownloadSuccess, OnDownloadFailure );
			}
			else
			{
				// With too little free disk space the download is handed to the error handler
				// along with these callbacks.
				StaticDataErrorHandler.HandleError( LocalStorageUtil.ErrorCodeType.SPACE, _initResponse.staticDataUrl, _initResponse.staticVersion, OnDownloadSuccess, OnDownloadFailure );
			}
		}
		else if( StaticDataManager.Instance.IsDone == true )
		{
			manager.RequestSwitch( (int)BootFSM.StateTransition.GO_USER_CHECK );
		}
		else
		{
			gtLogger.LogError( "Bootup State Download Error" );
		}
	}

	/// <summary>
	/// Updates the state.
	/// </summary>
	/// <param name="dt">delta time</param>
	public override void Update( float dt )
	{
	}

	/// <summary>
	/// Exits the state.
	/// </summary>
	/// <param name="nextState">next state</param>
	public override void Exit( State nextState )
	{
		ChatManager.Instance.OneTimeInit();
		
		// A stored version other than 1.1.0 clears the asset cache once and then records 1.1.0; a
		// first run only records it.
		bool shouldClearCache = false;
		if( PlayerPrefs.HasKey("GameVersion") )
		{
			if( PlayerPrefs.GetString("GameVersion") != "1.1.0" )
			{
				PlayerPrefs.SetString( "GameVersion", "1.1.0" );
				PlayerPrefs.Save();
				shouldClearCache = true;
			}
		}
		else
		{
			PlayerPrefs.SetString( "GameVersion", "1.1.0" );
			PlayerPrefs.Save();
		}
		
		if( shouldClearCache == true )
		{
			Caching.CleanCache();
		}
		
		// The manifest counter goes up by one on every exit, while the load uses the value from
		// before; for example, a stored 4 loads with 4 and saves 5.
		int manifestVersion = 0;
		if( PlayerPrefs.HasKey( "AssetBundleManifest" ) )
		{
			manifestVersion = PlayerPrefs.GetInt( "AssetBundleManifest" );
		}
		PlayerPrefs.SetInt( "AssetBundleManifest", manifestVersion + 1 );
		PlayerPrefs.Save();
		
		// force log off
		LogCategory.AssetManager.SetEnabled( false );
		
		// The CRC delegate must be set before loading the manifest so asset lookups can check CRCs
		// against static data.
		AssetManager.Instance.SetGetAssetCrcDelegate( StaticDataManager.StaticGetAssetCrc );
		AssetManager.Instance.LoadManifest( StaticDataManager.Instance.AssetBaseUrl + StaticDataManager.Instance.LocationManifestUrl + "manifest", manifestVersion );
	}
	
	/// <summary>
	/// Called when static data download and localization load is succeed.
	/// Move to next state
	/// </summary>
	private void OnDownloadSuccess()
	{
		GALSAZOLanguageSelection.SharedInstance.Init(StaticDataManager.Instance.SupportedLanguagesDic);
		manager.RequestSwitch( (int)BootFSM.StateTransition.GO_USER_CHECK );
	}
	/// <summary>
	/// Handling the static data error, if the download failed again, show 
	/// install failure window, showing the alert box here.
	/// </summary>
	private void OnDownloadFailure()
	{
		// Retrying through the handler with the same callbacks means each further failure lands
		// back here.
		StaticDataErrorHandler.HandleError( LocalStorageUtil.ErrorCodeType.DOWNLOAD, _initResponse.staticDataUrl, _initResponse.staticVersion, OnDownloadSuccess, OnDownloadFailure );
	}
}
