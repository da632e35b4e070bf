using System;
using System.Collections.Generic;
using pellaNo.Social;

/// <summary>
/// The player's social accounts: the platform games service (achievements, leaderboards, friends)
/// and Facebook. This build has no games service client, so sign-in always answers "not signed
/// in" at once and the service calls report failure; Facebook goes through gtFacebook.
/// </summary>
public class SocialManager
{
	private static SocialManager _instance = null;
	public static SocialManager Instance
	{
		get
		{
			if( _instance == null )
			{
				_instance = new SocialManager();
			}
			return _instance;
		}
	}

	private bool _isAuthenticated = false;

	/// <summary>
	/// Null until InitFacebook has been called; Init calls it.
	/// </summary>
	public gtFacebook Facebook { get; private set; }

	/// <summary>
	/// Set once a sign-in failed or was cancelled, so the boot does not ask again.
	/// </summary>
	public bool DidCancelAuthentication { get; set; }

	/// <summary>
	/// The signed-in games service id; empty when not signed in.
	/// </summary>
	public string UserId { get; private set; }
	public string UserName { get; private set; }

	/// <summary>
	/// The games service and Facebook ids linked to the saved player.
	/// </summary>
	public string LinkedSocialId { get; set; }
	public string LinkedFacebookId { get; set; }

	private SocialManager()
	{
		UserId = string.Empty;
		UserName = string.Empty;
		LinkedSocialId = string.Empty;
		LinkedFacebookId = string.Empty;
	}

	/// <summary>
	/// Sets up Facebook, then calls back.
	/// </summary>
	public void Init( Action<bool> callback )
	{
		InitFacebook( delegate()
		{
			if( callback != null )
			{
				callback( true );
			}
		} );
	}

	/// <summary>
	/// Makes the Facebook wrapper and starts the SDK; initialized is called once the SDK is ready.
	/// </summary>
	public void InitFacebook( Action initialized )
	{
		Facebook = new gtFacebook();
		Facebook.Init( delegate()
		{
			if( initialized != null )
			{
				initialized();
			}
		}, delegate( bool isGameShown )
		{
		} );
	}

	/// <summary>
	/// Signs in to the games service; answers false at once, as no service is there.
	/// </summary>
	public void Authenticate( Action<bool> callback )
	{
		_isAuthenticated = false;
		if( callback != null )
		{
			callback( _isAuthenticated );
		}
	}

	public bool IsAuthenticated()
	{
		return _isAuthenticated;
	}

	public void Logout()
	{
		_isAuthenticated = false;
		UserId = string.Empty;
		UserName = string.Empty;
	}

	/// <summary>
	/// The signed-in player's friends on the games service; an empty list when not signed in.
	/// </summary>
	public void GetFriends( Action<List<string>> callback )
	{
		if( callback != null )
		{
			callback( new List<string>() );
		}
	}

	/// <summary>
	/// Reports achievement progress, in percent; the callback gets false when nothing was sent.
	/// </summary>
	public void ReportProgress( string achievementId, double progress, Action<bool> callback = null )
	{
		if( callback != null )
		{
			callback( _isAuthenticated );
		}
	}

	public void ReportScore( long score, string leaderboardId, Action<bool> callback )
	{
		if( callback != null )
		{
			callback( _isAuthenticated );
		}
	}
}
