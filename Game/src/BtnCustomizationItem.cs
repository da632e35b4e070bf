/*
 * Drives one tile in a customization list, showing a body item's price, owned and locked state, a
 * new-item badge, a selection mark and an icon image loaded through ImageCacheManager. AssignItem
 * or InitializeNoneItem set up the tile and reset whatever a previous assignment left behind. A
 * click is handled either by button.onClick delegates, set by SetData or InitializeNoneItem, or by
 * onClickCallback through SetOnClickCallback; each path clears the other, so the last call wins.
 * CompareTo gives the order in which tiles are sorted.
 */
using UnityEngine;
using AppProtos;

[RequireComponent(typeof(UIButton))]
public class BtnCustomizationItem : MonoBehaviour
{
    #region Components
    public UISprite sprFameIcon;
    public UISprite sprLockedIcon;
    public UISprite spritePriceIcon;
	public UISprite sprSelected;
	public UISprite sprItemBg;
	public BoxCollider itemCollider;
	public UITexture txtItemIcon;
	public UISprite sprItemIcon;

	public GameObject parentCost;
	public GameObject parentNotification;

    [SerializeField]
    private UILabel priceLabel;
	#endregion

	#region Private Variables
    private string spriteNameCoin = "icn_SoftCurrency";
    private string spriteNameGem = "icn_HardCurrency";
	private string spriteNameRemove = "icn_Null";
	/// <summary>
	/// Applied to both the background sprite and the button's default color, so locked tiles stay
	/// grey.
	/// </summary>
	private Color _colorLocked = new Color32(119, 119, 119, 255);
    private UIButton button;
	private System.Action<int, BtnCustomizationItem> onClickCallback;
	
	#endregion
	
	#region Public Properties
    public int ItemId { get; private set; }

	private bool _playerOwns = false;
	public bool PlayerOwns
	{
		get{ return _playerOwns; }
	}
	
	private BodyItem _bodyItem;
	public BodyItem BodyItem
	{
		get{ return _bodyItem; }
	}

	private bool _isLocked = false;
	public bool IsLocked
	{
		get{ return _isLocked; }
	}
	
	private bool _isNoneItem = false;
	public bool IsNoneItem
	{
		get{ return _isNoneItem; }
	}
	#endregion

    void Awake()
    {
        this.button = this.GetComponent<UIButton>();

		// Adds the shared notification icon under parentNotification once per tile; later code
		// only turns that parent on or off.
		NGUITools.AddChild(parentNotification, PrefabContainer.Instance.notificationIcon);
    }

    #region Public Methods

    /// <summary>
    /// Needs _bodyItem to be set first, as AssignItem does before calling this. For unlock types
    /// other than 2 and 3, the price label keeps whatever text it had before.
    /// </summary>
    public void SetLocked(int argLevelUnlocked)
    {
		_isLocked = true;
        this.spritePriceIcon.enabled = false;
        this.sprLockedIcon.enabled = true;
        this.sprItemBg.color = _colorLocked;
		this.button.defaultColor = _colorLocked;
		
        // The item is locked, show the text - "Lvl 10"
        if (_bodyItem.unlockTypeId == 2)
        {
            this.priceLabel.text = "lvl " + _bodyItem.unlockValue.ToString();
        }

        // The item is locked by fame, show the rank icon
        if (_bodyItem.unlockTypeId == 3)
        {
            // When no rank matches, no rank icon is shown, and the fame icon stays hidden as
            // AssignItem left it.
            LeaderboardLeague rank = WELBEREXUtilities.GetRankFromFame((int)_bodyItem.unlockValue);
            if (rank != null)
            {
                SetRankIcon(rank);
            }
        }
    }

