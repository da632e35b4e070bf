/*
 * Turns one rewarded item into a temporary popup with a header, a body text and an image. Each
 * Create overload loads the prefab, places it under the window root and calls the matching Init.
 * Init fills the labels and icon, starts the image load, and either arms the close deadline or
 * wires the two buttons, then leaves the object inactive until Open. GetImageCb later swaps the
 * loaded texture in for the backup sprite. Update reads timer and isVideoReward to close the popup
 * on time and animates the starburst and glows, and Close plays the animation in reverse and then
 * destroys the popup.
 */
using System;
using UnityEngine;
using pellaNo.Objects;
using pellaNo;
using AppProtos;

/// <summary>
/// Reward popup; purchase confirmations close themselves after aliveTime seconds, while
/// video-reward popups with two buttons stay until closed.
/// </summary>
public class PurchaseConfirmationBox : Window
{
	[SerializeField]
	private GameObject headerObject;
	
	[SerializeField]
	private UISprite awardTypeSprite;
	[SerializeField]
	private UITexture awardTypeImg;

	[SerializeField]
	private UISprite backupAwardTypeImg;

	[SerializeField]
	private UISprite starburstImg;

	[SerializeField]
	private UISprite glowImg;
	
	[SerializeField]
	private UISprite glow2Img;

	[SerializeField]
	private AnimSequence popupAnimSeq;

	[SerializeField]
	private UIButton button1;

	[SerializeField]
	private UIButton button2;

	[SerializeField]
	private float aliveTime = 3f;

	/// <summary>
	/// UTC deadline for the automatic close; Update compares it with the current UTC time on every
	/// frame.
	/// </summary>
	private DateTime timer;

	/// <summary>
	/// When true, Update skips the deadline check, so only a button handler or the caller can close
	/// the popup.
	/// </summary>
	private bool isVideoReward;

	private static readonly string prefabPath = "Prefabs/UI/windows/PurchaseConfirmationBox";

	public static PurchaseConfirmationBox Create(OrderPackage pkgItem, EventDelegate onClose)
	{
		PurchaseConfirmationBox prefab = Resources.Load(prefabPath, typeof(PurchaseConfirmationBox)) as PurchaseConfirmationBox;
		if(prefab == false)
		{
			return null;
		}
		
		PurchaseConfirmationBox result = Instantiate(prefab) as PurchaseConfirmationBox;
		result.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		result.transform.localScale = Vector3.one;
		result.Init(pkgItem, false, onClose);
		return result;
	}

	public void Init(OrderPackage pkgItem, bool videoReward, EventDelegate onClose)
	{
		button1.gameObject.SetActive(false);
		button2.gameObject.SetActive(false);

		// Only the first package item is shown; the package must have at least one.
		headerLabel.text = "+" + pkgItem.items[0].quantity;

		string awardSprite = string.Empty;
		// The item type's enum name is looked up as a cost sprite; if no sprite is found the icon
		// is hidden, so the prefab's default sprite never shows.
		if(WELBEREXUtilities.GetCostSpriteFromString(pkgItem.items[0].type.ToString(), out awardSprite ))
		{

			awardTypeSprite.spriteName = awardSprite;
		}
		else
		{
			awardTypeSprite.cachedGameObject.SetActive(false);
		}

		// The localized template takes the localized package name as its format argument.
		bodyLabel.text = Localization.Format(Localization.Get("LOC_UI_STORE_ITEM_RECEIVE_TEXT")
		                                     , Localization.Get(pkgItem.locIdName));

		// The image arrives asynchronously through GetImageCb, so the popup can open before its
		// texture is shown.
		GetTextureImage(pkgItem, videoReward);

		// The countdown starts at Init, not at Open: with aliveTime 3, a popup opened two seconds
		// after Init stays visible for about one second.
		timer = gtHelpers.GetUTCTime().AddSeconds(aliveTime);

		// The caller's onClose is added to the base window's close-complete list.
		EventDelegate.Add(onCloseComplete, onClose);
		// This replaces the serialized popupAnimSeq with the component on this object, and Close
		// relies on it.
		popupAnimSeq = GetComponent<AnimSequence>();

		// Purchase popups always use the timed auto close.
		isVideoReward = false;

		// The object stays hidden until Open reactivates it.
		gameObject.SetActive(false);
		IsInitialized = true;
	}

