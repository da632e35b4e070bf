/*
 * Shows a news-outlet feed message as a window. The newsfeed-data Create builds a FeedMessage from
 * server data and the outlet's static record. The FeedMessage Create loads the prefab,
 * instantiates it under the window root at the phone HUD's position, and calls Init. Init fills
 * the labels, fan count and icon, then leaves the window inactive until Open shows it with a sound
 * and the phone notification animation. The confirm button, and Back, run the caller's callback
 * and then a player emote; after closing completes, the window destroys itself.
 */
using UnityEngine;

using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;

public class SocialMediaFeed : Window
{
    private static readonly string prefabPath = "Prefabs/UI/Windows/FeedMessage";
    /// <summary>
    /// Channels are 0–255 values scaled to Unity's 0–1 range, e.g. 95/255 ≈ 0.373.
    /// </summary>
    private static readonly Color positiveFansColor = new Color(95f / 255f, 249f / 255f, 230f / 255f);
    private static readonly Color negativeFansColor = new Color(209f / 255f, 65f / 255f, 65f / 255f);

    #region serialized fields
    [SerializeField]
    private UILabel feedNameLbl;
    [SerializeField]
    private UILabel fanCountLbl;
    [SerializeField]
    private UIButton confirmBtn;
    [SerializeField]
    private UITexture newsOutletIcon;
    #endregion

    private FeedMessage feedMsg;
    private string msgText;

    #region public methods
    public static SocialMediaFeed Create(AppProtos.UserNewsfeedData showingFeedMessage, EventDelegate closeCb)
    {
        FeedMessage msg = new FeedMessage();
        msg.messageTag = showingFeedMessage.message;
        // newsOutletId is used directly as the key into the static NewsOutlet table.
        AppProtos.NewsOutlet newsService = StaticDataManager.Instance.NewsOutlet[showingFeedMessage.newsOutletId];
        msg.socialMediaName = newsService.displayName;
        msg.feedName = newsService.feedName;
        msg.newsIconAsset = newsService.imageUrl;
        msg.newsIconAssetVersion = (int)newsService.version;
        msg.associatedSongName = showingFeedMessage.songTitleString;

        return Create(msg, closeCb);
    }

    public static SocialMediaFeed Create(FeedMessage feedMessage, EventDelegate btnCallback)
    {
        // If the prefab is absent or lacks this component, Create returns null and instantiates
        // nothing.
        SocialMediaFeed prefab = Resources.Load(prefabPath, typeof(SocialMediaFeed)) as SocialMediaFeed;
        if (prefab == null)
        {
            return null;
        }

        SocialMediaFeed window = Instantiate<SocialMediaFeed>(prefab);
        // Parent is set first so the scale and position below are in the window root's local
        // space.
        window.transform.parent = UiManager.Instance.WindowRoot;
        window.transform.localScale = Vector3.one;
        window.transform.localPosition = HudManager.Instance.PhoneHud.transform.localPosition;
        window.Init(feedMessage, btnCallback);
        return window;
    }

    public void Init(FeedMessage feedMessage, EventDelegate btnCallback)
    {
        // Stored before FillInString below so the message tag's songname variable resolves.
        gtVariableTable.SetString("songname", feedMessage.associatedSongName);
        msgText = feedMessage.messageTag;
        feedMsg = feedMessage;
        // Added before the emote handler, so on click the caller's callback runs first.
        EventDelegate.Add(confirmBtn.onClick, btnCallback);
        EventDelegate.Add(confirmBtn.onClick, TriggerPlayerAnim);

        headerLabel.text = feedMsg.socialMediaName;
        feedNameLbl.text = "@" + feedMsg.feedName;
        bodyLabel.text = gtVariableTable.FillInString(msgText);

        string sign = string.Empty;
        // Positive counts get a "+ " prefix and the positive color; negative counts rely on the
        // number's own minus sign; zero hides the label, though its text is still set below.
        if (feedMsg.numFansGained > 0)
        {
            sign = "+ ";
            fanCountLbl.color = positiveFansColor;
        }
        else if (feedMsg.numFansGained < 0)
        {
            fanCountLbl.color = negativeFansColor;
        }
        else
        {
            fanCountLbl.gameObject.SetActive(false);
        }

        // E.g. numFansGained = 5 gives "+ ", the truncated 5, a space and the localized suffix.
        fanCountLbl.text = sign + WELBEREXUtilities.TruncateToString(feedMsg.numFansGained) + " " + Localization.Get("LOC_UI_HAD_FANS");

        // download and set icon
        ImageCacheManager.Instance.GetImage(feedMessage.newsIconAsset, feedMessage.newsIconAssetVersion,
                StaticDataManager.Instance.AssetBaseUrl + feedMessage.newsIconAsset,
                GetImageCb, ImageCacheManager.CacheMode.PERMANENT, false, null);
        // Hidden until Open activates it, so Create returns an inactive window.
        gameObject.SetActive(false);
        IsInitialized = true;
    }

