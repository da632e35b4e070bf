/*
 * A notification window showing the image of an item the player received. Both Create overloads
 * build it from the prefab under the window root at the phone HUD's local position, then Init
 * looks up the durable item and stores the claim callback. Only body items request an image; it
 * arrives asynchronously through GetImageCb, and failures go to ImageErrorHandler with the same
 * callback. The window destroys itself once closing completes, and OnDestroy drops any pending
 * image request.
 */
using AppProtos;
using pellaNo.Objects;
using pellaNo.Manager;
using UnityEngine;

public class ItemReceivedNotify : Window
{
    [SerializeField]
    private UITexture itemTxtr;

    private EventDelegate itemClaimed;

    private static readonly string prefabPath = "Prefabs/UI/Windows/ItemReceivedNotify";

    public static ItemReceivedNotify Create(QuestRewardData item, EventDelegate itemClaimedCb)
    {
        ItemReceivedNotify instance = CreateInstance();
        instance.Init(item, itemClaimedCb);
        return instance;
    }

    public static ItemReceivedNotify Create(ItemAwarded item, EventDelegate itemClaimedCb)
    {
        ItemReceivedNotify instance = CreateInstance();
        instance.Init(item, itemClaimedCb);
        return instance;
    }
     
    private static ItemReceivedNotify CreateInstance()
    {
        ItemReceivedNotify prefab = Resources.Load(prefabPath, typeof(ItemReceivedNotify)) as ItemReceivedNotify;
        if(!prefab)
        {
            return null;
        }

        ItemReceivedNotify instance = Instantiate(prefab) as ItemReceivedNotify;
        instance.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
        instance.transform.localScale = Vector3.one;
        // Copies the phone HUD's local position, so the window appears where that HUD sits.
        instance.transform.localPosition = gtSingleton<HudManager>.Instance.PhoneHud.transform.localPosition;
        instance.bodyLabel.text = Localization.Get("LOC_UI_CLOTHING_NOTIFICATION");
        return instance;
    }

    private void Init(ItemAwarded item, EventDelegate del)
    {
        if (!IsInitialized)
        {
            // Init runs only once per instance; a repeated call keeps the first item and callback.
            GetDurableImage(item.item.type, item.item.refId);
            Setup(del);
            IsInitialized = true;
        }
    }

    private void Init(QuestRewardData item, EventDelegate del)
    {
        if (!IsInitialized)
        {
            GetDurableImage(item.rewardType, item.refId);
            Setup(del);
            IsInitialized = true;
        }
    }

    private void GetDurableImage(AwardableEnum type, int refId)
    {

        var durAsset = WELBEREXUtilities.GetDurableItem(type, refId);
        if (durAsset != null)
        {
            // Only body items get an image; other durable types leave the texture as the prefab
            // has it.
            if (type == AwardableEnum.ItemBody)
            {
                BodyItem bodyAsset = (BodyItem)durAsset;
                GetBodyItemImage(bodyAsset);
            }
        }
        else
        {
            gtLogger.LogError("The returned durable reward object was null. Type: " + type + ", refId: " + refId.ToString());
        }
    }

    private void GetBodyItemImage(BodyItem bItem)
    {
        // No request is made when the item has no texture bundle or image URL.
        if (bItem.textureBundle != null && !string.IsNullOrEmpty(bItem.textureBundle.imageUrl))
        {
            // The full URL is the asset base URL with the bundle's image path appended, and the
            // bundle version is passed as an int.
            ImageCacheManager.Instance.GetImage(bItem.imageNameKey,
                                            (int)bItem.textureBundle.version,
                                            StaticDataManager.Instance.AssetBaseUrl + bItem.textureBundle.imageUrl,
                                            GetImageCb,
                                            ImageCacheManager.CacheMode.PERMANENT_CACHE_IMMEDIATE);
        }
    }

    private void Setup(EventDelegate del)
    {
        headerLabel.text = Localization.Get("LOC_UI_ITEM_RECEIVED");
        itemClaimed = del;

        // Close all children
        gameObject.SetActive(false);
    }

    private void GetImageCb(ImageCacheManager.ImageCacheData argImageData)
    {
        if (argImageData.texture != null)
        {
            itemTxtr.enabled = true;
            itemTxtr.mainTexture = argImageData.texture;
            itemTxtr.MakePixelPerfect();
        }
        else
        {
            // A null texture is handed to the error handler with this same callback, so a
            // successful retry lands back here.
            ImageErrorHandler.Instance.HandleError(argImageData, GetImageCb, ImageCacheManager.CacheMode.PERMANENT_CACHE_IMMEDIATE);
        }

    }

    protected override void Awake()
    {
        base.Awake();

        // Not one-shot, so every completed close destroys the window.
        EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
    }

    void OnDestroy()
    {
        // Removing the pending request keeps a late download from calling back into a destroyed
        // window.
        ImageCacheManager.Instance.RemoveRequest(GetImageCb);
    }

    public override bool Open()
    {

        gameObject.SetActive(true);

        if (base.Open())
        {
            return true;
        }

        return false;
    }

    public override bool Close()
    {
        if (base.Close())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs only the claim callback; closing the window is left to other handlers.
    /// </summary>
    public void OnCloseClicked()
    {
        if (itemClaimed != null)
        {
            itemClaimed.Execute();
        }
    }
}
