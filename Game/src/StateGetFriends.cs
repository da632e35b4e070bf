/*
 * Collects friend ids from the linked social account and the linked Facebook account, then posts
 * them to the server before moving to the load step. A source is asked only when it is logged in
 * and its linked id matches its current user id. Social friends are fetched first, and that
 * callback chains the Facebook request. A list that is never fetched is sent as null. When neither
 * source qualifies, the state goes straight to loading.
 */
using AppProtos;
using pellaNo.Social;
using System.Collections.Generic;

sealed class StateGetFriends : State
{
	private List<string> _socialIds = null;
	private List<string> _facebookIds = null;

	public override void Enter( State prevState )
	{
		pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

		// Resetting the lists keeps a re-entered state from resending lists it fetched earlier.
		_socialIds = null;
		_facebookIds = null;

		if( SocialManager.Instance.IsAuthenticated() && ( SocialManager.Instance.LinkedSocialId == SocialManager.Instance.UserId ) )
		{
			SocialManager.Instance.GetFriends( OnGetSocialFriends );
		}
		else if( SocialManager.Instance.Facebook.IsLoggedIn() && ( SocialManager.Instance.LinkedFacebookId == SocialManager.Instance.Facebook.UserId ) )
		{
			SocialManager.Instance.Facebook.GetFriends( OnGetFacebookFriends );
		}
		else
		{
			manager.RequestSwitch( (int)BootFSM.StateTransition.GO_LOAD );
		}
	}

	public override void Update( float dt )
	{
	}

	public override void Exit( State nextState )
	{
	}

	private void OnGetSocialFriends( List<string>socialIds )
	{
		_socialIds = socialIds;

		if( SocialManager.Instance.Facebook.IsLoggedIn() && ( SocialManager.Instance.LinkedFacebookId == SocialManager.Instance.Facebook.UserId ) )
		{
			SocialManager.Instance.Facebook.GetFriends( OnGetFacebookFriends );
		}
		else
		{
			SendFriendsToServer();
		}
	}

	private void OnGetFacebookFriends( List<string> facebookIds )
	{
		_facebookIds = facebookIds;
		SendFriendsToServer();
	}


	private void SendFriendsToServer()
	{
		// The error callback is null, so only a successful reply moves the boot forward.
		RestFriendsSocialNetworkAdd restFriendsSocialNetworkAdd = new RestFriendsSocialNetworkAdd( _socialIds, _facebookIds, OnSendFriendsToServer, null );
		NetworkRestCenter.Instance.Execute( restFriendsSocialNetworkAdd );
	}

	private void OnSendFriendsToServer( GetSocialDataResponse socialDataResponse )
	{
		manager.RequestSwitch( (int)BootFSM.StateTransition.GO_LOAD );
	}
}
