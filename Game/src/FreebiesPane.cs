/*
 * A menu pane offering free rewards through rewarded videos and an offer wall. Create returns the
 * instance MenuManager already holds under this Guid, or else builds one from the prefab under the
 * menu root and registers it in Init. In the video flow, OnVideoFetched shows a fetched video, and
 * OnVideoComplete asks the server for a payout only for a finished view. Award success grants the
 * reward and syncs the player's video counters. Offer-wall payouts are requested through
 * RestOfferWallPayout, and stored offer-wall rewards are cleared once any payment comes back.
 */
using System;
using UnityEngine;
using AppProtos;
using pellaNo.Objects;

public class FreebiesPane : Menu
{
    [SerializeField]
    private UIButton videoButton;
    [SerializeField]
    private UIButton offersButton;
    [SerializeField]
    private UITexture videoTexture;
    [SerializeField]
    private UISprite videoTextureBackup;
    [SerializeField]
    private UITexture offersTexture;
    [SerializeField]
    private UISprite offersTextureBackup;

    /// <summary>
    /// Created once per run; MenuManager lookups in Create and GetGuid both use it to find this
    /// pane.
    /// </summary>
    public static readonly Guid Guid = Guid.NewGuid();
    private const string OFFER_VIDEO_CANCELLED = "CANCELLED";
    private const string OFFER_VIDEO_FINISHED = "CLOSE_FINISHED";
    private const string OFFER_VIDEO_ABORTED = "CLOSE_ABORTED";
    private const string OFFER_VIDEO_ERROR = "ERROR";
    private const string OFFER_WALL_COMPLETE = "COMPLETE";

    private static readonly string prefabPath = "Prefabs/UI/Windows/FreebiesPane";

    AppProtos.Cost.Type currCost = AppProtos.Cost.Type.None;
    /// <summary>
    /// Sent as the reward type of each video award request.
    /// </summary>
    AppProtos.GetVideoPayoutRequest.Type _rewardRequestType = AppProtos.GetVideoPayoutRequest.Type.None;

    public static FreebiesPane Create(Cost.Type currCost = Cost.Type.None)
    {
        // Reuses an already registered pane, so repeated Create calls never stack copies; currCost
        // is not applied to a reused pane.
        FreebiesPane instance = MenuManager.Instance.GetMenu(Guid) as FreebiesPane;
        if (instance)
        {
            return instance;
        }

        FreebiesPane prefab = Resources.Load(prefabPath, typeof(FreebiesPane)) as FreebiesPane;
        if (!prefab)
        {
            return null;
        }
        instance = Instantiate(prefab) as FreebiesPane;
        instance.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
        // Fixed offset below the menu root's origin.
        instance.transform.localPosition = new Vector3(0f, -225f, 0f);
        instance.transform.localScale = Vector3.one;

        instance.Init();

        return instance;
    }

    // Create the window and register it with the MenuManager
    public void Init()
    {
        MenuManager.Instance.RegisterMenu(this);

        if (videoButton != null)
            EventDelegate.Add(videoButton.onClick, OnPlayVideosClicked);

        IsInitialized = true;
    }

    public override bool Open()
    {
        // Activated before the base open, and deactivated before the base close, so visibility
        // follows these calls even if the base call fails.
        gameObject.SetActive(true);

        return base.Open();
    }

    public override bool Close()
    {
        gameObject.SetActive(false);
        return base.Close();
    }

    public override bool Pause()
    {
        return base.Pause();
    }

    public override bool UnPause()
    {
        return base.UnPause();
    }

    public override System.Guid GetGuid()
    {
        return Guid;
    }

    public void OnPlayVideosClicked()
    {
    }

    private void OnVideoFetched(bool argIsSuccess)
    {
        if (argIsSuccess)
        {
            // Unsubscribes only on success, so a failed fetch keeps listening for a later
            // successful one.
            AdManager.adPrefetchVideoSuccess -= OnVideoFetched;

            //play video, will go through OnVideoComplete after if finished or cancelled
            AdManager.Instance.DisplayVideo();
            WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Video", string.Empty);
        }
    }

    private void OnVideoComplete(string argReply)
    {
        // Only a finished view earns a reward; cancelled, aborted or error replies grant nothing.
        if (argReply == OFFER_VIDEO_FINISHED)
        {
            //give player videoreward first before granting
            RestAwardVideo req = new RestAwardVideo(_rewardRequestType,
                                                    OnVideoAwardSuccess,
                                                    OnVideoAwardError);
            NetworkRestCenter.Instance.Execute(req);
        }

        // A new video is prefetched after every completion, whatever the reply was.
        AdManager.Instance.PreFetchVideo();

    }

    private void OnVideoAwardSuccess(GetVideoPayoutResponse argReply)
    {
        if (argReply.status == GetVideoPayoutResponse.Status.Success)
        {
            WELBEREXGameManager.Instance.Player.GivePlayerAward(argReply.award);
            WELBEREXGameManager.Instance.LogAdEvent("AD_CONVERSION", "Fyber", "Video", argReply.award.item.type.ToString());
        }

        // The counters are synced from the reply even when its status is not Success.
        WELBEREXGameManager.Instance.Player.VideosWatchedToday = argReply.videosWatchedToday;
        WELBEREXGameManager.Instance.Player.UnverifiedVideosWatched = argReply.unverifiedVideoCount;

    }

    private void OnVideoAwardError(Error argError)
    {
        // A null error is dropped without logging.
        if (argError != null)
        {
            gtLogger.LogError("Failed to give player video award : " + argError.message.ToString());
        }

    }

    public void OnSeeOffersClicked()
    {
        // Call the Ad Manager to trigger the Offer Wall
        AdManager.Instance.DislayOfferWall();

        // Send an ad event with the transaction/session data
        WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Offerwall", string.Empty);
    }

    public void OnCloseVideoWatcher(bool argRemoveCallback = true)
    {
        if (argRemoveCallback)
        {
            // Unsubscribing here stops a later fetch from starting a video after the watcher is
            // closed.
            AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
        }
    }

    private void OnCloseOfferWallRewardPopup ()
    {
        RestOfferWallPayout req = new RestOfferWallPayout(OnOfferWallPayoutSuccess);
        NetworkRestCenter.Instance.Execute(req);
    }

    private void OnOfferWallPayoutSuccess(GetOfferWallPaymentsResponse reply)
    {
        // Stored rewards are cleared only when the request succeeded and returned at least one
        // payment.
        if(reply.status == GetOfferWallPaymentsResponse.Status.Success && reply.offerWallPayments.Count > 0) {
            PlayerLoginValues.Instance.ClearOfferWallRewards();
        }
    }
}
