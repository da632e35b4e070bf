using AppProtos;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Tells the player about failed server calls. A connection error offers a retry; any other
/// error is shown with a restart button. The boot UI shows the alert while it exists, the game's
/// notification queue after that. Without either nothing is shown.
/// </summary>
public class NetworkErrorHandler
{
	private static readonly NetworkErrorHandler instance = new NetworkErrorHandler();

	public static NetworkErrorHandler Instance
	{
		get
		{
			return instance;
		}
	}

	private NetworkErrorHandler()
	{
	}

	/// <summary>
	/// An error the server sent back, or one found in its reply.
	/// </summary>
	public void HandleError( Error error )
	{
		showErrorConfirmAndRestart( error.GetType().Name, error.message.ToString(), error.cause );
	}

	/// <summary>
	/// True when the request failed without any reply from the server, so sending it again may work.
	/// </summary>
	public bool IsConnectionError( WWW request )
	{
		return !string.IsNullOrEmpty( request.error ) && (request.responseHeaders == null || request.responseHeaders.Count == 0);
	}

	/// <summary>
	/// Shows the connection error; the returned window is destroyed once the player confirms it,
	/// which is when a waiting call is sent again. Null when no window could be shown.
	/// </summary>
	public Window ShowConnectionError()
	{
		Window confirmBox = null;
		confirmBox = ShowAlert( Localization.Get( "LOC_UI_CONNECTION_ERROR" ), Localization.Get( "LOC_UI_CONNECTION_ERROR_MSG" ), Localization.Get( "LOC_UI_OK" ), new EventDelegate( delegate()
		{
			confirmBox.Close();
			confirmBox.Destroy();
		} ) );
		return confirmBox;
	}

	/// <summary>
	/// Logs the failed call and shows the error; confirming restarts the game, or the boot when the
	/// game has not started yet.
	/// </summary>
	public void showErrorConfirmAndRestart( string callName, string title, string errorText )
	{
		gtLogger.LogError( callName + " failed: " + title + " - " + errorText );

		Window confirmBox = null;
		confirmBox = ShowAlert( title, errorText, Localization.Get( "LOC_UI_RESTART" ), new EventDelegate( delegate()
		{
			confirmBox.Close();
			if( WELBEREXGameManager.Instance != null )
			{
				WELBEREXGameManager.Instance.Restart();
			}
			else
			{
				Application.LoadLevel( Application.loadedLevelName );
			}
		} ) );
	}

	private Window ShowAlert( string title, string text, string buttonText, EventDelegate callback )
	{
		Window confirmBox = null;
		if( gtSingleton<UIBoot>.Exists() )
		{
			confirmBox = gtSingleton<UIBoot>.Instance.ShowAlert( title, text, buttonText, callback );
			if( confirmBox != null )
			{
				confirmBox.GetComponent<UIPanel>().depth = 401;
				confirmBox.Open();
			}
		}
		else if( gtSingleton<NotificationManager>.Exists() )
		{
			confirmBox = ConfirmationBox.Create( title, text, buttonText, callback );
			if( confirmBox != null )
			{
				confirmBox.GetComponent<UIPanel>().depth = 401;
				gtSingleton<NotificationManager>.Instance.QueueNotification( confirmBox, true );
			}
		}
		return confirmBox;
	}
}
