/*
 * Lets the player pick one of several saved games found at login, then logs in again with that
 * choice and moves boot on to localization. Enter takes the user list from the previous state's
 * login reply and opens a conflict box. Picking a user sends a login that forces a link to that
 * user, while cancelling sends the stored login id with empty social ids. Both requests share one
 * success handler and one failure handler. On success the handler sets up the player, store, ads
 * and leaderboard; on failure it builds an offline player; either way it requests
 * GO_LOAD_LOCALIZATION.
 */
using UnityEngine;
using AppProtos;
using pellaNo.Objects;
using pellaNo.Social;

//
// Switch user state before going to main
//
public class StateUserSelect : State
{
    /// <summary>
    /// Reply copied from StateUserCheck in Enter; the callbacks declare local variables of the same
    /// name that shadow it.
    /// </summary>
    private RestLogin restLogin;

    /// <summary>
    /// The open selection dialog; both callbacks check it for null before closing it.
    /// </summary>
    private SaveGameConflictBox conflictBox;
    
    public StateUserSelect()
    {

    }

    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateUserSelect();

        // Valid only when entered from StateUserCheck; any other previous state makes the cast
        // throw.
        restLogin = ((StateUserCheck)prevState).RestLogin;

        // The box calls UserSelectedCb with the picked user, or CancelUserSelectionCb on cancel;
        // each callback sends a new login.
        conflictBox = SaveGameConflictBox.CreateForBoot(restLogin.PayloadReply.users, UserSelectedCb, new EventDelegate(CancelUserSelectionCb));
        conflictBox.Open();
    }

    void UserSelectedCb(User selectedUser)
    {
        if (conflictBox != null)
        {
            conflictBox.Close();
            // The box is destroyed only after its close animation ends.
            EventDelegate.Add(conflictBox.onCloseComplete, () => conflictBox.Destroy());
        }
        
        // Uses the chosen user's id with ForceLinkThisUser, unlike the LinkIfNoOtherUserIsLinked
        // mode used on cancel and by StateUserCheck.
        RestLogin restLogin = new RestLogin(selectedUser.id,
                                            SocialManager.Instance.UserId,
                                            SocialManager.Instance.Facebook.FBAccessToken,
                                            UserLoginRequest.UserSyncType.ForceLinkThisUser,
                                            SuccessLogin,
                                            FailureLogin);
        
        NetworkRestCenter.Instance.Execute(restLogin);
    }

    void CancelUserSelectionCb()
    {
        if (conflictBox != null)
        {
            conflictBox.Close();
            EventDelegate.Add(conflictBox.onCloseComplete, () => conflictBox.Destroy());
        }
        
        // Cancelling sends empty social and Facebook ids, so the login is not tied to those
        // accounts.
        RestLogin restLogin = new RestLogin(PlayerLoginValues.Instance.StoredLoginId,
                                            string.Empty,
                                            string.Empty,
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
    /// Unlike the copy in StateUserCheck, this does not prefetch a video after init.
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

        AdManager.Instance.Init(AdData);
    }

    void SuccessLogin(RestLogin restLogin)
    {
        // users[0] is read before the status check, so the reply must hold at least one user even
        // on an error status.
        PlayerLoginValues.Instance.ProcessLoginRespone(restLogin.PayloadReply, restLogin.PayloadReply.users[0]);

        // Any status other than ExistingUserFound is only logged; setup and the state switch still
        // go ahead.
        if (restLogin.PayloadReply.status != UserLoginResponse.Status.ExistingUserFound)
        {
            gtLogger.LogError(">> Something went wrong with login and userId [" + restLogin.PayloadReply.payloadSecurity.userId);
        }

        // Takes the id that was sent in the request, not one from the reply.
        SocialManager.Instance.LinkedSocialId = restLogin.PayloadSent.googlePlayId;

        // With no Facebook token sent, the Facebook link is dropped and the session logged out.
        if (string.IsNullOrEmpty(restLogin.PayloadSent.facebookAuthToken))
        {
            SocialManager.Instance.LinkedFacebookId = string.Empty;
            SocialManager.Instance.Facebook.Logout();
        }

        StoreMenu.InitializeIAPManager();

        CreateAdSettingsData(restLogin.PayloadReply.users[0].id);
        LeaderboardUtils.UpdateSongLeaderboard();

        manager.RequestSwitch((int)BootFSM.StateTransition.GO_LOAD_LOCALIZATION);
    }

    void FailureLogin(Error error)
    {
        string errorString = string.Empty;
        if (error != null)
        {
            errorString = error.message.ToString();
        }

        gtLogger.LogError("Error", ">>> FAIL - call to server login returned with an error {0}", errorString);
        // Same offline fallback as StateUserCheck: the player is built from the stored login
        // values, and boot continues.
        WELBEREXGameManager.Instance.Player = new Player(PlayerLoginValues.Instance);
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_LOAD_LOCALIZATION);
    }
}