    private void GetImageCb(ImageCacheManager.ImageCacheData data)
    {
        // if the download failed
        if (data.texture == null)
        {
            // A failed download is logged and passed to the error handler with this same callback,
            // so a retried result comes back through GetImageCb.
            gtLogger.LogError("Could not download image [" + data.cacheID + "] from [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + data.error);
            ImageErrorHandler.Instance.HandleError(data, GetImageCb, ImageCacheManager.CacheMode.PERMANENT, false);
            return;
        }

        // Clamp keeps the icon's edges from sampling the opposite side of the texture.
        data.texture.wrapMode = TextureWrapMode.Clamp;
        newsOutletIcon.mainTexture = data.texture;
    }

    protected override void Awake()
    {
        base.Awake();
        // The window destroys itself once its close has completed.
        EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
    }

    private void OnDestroy()
    {
        // Withdraws any pending icon request so the cache manager cannot call back into a
        // destroyed window.
        ImageCacheManager.Instance.RemoveRequest(GetImageCb);
    }

    public override bool Open()
    {
        gameObject.SetActive(true);

        AppProtos.Sound audio;
        // Same three-way split on the fan change as in Init: gain, loss or none.
        if (feedMsg.numFansGained > 0)
        {
            audio = AudioManager.Instance.GetSoundFromName("Auto_Positive_Social_Media");
        }
        else if (feedMsg.numFansGained < 0)
        {
            audio = AudioManager.Instance.GetSoundFromName("Auto_Negative_Social_Media");
        }
        else
        {
            audio = AudioManager.Instance.GetSoundFromName("GenericNews");
        }

        AudioManager.Instance.Play(audio, Vector3.zero, AudioResource.MusicType.Stinger, false);

        HudManager.Instance.PhoneHud.PlayPhoneNotificationAnim();

        // Check if base open returned true
        if (base.Open())
        {
            return true;
        }

        return false;
    }

    public override bool Close()
    {
        // Forwards the base result unchanged.
        if (base.Close())
        {
            return true;
        }

        return false;
    }
    #endregion public methods

    #region private methods

    private void TriggerPlayerAnim()
    {
        // play the girl's emote
        if (WELBEREXGameManager.Instance.Player.PlayerCharacter != null)
        {
            GenericCharController character = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
            if (character != null)
            {
                // ProjectFinish maps to sad; unlisted types play no emote.
                switch (feedMsg.type)
                {
                    case AppProtos.NewsOutletMessage.Type.ProjectFinish:
                        character.TriggerSad();
                        break;
                    case AppProtos.NewsOutletMessage.Type.ProjectBad:
                        character.TriggerAngry();
                        break;
                    case AppProtos.NewsOutletMessage.Type.ProjectGood:
                        character.TriggerHappy();
                        break;
                    default:
                        break;
                }
            }
        }
    }
    #endregion private methods

    public override bool Back()
    {
        // Back runs the confirm handlers directly (caller callback, then emote) and always reports
        // the back action handled.
        EventDelegate.Execute(confirmBtn.onClick);
        return true;
    }
}
