/*
 * Builds one store offer card from an order package, optionally paired with app-store SKU data.
 * The AssignItem overloads fill the header through SetUpStoreItem, then SetupBtn requests the
 * package image and sets up the purchase button, its price text and the label position. A click
 * asks the store menu whether a purchase may start and logs it, then routes it to an app-store
 * purchase, a billing-unavailable error box, or an order-package purchase. OnDestroy unregisters
 * the image callback.
 */
using UnityEngine;

public class BtnStoreItem : MonoBehaviour 
{
    private const string spriteNameLock = "icn_Lock";
    private const string spriteNameCoin = "icn_SoftCurrency";
    private const string spriteNameGem = "icn_HardCurrency";
    private const string spriteNameRemove = "icn_X";

    [SerializeField]
    private UILabel headerNameLbl;

    [SerializeField]
    private UISprite headerIconImg;
    
    [SerializeField]
    private UISprite headerBackground;

    [SerializeField]
    private UILabel headerDescLbl;
    
    [SerializeField]
    private UILabel costLbl;

	[SerializeField]
	private UISprite costTypeImg;

    [SerializeField]
    private UISprite backgroundImg;

    [SerializeField]
    private UITexture packageTxtr;

    [SerializeField]
    private UISprite backupPackageImg;

    [SerializeField]
    private UIButton purchaseBtn;
    
    [SerializeField]
    private UISprite purchaseBackground;

	private float origCostLblPosX;
    private static readonly Color _colorLocked = new Color32(119, 119, 119, 255);

	public bool IsAppStoreItem
    {
        get;
        private set;
    }

    public Texture ItemTexture
    {
        get {
            return packageTxtr.mainTexture;
        }
    }
    
	public AppProtos.OrderPackage pkgItem
	{
		get;
		private set;
	}

	public IAP.SkuInfo skuItem
    {
        get;
        private set;
    }

    private void Awake()
    {
    }
    
    public void AssignItem(AppProtos.OrderPackage packageItem, bool isAppStoreItem)
    {
        IsAppStoreItem = isAppStoreItem;
        AssignItem(packageItem);
    }
    
    /// <summary>
    /// Treats the package as an in-game offer: the SKU is cleared and the flag is false, so the
    /// price later comes from hardCurrencyCost.
    /// </summary>
    public void AssignItem(AppProtos.OrderPackage packageItem)
    {
        IsAppStoreItem = false;
        skuItem = null;
		pkgItem = packageItem;

        SetUpStoreItem(packageItem);
        SetupBtn(packageItem);
    }
    
    /// <summary>
    /// With a SKU, its display price goes straight to costLbl; without one, the in-game setup runs
    /// first.
    /// </summary>
    public void AssignItem(AppProtos.OrderPackage packageItem, IAP.SkuInfo appStoreItem)
    {
        pkgItem = packageItem;

        if(appStoreItem != null)
        {
            skuItem = appStoreItem;            
            costLbl.text = appStoreItem.priceDisplay;
            
            SetUpStoreItem(packageItem);
        }
        else
        {
            AssignItem(packageItem);
        }

        // Set after the branch so it overrides the false written by the fallback path;
        // InitPurchaseBttn and the click handler then treat this card as an app-store item.
        IsAppStoreItem = true;
		costTypeImg.cachedGameObject.SetActive(false);
		SetupBtn(packageItem);
    }

    private void CheckLocked()
    {        
    }

    /// <summary>
    /// A loaded texture replaces the backup sprite. On failure the error handler gets this same
    /// method back as its callback, so it can run again.
    /// </summary>
    private void GetImageCb(ImageCacheManager.ImageCacheData argImageData)
    {
        if(argImageData.texture != null)
        {
            packageTxtr.enabled = true;
            packageTxtr.mainTexture = argImageData.texture;
            packageTxtr.MakePixelPerfect();

            backupPackageImg.enabled = false;
        }
        else
        {
            ImageErrorHandler.Instance.HandleError(argImageData,
                                                   GetImageCb,
                                                   ImageCacheManager.CacheMode.ALWAYS_ASK_SERVER,
                                                   false);
        }
    }

    private void SetupBtn(AppProtos.OrderPackage packageItem)
    {
		pkgItem = packageItem;
		
		// Passes the relative image URL along with its full form, which is built by prefixing the
		// asset base URL; the result is delivered to GetImageCb.
		ImageCacheManager.Instance.GetImage(packageItem.imageUrl,
		                                    0,
		                                    StaticDataManager.Instance.AssetBaseUrl + packageItem.imageUrl,
		                                    GetImageCb,
		                                    ImageCacheManager.CacheMode.ALWAYS_ASK_SERVER,
		                                    false,
		                                    null);

        CheckLocked();
        InitPurchaseBttn();
    }