    /// <summary>
    /// Sort order: none item, owned items, unlocked items, then higher unlockTypeId first, then
    /// lower unlockValue first. Two none items compare as equal.
    /// </summary>
    public int CompareTo(BtnCustomizationItem compareItem)
    {
        //null is always lower
        if (compareItem == null)
            return 1;
		
        //the none item is always first
        if (this._isNoneItem)
            return compareItem._isNoneItem ? 0 : -1;

        if (compareItem._isNoneItem)
            return 1;

        //if this item is not owned and the other item is owned, it should be last
        if (!this.PlayerOwns && compareItem.PlayerOwns)
        {
            return 1;
        }
        //if this item is owned and the compare item is not owned, it should be first
        if (this.PlayerOwns && !compareItem.PlayerOwns)
            return -1;

        //if this item is not locked and the other is, player should be first
        if (!this.IsLocked && compareItem.IsLocked)
            return -1;

        //if this item is locked and the other is not, it should be last
        if (this.IsLocked && !compareItem.IsLocked)
            return 1;

		// Buttons without a BodyItem go after those with one.
		if(this.BodyItem == null)
			return 1;
		
		if(compareItem.BodyItem == null)
			return -1;
		
		// For example, a fame-locked item (type 3) sorts before a level-locked one (type 2).
		if(this.BodyItem.unlockTypeId > compareItem.BodyItem.unlockTypeId)
		{
			return -1;
		}
		else if(this.BodyItem.unlockTypeId < compareItem.BodyItem.unlockTypeId)
		{
			return 1;
		}
		
		// Within the same unlock type the lower value comes first, for example level 5 before
		// level 10.
		return this.BodyItem.unlockValue.CompareTo(compareItem.BodyItem.unlockValue);
    }

    public void SetUnlocked()
    {

    }

	public void InitializeNoneItem(EventDelegate argEventDelegate)
	{
		// Makes CompareTo put this tile first; the cost row and badge are hidden, and the remove
		// sprite takes the place of an item icon.
		_isNoneItem = true;
		
		parentCost.SetActive(false);

		sprItemIcon.enabled = true;
		sprItemIcon.spriteName = spriteNameRemove;
		
		parentNotification.SetActive(false);
		
		button.defaultColor = Color.white;
		
		// Replaces any earlier delegates and drops onClickCallback, so only argEventDelegate runs
		// on click.
		if (button.onClick.Count > 0) button.onClick.Clear();
		onClickCallback = null;
		EventDelegate.Add(button.onClick, argEventDelegate);
		SetSelected(false);
	}
	
	public void SetOnClickCallback(System.Action<int, BtnCustomizationItem> argCallback)
	{
		onClickCallback = argCallback;
		
		// From here on a click reaches only argCallback, through OnClick, until SetData or
		// InitializeNoneItem clears it.
		if (button.onClick.Count > 0) button.onClick.Clear();
	}
	
	public void AssignItem(BodyItem bodyItem, EventDelegate callback, bool argIsLocked, bool argPlayerOwns)
    {
		// Resets the lock, fame icon, colors and sprite icon, so nothing from an earlier item or
		// from the none item carries over.
		_isNoneItem = false;
		
		_isLocked = false;
		sprFameIcon.enabled = false;
        this.sprLockedIcon.enabled = false;
		sprItemBg.color = Color.white;
		button.defaultColor = Color.white;
		sprItemIcon.enabled = false;

		_playerOwns = argPlayerOwns;
		_bodyItem = bodyItem;
		// Stays 0 when the item has no price, and the price icon is hidden.
		uint cost = 0;
        // Soft currency wins when both prices are set.
        if (bodyItem.softCurrencyValue > 0)
        {
            this.priceLabel.enabled = true;
			cost = bodyItem.softCurrencyValue;
			spritePriceIcon.spriteName = spriteNameCoin;
            spritePriceIcon.enabled = true;
        }
        else if (bodyItem.hardCurrencyValue > 0)
        {
            this.priceLabel.enabled = true;
			cost = bodyItem.hardCurrencyValue;
			spritePriceIcon.spriteName = spriteNameGem;
            spritePriceIcon.enabled = true;
        }
        else
        {
            spritePriceIcon.enabled = false;
        }

		// The badge shows only for unlocked items the player hasn't viewed yet; OnClick hides it.
		if(!argIsLocked && !CustomizationMenu.notificationData.IsBodyItemViewed((int)bodyItem.id))
		{
			parentNotification.SetActive(true);
		}
		else
		{
			parentNotification.SetActive(false);
		}

		txtItemIcon.enabled = false;
		
		// The image loads asynchronously; OnImageLoad ignores an image of an item this button no
		// longer shows. An item without an image URL keeps the icon hidden.
		if(bodyItem.textureBundle != null && !string.IsNullOrEmpty(bodyItem.textureBundle.imageUrl))
		{
			ImageCacheManager.Instance.GetImage(
				bodyItem.imageNameKey, 
				(int)bodyItem.textureBundle.version, 
				StaticDataManager.Instance.AssetBaseUrl + bodyItem.textureBundle.imageUrl, 
				OnImageLoad, 
				ImageCacheManager.CacheMode.CACHE_DISK_IN_MEMORY, false, null);
		}
		
		if(_playerOwns)
		{
			parentCost.SetActive(false);
			// Owned items hide the cost row but still get the click delegate and a price text.
			SetData(bodyItem.displayName, cost, callback);
		}
		else
		{
			parentCost.SetActive(true);
			
			// Locked, unowned items go through SetLocked, which puts the unlock condition in the
			// price label in place of the price.
			if(argIsLocked)
			{
				SetLocked((int)bodyItem.unlockValue);
			}
			else
			{
				SetData(bodyItem.displayName, cost, callback);
			}
		}
		
		ItemId = (int)bodyItem.id;

		// Tutorial costumes stay locked until the player is finalized
		if (_bodyItem.displayName.StartsWith("Tutorial_Costume_"))
		{
			// This overrides the owned and price state set above, so even an owned tutorial
			// costume shows as locked while there is no player.
			if (WELBEREXGameManager.Instance.Player == null || WELBEREXGameManager.Instance.Player.IsFinalized == false)
			{
				_isLocked = true;
				spritePriceIcon.enabled = false;
				this.sprLockedIcon.enabled = true;
				parentCost.SetActive(true);
				sprItemBg.color = _colorLocked;
				button.defaultColor = _colorLocked;
			}
		}
    }

