/*
 * Wraps the Facebook Unity SDK for login, the signed-in user's profile name and the friend list.
 * Results come back through two stored delegates: m_callback for login and profile replies, and
 * m_friendCallback for friend replies, each replaced by the next call that sets it. A successful
 * login reports LoginSuccess at once and starts a "/me" Graph request, whose reply later reports
 * LoginComplete or LoginFailure to the same callback. The id, token and name properties return an
 * empty string while no user is logged in.
 */
using System.Collections.Generic;
using Facebook.Unity;
using UnityEngine;

namespace pellaNo.Social
{
	public class gtFacebook
	{
		public enum EFBResponseType
		{
			LoginSuccess,
			LoginComplete,
			LoginFailure,
			LoginCancel,
			FriendFetchFail,
		}

		public delegate void FacebookResponse( EFBResponseType type, IResult result);
		public delegate void FriendRespone( List<string> friendIds);

		FriendRespone m_friendCallback;

		/// <summary>
		/// The name is set only after OnFacebookIDComplete has run with a callback stored, so until
		/// then this returns null even when logged in.
		/// </summary>
		public string Name
		{
			get
			{
				if( FB.IsLoggedIn)
				{
					return _name;
				}

				return string.Empty;
			}
		}

		public string UserId
		{
			get
			{
				if( FB.IsLoggedIn)
				{
					return AccessToken.CurrentAccessToken.UserId;
				}

				return string.Empty;
			}
		}

		public string FBAccessToken
		{
			get
			{
				if( FB.IsLoggedIn)
				{
					return AccessToken.CurrentAccessToken.TokenString;
				}

				return string.Empty;
			}
		}

		FacebookResponse m_callback;

		string _name;

		public void Init()
		{
			FB.Init(delegate{gtLogger.Log( GameCenterManager.LOG_CATEGORY, "FB.Init completed: Is user logged in? " + FB.IsLoggedIn);}, delegate(bool isGameShown){gtLogger.Log( GameCenterManager.LOG_CATEGORY, "Is game showing? " + isGameShown);});
		}

		public void Init(InitDelegate initCallback, HideUnityDelegate hideCallback)
		{
			FB.Init(initCallback, hideCallback);
		}

		public void Login( List<string> permissions, FacebookResponse callback = null)
		{
			// When already logged in, the callback passed in is stored and invoked immediately.
			if(FB.IsLoggedIn)
			{
				// The result argument is null on this path, so callbacks must not assume it is
				// set.
				m_callback = callback;

				if( m_callback != null)
				{
					m_callback( EFBResponseType.LoginComplete, null);
				}

				return;
			}

			m_callback = callback;

			FB.LogInWithReadPermissions(permissions, LoginCallback);
		}

		public void Login( FacebookResponse callback = null)
		{
			List<string> permissions = new List<string>(){"public_profile", "email", "user_friends"};

			Login(permissions, callback);
		}

		public bool IsLoggedIn()
		{
			return FB.IsLoggedIn;
		}

		public void Logout()
		{
			if(!FB.IsLoggedIn)
			{
				return;
			}

			FB.LogOut();
		}

		public void GetFacebookID()
		{
			// this returns facebook id and name
			FB.API("/me?access_token=" + FBAccessToken, Facebook.Unity.HttpMethod.GET, OnFacebookIDComplete);
		}

		public void GetFriends( FriendRespone friendCallback = null)
		{
			// Any earlier callback is replaced, so every friend reply still pending is delivered
			// to this one.
			m_friendCallback = friendCallback;

			FB.API("/me/friends", Facebook.Unity.HttpMethod.GET, OnFindFriendComplete);
		}

		/// <summary>
		/// Error is checked before Cancelled, so a result carrying both reports LoginFailure.
		/// </summary>
		void LoginCallback(ILoginResult result)
		{
			if (result.Error != null)
			{
				if( m_callback != null)
				{
					m_callback( EFBResponseType.LoginFailure, result);
				}
			}
			else if( result.Cancelled)
			{
				if( m_callback != null)
				{
					m_callback( EFBResponseType.LoginCancel, result);
				}
			}
			else
			{
				GetFacebookID();

				if( m_callback != null)
				{
					m_callback( EFBResponseType.LoginSuccess, result);
				}
			}
			
		}

		void OnFacebookIDComplete(IGraphResult result)
		{
			// With no callback stored, the reply is dropped entirely, including the name.
			if( m_callback != null)
			{
				if (result.Error != null)
				{
					m_callback(EFBResponseType.LoginFailure, result);
				}
				else
				{
                    // Check for null, just to be safe
                    if (result.ResultDictionary != null)
                    {
                        // Log the result entries
                        foreach (KeyValuePair<string, object> pair in result.ResultDictionary)
                        {
                            gtLogger.Log(GameCenterManager.LOG_CATEGORY, pair);
                        }

                        // Get this user's facebook name.
                        Utilities.ObjectExtensions.TryGetValue(result.ResultDictionary, "name", out _name);
                    }

					// LoginComplete is sent even when the dictionary is null or has no "name"
					// entry.
					m_callback(EFBResponseType.LoginComplete, result);
				}
			}
		}

		void OnFindFriendComplete(IGraphResult result)
		{
            if (m_friendCallback == null)
            {
                return;
            }

			List<string> friendIds = null;

            if (result.Error == null)
            {   
                 // Expects "data" to be a list of dictionaries that each hold "id" and "name"; any
                 // other shape throws a cast or key exception here or in the loop.
                 var friends = (List<object>)result.ResultDictionary["data"];
   
                if(friends.Count > 0)
                {
                    friendIds = new List<string>();

                    for (int i = 0; i < friends.Count; i++)
                    {
                        Dictionary<string, object> singleFriend = (Dictionary<string, object>) friends[i];
                        string id = singleFriend["id"].ToString();
						string name = singleFriend["name"].ToString();
						friendIds.Add(id);
                    }
                }
            }

            // The delegate gets null, not an empty list, both on a Graph error and when no friends
            // are listed.
            m_friendCallback(friendIds);
		}
	}
}