	public static PurchaseConfirmationBox Create(ItemAwarded item, EventDelegate but1Click, EventDelegate but2Click, EventDelegate onClose)
	{
		PurchaseConfirmationBox prefab = Resources.Load(prefabPath, typeof(PurchaseConfirmationBox)) as PurchaseConfirmationBox;
		if(prefab == false)
		{
			return null;
		}
		
		PurchaseConfirmationBox result = Instantiate(prefab) as PurchaseConfirmationBox;
		result.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		result.transform.localScale = Vector3.one;
		result.Init(item, true, but1Click, but2Click, onClose);
		return result;
	}

	public void Init(ItemAwarded item, bool videoReward, EventDelegate but1click, EventDelegate but2click, EventDelegate onClose)
	{

		// Both button callbacks are needed; with one missing, no buttons are shown and the popup
		// auto-closes on its timer.
		if(but1click == null || but2click == null) 
		{
			isVideoReward = false;
			timer = gtHelpers.GetUTCTime().AddSeconds(aliveTime);
			button1.gameObject.SetActive(false);
			button2.gameObject.SetActive(false);
		}
		else
		{
			button1.gameObject.SetActive(true);
			button2.gameObject.SetActive(true);

			// These handlers are only appended to the button click lists, so nothing here closes
			// the popup when a button is pressed.
			EventDelegate.Add(button1.onClick, but1click);
			EventDelegate.Add(button2.onClick, but2click);

			isVideoReward = true;
		}

		string rewardTitle = string.Empty;
		string awardSprite = string.Empty;
		BodyItem bodyItem = null;

		// Only Cash, Gems, Energy and ItemBody set a title. For any other type, rewardTitle stays
		// empty and the header object is hidden below.
		switch(item.item.type)
		{
		case AwardableEnum.Cash:
		case AwardableEnum.Gems:
		case AwardableEnum.Energy:
		{
			rewardTitle = "+" + item.item.quantity;
				WELBEREXUtilities.GetCostSpriteFromAwardableEnum(item.item.type, out awardSprite); 
		}
		break;
		
		case AwardableEnum.ItemBody:
		{
			// TryGetValue leaves bodyItem null for an unknown refId, which leaves the title empty
			// and skips the texture load.
			StaticDataManager.Instance.BodyItem.TryGetValue(item.item.refId, out bodyItem);

			if(bodyItem != null)
			{
				rewardTitle = bodyItem.displayName;
			}
		}
		break;
		}



		// ItemBody never sets awardSprite, so body rewards always hide the small award icon.
		if(awardSprite != string.Empty)
		{
			awardTypeSprite.spriteName = awardSprite;
		}
		else
		{
			awardTypeSprite.cachedGameObject.SetActive(false);
		}

		if(rewardTitle != string.Empty)
		{
			headerLabel.text = rewardTitle;
		}
		else
		{
			headerObject.gameObject.SetActive(false);
		}

		bodyLabel.text = Localization.Get("LOC_UI_VIDEOAWARD_REWARD");

		string unspecifiedRewardImage = string.Empty;
		switch(item.item.type)
		{
		case AwardableEnum.ItemBody:
			{
				// Body rewards load their image from the cache; currency and energy rewards use a
				// fixed sprite instead. For other types bodyItem may be null.
				if(bodyItem != null)
				{
					GetTextureImage(bodyItem);
				}
				break;
			}
		case AwardableEnum.Cash:
			{
				unspecifiedRewardImage = "icn_SoftCurrencyx5";
				break;
			}
		case AwardableEnum.Energy:
			{
				unspecifiedRewardImage = "icn_Energy";
				break;
			}
		case AwardableEnum.Gems:
			{
				unspecifiedRewardImage = "icn_HardCurrency";
				break;
			}
		}

		if(unspecifiedRewardImage != string.Empty)
		{
			// The texture widget is switched off so only the fixed sprite shows.
			awardTypeImg.enabled		= false;
			backupAwardTypeImg.enabled 	= true;
			backupAwardTypeImg.spriteName = unspecifiedRewardImage;
			// MakePixelPerfect applies the sprite's native size first, and the width-based aspect
			// rule keeps that ratio when the width changes.
			backupAwardTypeImg.MakePixelPerfect(); 
			backupAwardTypeImg.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			// The width is fixed at 320 and the height follows the sprite's aspect ratio.
			backupAwardTypeImg.width = 320;
		}

		EventDelegate.Add(onCloseComplete, onClose);
		popupAnimSeq = GetComponent<AnimSequence>();

		gameObject.SetActive(false);
		IsInitialized = true;
	}

