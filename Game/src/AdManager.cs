using System;

/// <summary>
/// Video, offer wall and interstitial ads. This build has no ad network, so the ad manager never
/// reports a successful init, a prefetch answers "no ad" and nothing is displayed.
/// </summary>
public class AdManager
{
	private static AdManager _instance = null;
	public static AdManager Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new AdManager();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Called after a video prefetch with whether a video is ready.
	/// </summary>
	public static event Action<bool> adPrefetchVideoSuccess;
	public static event Action<string> adVideoComplete;
	public static event Action<string> offerwallReturn;
	public static event Action<string> adInterstitialComplete;
	public static event Action<string> adInterstitialFailed;

	/// <summary>
	/// No ad network is there to take the settings.
	/// </summary>
	public void Init( AdSettings settings )
	{
	}

	/// <summary>
	/// Whether the ad networks started; never, in this build.
	/// </summary>
	public bool InitCheck()
	{
		return false;
	}

	public void PreFetchVideo()
	{
		if( adPrefetchVideoSuccess != null )
		{
			adPrefetchVideoSuccess( false );
		}
	}

	public bool GetVideoPrefetchStatus()
	{
		return false;
	}

	/// <summary>
	/// There is no video to show, so the completion callback is not called.
	/// </summary>
	public void DisplayVideo()
	{
	}

	public void DislayOfferWall()
	{
	}

	public void PreFetchInterstitial()
	{
	}

	/// <summary>
	/// Reports at once that no interstitial could be shown.
	/// </summary>
	public void DisplayInterstitial()
	{
		if( adInterstitialFailed != null )
		{
			adInterstitialFailed( "no ad" );
		}
	}
}