	void OnDestroy()
	{
		// Removes OnImageLoad from ImageCacheManager's requests when the tile is destroyed.
		ImageCacheManager.Instance.RemoveRequest(OnImageLoad);
	}

	void OnImageLoad(ImageCacheManager.ImageCacheData argImageData)
	{
		if(_bodyItem == null || argImageData.cacheID != _bodyItem.imageNameKey)
		{
			return;
		}

		// A loaded texture replaces the sprite icon; a failed load is logged and handed to
		// ImageErrorHandler with this same callback and cache mode.
		if(argImageData.texture != null)
		{
			txtItemIcon.enabled = true;
			txtItemIcon.mainTexture = argImageData.texture;
			sprItemIcon.enabled = false;
		}
		else
		{
			gtLogger.LogError("Unable to download UI image [" + argImageData.cacheID + "] from [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + argImageData.error);
            ImageErrorHandler.Instance.HandleError(argImageData, OnImageLoad, ImageCacheManager.CacheMode.CACHE_DISK_IN_MEMORY, false);
		}
	}

    #endregion

    #region Private Methods

    private void SetData(string name, uint price, EventDelegate callback)
    {
        // A price of 0 is still written as "0"; whether the price icon shows is decided separately
        // in AssignItem.
        this.priceLabel.text = price.ToString();

        if (button.onClick.Count > 0) button.onClick.Clear();
		onClickCallback = null;
        EventDelegate.Add(button.onClick, callback);
		SetSelected(false);
    }

	public void OnClick()
	{
		// The badge is hidden on every click; onClickCallback is null unless SetOnClickCallback
		// ran after the last SetData or InitializeNoneItem.
		parentNotification.SetActive(false);
				
		if (onClickCallback != null)
		{
			onClickCallback(this.ItemId, this);
		}
	}

	public void SetSelected(bool selected)
	{
		if(selected)
		{
			sprSelected.enabled = true;
		}
		else
		{
			sprSelected.enabled = false;
		}
	}

	public void SetRankIcon(LeaderboardLeague argRank)
    {
        // Any league not listed falls back to the icn_None sprite.
        switch (argRank.type)
        {
            case FameLeague.Bronze:
                sprFameIcon.spriteName = "icn_RecordBronze";
                break;
            case FameLeague.Silver:
                sprFameIcon.spriteName = "icn_RecordSilver";
                break;
            case FameLeague.Gold:
                sprFameIcon.spriteName = "icn_RecordGold";
                break;
            case FameLeague.Platinum:
                sprFameIcon.spriteName = "icn_RecordPlatinum";
                break;
            case FameLeague.Diamond:
                sprFameIcon.spriteName = "icn_Diamond";
                break;
            default:
                sprFameIcon.spriteName = "icn_None";
                break;
        }

        sprFameIcon.enabled = true;

        // The label is hidden, so a fame-locked tile shows only the rank icon.
        this.priceLabel.text = "100";
        priceLabel.enabled = false;
    }

    #endregion

}