	private void GetImageCb(ImageCacheManager.ImageCacheData argImageData)
	{
		// A loaded texture is shown at its native pixel size, and the backup sprite is hidden.
		if(argImageData.texture != null)
		{
			awardTypeImg.enabled = true;
			awardTypeImg.mainTexture = argImageData.texture;
			awardTypeImg.MakePixelPerfect();
			backupAwardTypeImg.enabled = false;
		}
		else
		{
			// With no texture, the image error handler is given this method as its callback.
			ImageErrorHandler.Instance.HandleError(argImageData, GetImageCb, ImageCacheManager.CacheMode.MEMORY_DISK_CACHE);

		}
	}

	private void GetTextureImage(BodyItem bodyItem)
	{
		// The relative URL is passed as the first argument, and the download address is the asset
		// base URL with that relative URL appended.
		ImageCacheManager.Instance.GetImage(bodyItem.textureBundle.imageUrl, 
		                                    0, 
		                                    StaticDataManager.Instance.AssetBaseUrl + bodyItem.textureBundle.imageUrl, 
		                                    GetImageCb, ImageCacheManager.CacheMode.MEMORY_DISK_CACHE, false, null);

	}

	private void GetTextureImage(OrderPackage pkgItem, bool videoReward)
	{
		ImageCacheManager.Instance.GetImage(pkgItem.imageUrl,
		                                    0,
		                                    StaticDataManager.Instance.AssetBaseUrl + pkgItem.imageUrl, 
		                                    GetImageCb, ImageCacheManager.CacheMode.MEMORY_DISK_CACHE, false, null);
	}
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	protected override void Start()
	{
		base.Start();
	}
	
	protected override void Update()
	{
		if(!isVideoReward)
		{
			// After the deadline, Close is called on every frame. Close only starts the reverse
			// animation when base.Close returns true.
			TimeSpan timespan = timer - gtHelpers.GetUTCTime();
			if(timespan < TimeSpan.Zero)
			{
				Close();
			}
		}
		
		// Turns the starburst by -3 degrees per second about z; scaling by deltaTime keeps the
		// speed independent of frame rate.
		starburstImg.transform.Rotate(0f, 0f, -3f * Time.deltaTime);
		
		// Both glows pulse between 800 and 2000 pixels, moving at 500 pixels per second.
		glowImg.height = (int)(Mathf.PingPong(Time.time * 500, 1200) + 800);
		// For example, at Time.time 3, PingPong(1500, 1200) turns back to 900, giving a size of
		// 1700.
		glowImg.width = (int)(Mathf.PingPong(Time.time * 500, 1200) + 800);
		
		glow2Img.height = (int)(Mathf.PingPong(Time.time * 500, 1200) + 800);
		glow2Img.width = (int)(Mathf.PingPong(Time.time * 500, 1200) + 800);

		base.Update();
	}

	public override bool Open()
	{
		// The object is activated before base.Open because Init left it inactive.
		gameObject.SetActive(true);
	
		if(base.Open())
		{
			return true;
		}
		
		return false;
	}
	
	public override bool Close()
	{
		if(base.Close())
		{
			// The open animation plays in reverse, and the popup is destroyed when it finishes;
			// the done callback is cleared before destruction.
			popupAnimSeq.Play(false, true);
			popupAnimSeq.RegisterDoneCb(()=>
			                            {
				popupAnimSeq.RegisterDoneCb(null);
				Destroy();
			});
			
			return true;
		}
		
		return false;
	}
}
