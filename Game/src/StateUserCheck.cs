/*
 * Logs in with the stored login id, the social user id and the Facebook token, then routes on the
 * reply. When several users match, the request is kept for the user-select step. A new or existing
 * user is applied to the player values, links the social id, sets up purchases and ads, updates a
 * leaderboard, and moves on to localization. A failed request builds a default Player and also
 * moves on to localization. Any other status is only logged, and no switch is requested.
 */
using AppProtos;

using pellaNo.Objects;
using pellaNo.Social;
using UnityEngine;

//
// Set up player from data gotten from login.  
//
public class StateUserCheck : State
{
    private RestLogin _restLogin;

    public StateUserCheck()
    {
    }

    /// <summary>
    /// Set only in the multiple-users case; it stays null otherwise.
    /// </summary>
    public RestLogin RestLogin
    {
        get
        {
            return _restLogin;
        }
    }

    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();
       
        RestLogin restLogin = new RestLogin(PlayerLoginValues.Instance.StoredLoginId, 
                                            SocialManager.Instance.UserId,
                                            SocialManager.Instance.Facebook.FBAccessToken,
                                            UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked,
                                            SuccessLogin,
                                            FailureLogin);
        
        NetworkRestCenter.Instance.Execute(restLogin);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
    }

    /// <summary>
    /// Every ad id and setting here is fixed; only the user id changes between calls.
    /// </summary>
    private void CreateAdSettingsData(string argUserId)
    {
        AdSettings AdData = new AdSettings();

        AdData.userID = argUserId;

        AdData.fyberAppID = "YOUR_FYBER_APP_ID";
        AdData.fyberOwCurrencyName = "gems";
        AdData.fyberSecurityToken = "YOUR_FYBER_SECURITY_TOKEN";
        AdData.fyberVideoCurrencyName = "video_reward";

        AdData.mopubInterstitialAppID_Phone = "YOUR_MOPUB_PHONE_AD_UNIT_ID";
        AdData.mopubInterstitialAppID_Tablet = "YOUR_MOPUB_TABLET_AD_UNIT_ID";

        AdData.videoResponseWaitTimeSecs = 20.0f;

        AdManager.Instance.Init(AdData);

        // The video is prefetched only when the ad manager reports a successful init.
        if (AdManager.Instance.InitCheck())
        {
            AdManager.Instance.PreFetchVideo();
        }
    }    

    void SuccessLogin(RestLogin restLogin)
    {
        switch (restLogin.PayloadReply.status)
        {
            case UserLoginResponse.Status.MultipleUsersFound:
                _restLogin = restLogin;
                manager.RequestSwitch((int)BootFSM.StateTransition.GO_USER_SELECT);
                break;
                
            case UserLoginResponse.Status.NewUserCreated:
            case UserLoginResponse.Status.ExistingUserFound:
                // Both statuses rely on users[0] being present in the reply.
                PlayerLoginValues.Instance.ProcessLoginRespone(restLogin.PayloadReply, restLogin.PayloadReply.users[0]);
                // The id linked here is the one sent in the request, not one returned by the
                // server.
                SocialManager.Instance.LinkedSocialId = restLogin.PayloadSent.googlePlayId;
                StoreMenu.InitializeIAPManager();
                CreateAdSettingsData(restLogin.PayloadReply.users[0].id);
                LeaderboardUtils.UpdateSongLeaderboard();
                manager.RequestSwitch((int)BootFSM.StateTransition.GO_LOAD_LOCALIZATION);
                break;

            default:
                gtLogger.LogError("Something went wrong with login! Status " + restLogin.PayloadReply.status);
                break;
        }
    }

    //
    // If we fail to login, we'll go to a default player state and say the login failed
    // in the player values.
    //
    private void FailureLogin(Error error)
    {
        string errorString = string.Empty;
        // The error can be null, in which case an empty string is logged.
        if (error != null)
        {
            errorString = error.message.ToString();
        }

        gtLogger.LogError("Error", ">>> FAIL - call to server login returned with an error {0}", errorString);
        // The default player is built from whatever login values are already stored.
        WELBEREXGameManager.Instance.Player = new Player(PlayerLoginValues.Instance);
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_LOAD_LOCALIZATION);
    }
}
