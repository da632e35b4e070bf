using UnityEngine;
using System.Collections;

using pellaNo.Objects;

public class Boot : MonoBehaviour
{
	private BootFSM _myFSM = null;

	/// <summary>
	/// The Unity Awake lifetime hook.
	/// </summary>
	///
	/// <remarks>
	/// This will only be called by the engine on a GameObject that has had 
	/// Awake triggered.
	/// </remarks>
	
	void Awake()
	{
		// vSync is turned off because a nonzero vSyncCount makes Unity ignore targetFrameRate.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 30;
		
		WELBEREXGameManager.InitAnalytics();
		WELBEREXGameManager.LogApplicationStart();
		// The intro movie plays before the boot UI and state machine are created.
		Handheld.PlayFullScreenMovie("Zenmetor_GMAN_Android.3gp", Color.black, FullScreenMovieControlMode.Hidden , FullScreenMovieScalingMode.AspectFit);
		
		// create the UI in Boot
		gtSingleton<UIBoot>.Create();
		// PostLoad runs only if Create actually produced the singleton.
		if( gtSingleton<UIBoot>.Exists() )
		{
			gtSingleton<UIBoot>.PostLoad();
		}

		// Create FSM
		_myFSM = new BootFSM( this );
	}
	
	/// <summary>
	/// The state machine advances only through this per-frame update, so nothing in boot moves
	/// until Awake has built it.
	/// </summary>
	void Update()
	{
		if( _myFSM != null )
		{
			_myFSM.Update( Time.deltaTime );
		}
	}

	/// <summary>
	/// Download a ZIP file from the specified address.
	/// </summary>
	/// <param name='url'>
	///	Location of the ZIP file we want to download.
	/// </param>
	/// <param name='successCallback'>
	///	What to do if we are successful.
	/// </param>
	/// <param name='failureCallback'>
	///	What to do on failure.
	/// </param>
	public void DownloadZip(
		string url,
		DownloadZipSuccess successCallback,
		DownloadZipFailure failureCallback )
	{
		StartCoroutine( DownloadZipCo( url, successCallback, failureCallback ) );
	}

	/// <summary>
	/// The coroutine that downloads the ZIP file from web
	/// </summary>
	/// <returns>
	///	The coroutine.
	/// </returns>
	/// <param name='url'>
	///	URL for Zip file.
	/// </param>
	/// <param name='successCallback'>
	///	Success callback.
	/// </param>
	/// <param name='failureCallback'>
	///	Failure callback.
	/// </param>
	IEnumerator DownloadZipCo(
		string url,
		DownloadZipSuccess successCallback,
		DownloadZipFailure failureCallback )
	{
		// The using block disposes the request once either callback returns, so callbacks must
		// copy what they need from the bytes or error first.
		using( WWW dataDlWWW = new WWW( url ) )
		{
			yield return dataDlWWW;

			// A non-null error means failure; both callbacks are optional, and with neither set
			// the result is discarded.
			if( dataDlWWW.error != null )
			{
				if( failureCallback != null )
				{
					failureCallback.Invoke( dataDlWWW.url, dataDlWWW.error );
				}
			}
			else
			{
				if( successCallback != null )
				{
					successCallback.Invoke( dataDlWWW.bytes );
				}
			}
		}
	}

	/// <summary>
	/// Delegate for Download Zip Success
	/// </summary>
	public delegate void DownloadZipSuccess( byte[] bytes );

	/// <summary>
	/// Delegate for Download Zip Failure
	/// </summary>
	public delegate void DownloadZipFailure( string url, string error );
}