    private void SetUpStoreItem(AppProtos.OrderPackage packageItem)
    {
        // Only the first content entry is shown. A package with no entries clears both header
        // labels and hides the icon.
        if(packageItem.items.Count >= 1)
        {
            // For example, a quantity of 500 shows as "+500".
            headerNameLbl.text = "+" + packageItem.items[0].quantity;
            
            string imageName = string.Empty;
            // The content type's enum name is looked up as a cost sprite; if the lookup fails, the
            // header icon is hidden.
            if(WELBEREXUtilities.GetCostSpriteFromString(packageItem.items[0].type.ToString(), out imageName))
            {
                headerIconImg.spriteName = imageName;
            }
            else
            {
                headerIconImg.cachedGameObject.SetActive(false);
            }
            
            // Starts as the same green used for Energy, so any type not listed below stays green.
            Color32 headerBackgroundColor = new Color(55.0f / 255.0f, 228.0f / 255.0f, 55.0f / 255.0f);
            switch(packageItem.items[0].type)
            {
            case AppProtos.OrderPackageContent.Type.Energy:
                headerBackgroundColor = new Color32(55, 228, 55, 255);
                break;
                
            case AppProtos.OrderPackageContent.Type.HardCurrency:
                headerBackgroundColor = new Color32(230, 55, 196, 255);
                break;
                
            case AppProtos.OrderPackageContent.Type.SoftCurrency:
                headerBackgroundColor = new Color32(255, 196, 93, 255);
                break;
                
            default:
                break;
            }
            
            headerBackground.color = headerBackgroundColor;
            headerDescLbl.text = Localization.Get(packageItem.locIdName);
        }
        else
        {
            headerNameLbl.text = string.Empty;
            headerDescLbl.text = string.Empty;
            headerIconImg.cachedGameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// App-store items show the SKU's price when billing is supported, otherwise usdCost formatted
    /// as currency in the current culture. In-game items show hardCurrencyCost. The handler is
    /// added without clearing onClick.
    /// </summary>
    private void InitPurchaseBttn()
    {
        if(purchaseBtn != null)
        {
            EventDelegate.Add(purchaseBtn.onClick, PurchaseBttnClickedCb);
            
            if(IsAppStoreItem)
            {
                if(StoreMenu.IsIapBillingSupported)
                {
                    if(skuItem != null)
                    {
                        costLbl.text = skuItem.priceDisplay;
                    }
                }
                else if(pkgItem != null)
                {    
                    costLbl.text = string.Format("{0:C}", pkgItem.usdCost);
                }
            }
            else
            {
                if(pkgItem != null)
                {
                    costLbl.text = pkgItem.hardCurrencyCost.ToString();
                }
            }

            RepositionPurchaseBttn();
        }
    }
    
    /// <summary>
    /// Needs pkgItem to be set. A positive usdCost hides the currency icon and moves the price to x
    /// = 0; otherwise the price moves to a fixed local position and the icon is shown.
    /// </summary>
    private void RepositionPurchaseBttn()
    {
		if (pkgItem.usdCost > 0) 
		{
			costTypeImg.gameObject.SetActive (false);
			costLbl.transform.localPosition = new Vector3 (0, costLbl.transform.localPosition.y, costLbl.transform.localPosition.z);
		} 
		else 
		{
			costLbl.transform.localPosition = new Vector3 (35f, -5f, 0);
			costTypeImg.gameObject.SetActive (true);		
		}
    }

    /// <summary>
    /// The store menu gets this card as its selection before CanStartPurchase runs, so the
    /// selection is recorded even when the purchase is refused.
    /// </summary>
    private void PurchaseBttnClickedCb()
    {
        StoreMenu storeMenu = (StoreMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(StoreMenu.Guid);
        if(storeMenu != null)
        {
            storeMenu.curItemToPurchaseSelected = this;

            if(!storeMenu.CanStartPurchase())
            {
                return;
            }


            // The cost is logged in cents and the cast drops any fraction: for example, a usdCost
            // of 2.5 logs 250.
            WELBEREXGameManager.Instance.LogIAPEvent("IAP_PURCHASE_CLICKED", pkgItem.locIdName, (int)( pkgItem.usdCost * 100.0f), false);
            
            if(IsAppStoreItem)
            {
                if(StoreMenu.IsIapBillingSupported)
                {
                    StoreMenu.AttemptAppStoreItemPurchase(skuItem, pkgItem);
                }
                else
                {
                    // Without billing support an app-store item can't be bought, so an error box
                    // is queued. cBox is declared first so the confirm delegate can capture it;
                    // the delegate closes the box and destroys it once closing completes.
                    ConfirmationBox cBox = null;
                    cBox = ConfirmationBox.Create(Localization.Get("LOC_ERROR"), Localization.Get("LOC_ERROR"), Localization.Get("LOC_CONFIRM"), new EventDelegate(delegate()
                    {
                        EventDelegate.Add(cBox.onCloseComplete, cBox.Destroy);
                        pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(cBox);
                    }));
                    pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(cBox, true);
                }
            }
            else
            {
                storeMenu.AttemptOrderPkgPurchase(pkgItem);
            }
        }
	}

	/// <summary>
	/// Removes this card's pending image request callback so GetImageCb isn't invoked after the
	/// object is destroyed.
	/// </summary>
	void OnDestroy()
	{
		ImageCacheManager.Instance.RemoveRequest(GetImageCb);
	}
}
