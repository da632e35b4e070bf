/*
 * Keeps the avatar closet's cart: items to buy, tattoos to buy by placement, and owned items to
 * put on or take off, plus running coin and gem totals shown in the cost labels. Every body item
 * is filed under a slot key, which is its own category id for body-equip categories or its
 * category's parent id otherwise, so a new pick in a slot replaces the old one. AddItemCost drops
 * a pending equip in the same slot, and AddEquipItem drops a cart item there. On exit or buy-all,
 * the collected entries go to the server as one purchase or update request. The success callbacks
 * then close the menu and log analytics, while avatar creation applies the items locally instead.
 */
using System.Collections.Generic;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;

public class CustomizationCartController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so a later Awake on another instance overwrites it.
	/// </summary>
	public static CustomizationCartController Instance { get; set; }

	public GameObject parentCart;
	public GameObject parentAvatarCreateExit;
	public CheckoutController exitCheckoutCont;
	public CheckoutController checkoutCont;

	public UILabel lblCoinPrice;
	public UILabel lblGemPrice;

	public Transform parentCoinCost;
	public Transform parentGemCost;

	public UIButton btnExit;
	public UIButton btnCheckout;
	public BoxCollider checkoutCollider;

	public UILabel lblEmptyCart;
	public UITable tableCost;

	/// <summary>
	/// Items to buy, keyed by slot: the item's category id when that category is a body-equip
	/// category, otherwise the category's parent id.
	/// </summary>
	private Dictionary<int, BodyItem> _cartContents = new Dictionary<int, BodyItem> ();
	/// <summary>
	/// Tattoos to buy, mapping a body item id to the sub-category ids it is placed in, so one
	/// tattoo bought for two spots is one entry holding two ids.
	/// </summary>
	private Dictionary<uint, List<int>> _tattooList = new Dictionary<uint, List<int>> ();
	/// <summary>
	/// Owned items to equip, keyed by the same slot rule; entries with state E mark an item to take
	/// off and are skipped by OnAvatarCreateExit.
	/// </summary>
	private Dictionary<int, ItemStateUpdateData> _equippingItems = new Dictionary<int, ItemStateUpdateData> ();

	public Dictionary<int, BodyItem> CartContents
	{
		get
		{
			return _cartContents;
		}
	}

	public Dictionary<int, ItemStateUpdateData> EquippingItems
	{
		get
		{
			return _equippingItems;
		}
	}

	/// <summary>
	/// Each item counts toward exactly one total: coins when its softCurrencyValue is above zero,
	/// otherwise gems, so an item with both prices adds only its coin price.
	/// </summary>
	private uint costGem;
	private uint costCoin;
	/// <summary>
	/// The checkout panel opened last, by OnExitSelected or OnCheckoutSelected; the purchase
	/// callback and OnKeepLookingSelected use it, so one of those calls must come first.
	/// </summary>
	private CheckoutController _currentCheckoutController;
	private TwoDecisionBox _insufficientCurrencyPopup; // For dynamic popup

	/// <summary>
	/// Lets OnExitSelected and OnAvatarCreateExit send or apply an update when only colors changed
	/// and no equips are pending.
	/// </summary>
	private bool _updateColors;

	public void SetUpdateColors(bool argUpdateColors)
	{
		_updateColors = argUpdateColors;
	}

	void Awake ()
	{
		// Register the object
		Instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		// Starts in the empty-cart state; UpdateCostLabels leaves it once a total becomes
		// non-zero.
		lblEmptyCart.enabled = true;
		btnCheckout.SetState (UIButtonColor.State.Disabled, true);
		checkoutCollider.enabled = false;

		// The closet entry event is sent only for a finalized player; CloseMenu sends the matching
		// exit event under the same test.
		if (WELBEREXGameManager.Instance != null && WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.IsFinalized)
		{
			WELBEREXAnalyticsManager.Instance.ClosetEnter();
		}

		// SceneTransitionCb unsubscribes itself after one run.
		WELBEREXGameManager.Instance.OnFadeOutDone += SceneTransitionCb;
	}

	/// <summary>
	/// Returns the cart item that fills the same slot as argCategory, using the same key rule as
	/// AddItemCost, or null for an unknown category or an empty slot.
	/// </summary>
	public BodyItem GetExistingItemInCart (int argCategory)
	{
		BodyItem existingItem = null;
		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue (argCategory, out category);
		if (category != null)
		{
			if (category.bodyEquipCategory)
			{
				_cartContents.TryGetValue (argCategory, out existingItem);
			}
			else
			{
				_cartContents.TryGetValue ((int)category.parentId, out existingItem);
			}
		}

		return existingItem;
	}

	/// <summary>
	/// Stores a copy of argItem in its slot and adds its price. Any pending equip in that slot is
	/// dropped first, through RemoveEquipItem, which may then queue the item worn under that parent
	/// to come off.
	/// </summary>
	public void AddItemCost (BodyItem argItem)
	{
		BodyItem cartItem = WELBEREXUtilities.CopyBodyItem (argItem);

		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue ((int)cartItem.itemCategoryId, out category);
		if (category != null)
		{
			// The exact category key is checked before the parent key, and at most one pending
			// equip is removed.
			if (_equippingItems.ContainsKey((int)cartItem.itemCategoryId))
			{
				RemoveEquipItem (_equippingItems[(int)cartItem.itemCategoryId], false);
			}
			else if (_equippingItems.ContainsKey((int)category.parentId))
			{
				RemoveEquipItem (_equippingItems[(int)category.parentId], false);
			}

			if (category.bodyEquipCategory)
			{
				if (_cartContents.ContainsKey((int)cartItem.itemCategoryId))
				{
					_cartContents[(int)cartItem.itemCategoryId] = cartItem;
				}
				else
				{
					_cartContents.Add ((int)cartItem.itemCategoryId, cartItem);
				}
			}
			else
			{
				if (_cartContents.ContainsKey((int)category.parentId))
				{
					_cartContents[(int)category.parentId] = cartItem;
				}
				else
				{
					_cartContents.Add ((int)category.parentId, cartItem);
				}
			}
		}

		// The price is added even when the category is unknown and nothing was stored.
		if (argItem.softCurrencyValue > 0) 
		{
			costCoin += argItem.softCurrencyValue;
		}
		else 
		{
			costGem += argItem.hardCurrencyValue;
		}

		UpdateCostLabels ();
	}

	/// <summary>
	/// Records argItem as placed at sub-category argSubCatId and, when argAddToPrice is set, adds
	/// its price. A pending equip for that spot is dropped first: it is matched by item category
	/// when the item's category is a body-equip one, otherwise by a slot key equal to argSubCatId.
	/// If several entries match, the last one visited is removed, and a key of 0 counts as no
	/// match.
	/// </summary>
	public void AddTattooItem (BodyItem argItem, int argSubCatId, bool argAddToPrice)
	{
		BodyItem itemCopy = WELBEREXUtilities.CopyBodyItem (argItem);
		int subCatToRemove = 0;

		foreach (KeyValuePair<int, ItemStateUpdateData> kvp in _equippingItems)
		{
			ItemCategory cat = null;
			StaticDataManager.Instance.ItemCategory.TryGetValue ((int)argItem.itemCategoryId, out cat);
			if (cat.bodyEquipCategory)
			{
				if (kvp.Value.itemCategoryId == itemCopy.itemCategoryId)
				{
					subCatToRemove = kvp.Key;
				}
			}
			else
			{
				if (kvp.Key == argSubCatId)
				{
					subCatToRemove = kvp.Key;
				}
			}
		}

		if (subCatToRemove != 0)
		{
			_equippingItems.Remove (subCatToRemove);
		}

		if (_tattooList.ContainsKey(itemCopy.id))
		{
			// A tattoo already in the list gains another spot; List.Add does not check for
			// duplicates, so the same spot can appear twice and be priced twice.
			_tattooList[itemCopy.id].Add (argSubCatId);
		}
		else
		{
			itemCopy.itemCategoryId = (uint)argSubCatId;
			_tattooList.Add (itemCopy.id, new List<int> () { argSubCatId });
		}

		if (argAddToPrice)
		{
			if (itemCopy.softCurrencyValue > 0)
			{
				costCoin += itemCopy.softCurrencyValue;
			}
			else 
			{
				costGem += itemCopy.hardCurrencyValue;
			}

			UpdateCostLabels ();
		}
	}

	/// <summary>
	/// Undoes one placement by dropping argSubCatId from the tattoo's spot list, and drops the
	/// tattoo itself once no spots remain. If the tattoo is not in the cart but a pending equip
	/// sits under argSubCatId, that equip is dropped instead and the price is left alone, since
	/// AddEquipItem never priced it.
	/// </summary>
	public void RemoveTattooItem (BodyItem argItem, int argSubCatId, bool argRemoveFromPrice)
	{
		BodyItem itemCopy = WELBEREXUtilities.CopyBodyItem (argItem);
		if (_tattooList.ContainsKey(itemCopy.id))
		{
			// List.Remove takes out only the first matching spot.
			_tattooList[itemCopy.id].Remove (argSubCatId);
			if (_tattooList[itemCopy.id].Count == 0)
			{
				_tattooList.Remove (itemCopy.id);
			}
		}
		else if (_equippingItems.ContainsKey(argSubCatId))
		{
			argRemoveFromPrice = false;
			// Remove from _equippingItems
			_equippingItems.Remove (argSubCatId);
		}

		if (argRemoveFromPrice)
		{
			if (itemCopy.softCurrencyValue > 0) 
			{
				costCoin -= itemCopy.softCurrencyValue;
			}
			else 
			{
				costGem -= itemCopy.hardCurrencyValue;
			}

			UpdateCostLabels ();
		}
	}

	/// <summary>
	/// Takes the item out of its slot and subtracts its price, clamping at zero instead of letting
	/// the unsigned total wrap. For example, a coin total of 30 minus a 50-coin item leaves 0.
	/// </summary>
	public void RemoveItemCost (BodyItem argItem)
	{
		BodyItem cartItem = WELBEREXUtilities.CopyBodyItem (argItem);
		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue ((int)cartItem.itemCategoryId, out category);
		if (category != null)
		{
			if (category.bodyEquipCategory)
			{
				if (_cartContents.ContainsKey((int)cartItem.itemCategoryId))
				{
					_cartContents.Remove ((int)cartItem.itemCategoryId);
				}
			}
			else
			{
				if (_cartContents.ContainsKey((int)category.parentId))
				{
					_cartContents.Remove ((int)category.parentId);
				}
			}
		}

		if (argItem.softCurrencyValue > 0) 
		{
			if (costCoin >= argItem.softCurrencyValue)
			{
				costCoin -= argItem.softCurrencyValue;
			}
			else
			{
				costCoin = 0;
			}
		}
		else 
		{
			if (costGem >= argItem.hardCurrencyValue)
			{
				costGem -= argItem.hardCurrencyValue;
			}
			else
			{
				costGem = 0;
			}
		}

		// After the labels refresh, RemovePlayerEquippedItem queues an E-state entry for the item
		// the player wears under this category's parent.
		UpdateCostLabels ();

		// If it is being used when removed, it needs to be removed from the list and sent off
		RemovePlayerEquippedItem ((int)category.id);
	}

	/// <summary>
	/// Queues an owned item to equip in its slot, ignoring unknown categories. A cart item in that
	/// slot is first removed through RemoveItemCost, which also takes off its price. The equip is
	/// stored afterwards, so it overwrites any E-state entry that removal queued under the same
	/// key.
	/// </summary>
	public void AddEquipItem (ItemStateUpdateData argEquip)
	{
		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue (argEquip.itemCategoryId, out category);
		if (category != null)
		{
			if (_cartContents.ContainsKey(argEquip.itemCategoryId))
			{
				RemoveItemCost (_cartContents[argEquip.itemCategoryId]);
			}
			else if (_cartContents.ContainsKey((int)category.parentId))
			{
				RemoveItemCost (_cartContents[(int)category.parentId]);
			}
			// Check if it's a part of a parent category
			// Hat, Shoes, Top, etc.

			if (category.bodyEquipCategory)
			{
				if (_equippingItems.ContainsKey(argEquip.itemCategoryId))
				{
					_equippingItems[argEquip.itemCategoryId] = argEquip;
				}
				else
				{
					_equippingItems.Add (argEquip.itemCategoryId, argEquip);
				}
			}
			else
			{
				if (_equippingItems.ContainsKey((int)category.parentId))
				{
					_equippingItems[(int)category.parentId] = argEquip;
				}
				else
				{
					_equippingItems.Add ((int)category.parentId, argEquip);
				}
			}
		}
	}

	/// <summary>
	/// Clears the pending equip for argEquip's slot. With argSaveRemove set and the slot empty, it
	/// instead marks argEquip with state E and stores it as a take-off entry. Otherwise the slot
	/// entry is removed, and any worn item under the parent category is queued to come off.
	/// </summary>
	public void RemoveEquipItem (ItemStateUpdateData argEquip, bool argSaveRemove)
	{
		int equipKey = 0;
		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue (argEquip.itemCategoryId, out category);
		if (category.bodyEquipCategory)
		{
			equipKey = argEquip.itemCategoryId;
		}
		else
		{
			equipKey = (int)category.parentId;
		}

		if (argSaveRemove && !_equippingItems.ContainsKey(equipKey))
		{
			// This changes the caller's object, not a copy.
			argEquip.state = ItemStateUpdateData.State.E;
			_equippingItems.Add (equipKey, argEquip);
		}
		else
		{
			if (_equippingItems.ContainsKey(equipKey))
			{
				_equippingItems.Remove (equipKey);
			}
			RemovePlayerEquippedItem (argEquip.itemCategoryId);
		}
	}

	/// <summary>
	/// When the player wears an item under the parent of argCategoryID, writes an E-state entry for
	/// that item into _equippingItems under the parent id, replacing whatever was there. The
	/// entry's sub-category is looked up from the worn item's ref id, not taken from argCategoryID.
	/// </summary>
	private void RemovePlayerEquippedItem (int argCategoryID)
	{
		// Check if item is already being worn, if it is, it needs to be removed
		ItemCategory category = null;
		StaticDataManager.Instance.ItemCategory.TryGetValue (argCategoryID, out category);
		int catId = (int)category.parentId;
		if (WELBEREXGameManager.Instance.Player.EquippedBodyItems.ContainsKey (catId))
		{
			ItemStateUpdateData removeData = new ItemStateUpdateData ();
			removeData.itemRefId = WELBEREXGameManager.Instance.Player.EquippedBodyItems [catId];
			removeData.itemCategoryId = WELBEREXUtilities.GetItemSubCategory (removeData.itemRefId);
			removeData.state = ItemStateUpdateData.State.E;
			_equippingItems [catId] = removeData;
		}
	}

	/// <summary>
	/// Shows both totals and judges the cart empty from them alone: when both are zero, checkout is
	/// disabled, so a cart holding only free items can't be checked out. Each cost row shows only
	/// for a non-zero total, and the table is repositioned so the visible rows close up.
	/// </summary>
	private void UpdateCostLabels()
	{
		lblCoinPrice.text = costCoin.ToString ();
		lblGemPrice.text = costGem.ToString ();

		// If there are no items in cart
		if (costCoin == 0 && costGem == 0)
		{
			// Disable checkout
			lblEmptyCart.enabled = true;
			btnCheckout.SetState (UIButtonColor.State.Disabled, true);
			checkoutCollider.enabled = false;
		}
		else if (btnCheckout.state == UIButtonColor.State.Disabled)
		{
			// The button is re-enabled only when it was Disabled, so any other current state is
			// left as it is.
			btnCheckout.SetState (UIButtonColor.State.Normal, true);
			lblEmptyCart.enabled = false;
			checkoutCollider.enabled = true;
		}

		if (costCoin > 0)
		{
			parentCoinCost.gameObject.SetActive (true);
		}
		else
		{
			parentCoinCost.gameObject.SetActive (false);
		}

		if (costGem > 0)
		{
			parentGemCost.gameObject.SetActive (true);
		}
		else
		{
			parentGemCost.gameObject.SetActive (false);
		}

		tableCost.Reposition();
	}

	/// <summary>
	/// Chooses one of three exits. Unpaid cart items or tattoos open the exit checkout with the
	/// totals. Otherwise, pending equips or a color change go to the server as one update carrying
	/// the player's current colors, and its success callback closes the menu. With nothing pending,
	/// the menu closes at once.
	/// </summary>
	public void OnExitSelected()
	{
		if (_cartContents.Count > 0 || _tattooList.Count > 0)
		{
			_currentCheckoutController = exitCheckoutCont;
			// The unsigned totals are cast to int for the panel.
			_currentCheckoutController.Initialize ((int)costGem, (int)costCoin);
			_currentCheckoutController.parentCheckout.SetActive (true);
		}
		else if (_equippingItems.Count > 0 || _updateColors)
		{
			// Equip the remaining items
			List<ItemStateUpdateData> arg0 = new List<ItemStateUpdateData> (_equippingItems.ValuesAsList());

			RestUpdateCustomization query = new RestUpdateCustomization (arg0, WELBEREXGameManager.Instance.Player.HairColor, WELBEREXGameManager.Instance.Player.SkinColor, WELBEREXGameManager.Instance.Player.EyeColor, WELBEREXGameManager.Instance.Player.LipColor, WELBEREXGameManager.Instance.Player.EyeShadowColor, OnCustomizationEquipSuccess, OnCustomizationEquipFailure);
			NetworkRestCenter.Instance.Execute(query);
		}
		else
		{
			CloseMenu ();
		}
	}

	public void OnCheckoutSelected()
	{
		// Makes the regular checkout the target of the purchase callback and
		// OnKeepLookingSelected.
		_currentCheckoutController = checkoutCont;
		_currentCheckoutController.parentCheckout.SetActive (true);
		_currentCheckoutController.Initialize ((int)costGem, (int)costCoin);
	}

	/// <summary>
	/// Sends every cart item and tattoo placement in one purchase request. Cart items go as their
	/// category id and item id, and each tattoo spot goes as its own entry, so tattoo 12 placed at
	/// spots 3 and 5 gives (3, 12) and (5, 12). A purchase analytics event is sent for each entry
	/// before the server replies.
	/// </summary>
	public void OnBuyAllSelected()
	{
		// Handle outfits
		List<RefItem> arg0 = new List<RefItem> ();
		foreach (BodyItem bodyItem in _cartContents.Values)
		{
			RefItem currRefItem = new RefItem ();
			currRefItem.itemCategoryId = (int)bodyItem.itemCategoryId;
			currRefItem.referenceId = (int)bodyItem.id;

			if (currRefItem != null)
			{
				WELBEREXAnalyticsManager.Instance.PurchaseCustomization (currRefItem.referenceId);
			}

			arg0.Add (currRefItem);
		}
		// Handle tattoos
		foreach (KeyValuePair<uint, List<int>> kvp in _tattooList)
		{
			for (int i = 0; i < kvp.Value.Count; ++i)
			{
				RefItem currRefItem = new RefItem ();
				currRefItem.itemCategoryId = kvp.Value[i];
				currRefItem.referenceId = (int)kvp.Key;

				if (currRefItem != null)
				{
					WELBEREXAnalyticsManager.Instance.PurchaseCustomization (currRefItem.referenceId);
				}

				arg0.Add (currRefItem);
			}
		}
		RestPurchaseCustomization query = new RestPurchaseCustomization (arg0, WELBEREXGameManager.Instance.Player.HairColor, WELBEREXGameManager.Instance.Player.SkinColor, WELBEREXGameManager.Instance.Player.EyeColor, WELBEREXGameManager.Instance.Player.EyeShadowColor, WELBEREXGameManager.Instance.Player.LipColor, OnCustomizationPurchaseSuccess, OnCustomizationPurchaseFail);
		NetworkRestCenter.Instance.Execute(query);
	}

	/// <summary>
	/// An insufficient-currency reply hides the checkout and opens the offer wall for the missing
	/// currency; the other non-success statuses do nothing and leave the checkout open. On success,
	/// pending equips are sent next and that request's callback closes the menu, otherwise the menu
	/// closes directly; expenditure is then logged for each purchased item.
	/// </summary>
	private void OnCustomizationPurchaseSuccess (RestPurchaseCustomization argRestPurchaseItem)
	{
		OfferWallMenu offerWall = null;
		switch (argRestPurchaseItem.PayloadReply.status)
		{
		case AvatarPurchaseResponse.Status.ProtoResponseMappingError:
		{
			break;
		}
		case AvatarPurchaseResponse.Status.BodyItemNotReleased:
		{
			break;
		}
		case AvatarPurchaseResponse.Status.InsufficientHardCurrency:
		{
			_currentCheckoutController.parentCheckout.SetActive (false);
			offerWall = OfferWallMenu.Create (true, Cost.Type.HardCurrency);
			gtSingleton<MenuManager>.Instance.OpenMenu (offerWall);
			break;
		}
		case AvatarPurchaseResponse.Status.InsufficientSoftCurrency:
		{
			_currentCheckoutController.parentCheckout.SetActive (false);
			offerWall = OfferWallMenu.Create (true, Cost.Type.SoftCurrency);
			gtSingleton<MenuManager>.Instance.OpenMenu (offerWall);
			break;
		}
		case AvatarPurchaseResponse.Status.BodyItemNotFound:
		{
			break;
		}
		case AvatarPurchaseResponse.Status.Success:
		{
			// Reload equipped items
			if (_equippingItems.Count > 0)
			{
				// Equip the remaining items
				List<ItemStateUpdateData> arg0 = new List<ItemStateUpdateData> (_equippingItems.ValuesAsList());

				RestUpdateCustomization query = new RestUpdateCustomization (arg0, WELBEREXGameManager.Instance.Player.HairColor, WELBEREXGameManager.Instance.Player.SkinColor, WELBEREXGameManager.Instance.Player.EyeColor, WELBEREXGameManager.Instance.Player.LipColor, WELBEREXGameManager.Instance.Player.EyeShadowColor, OnCustomizationEquipSuccess, OnCustomizationEquipFailure);
				NetworkRestCenter.Instance.Execute(query);
			}
			else
			{
				CloseMenu ();
			}

			// Send Analytics Data
			for (int i = 0; i < argRestPurchaseItem.purchasedItems.Count; ++i)
			{
				RefItem currRefItem = argRestPurchaseItem.purchasedItems [i];
				BodyItem bodyItem = null;
				// Items missing from static data, or whose category is missing, are skipped; a
				// parent category that can't be found leaves the base category name empty.
				StaticDataManager.Instance.BodyItem.TryGetValue (currRefItem.referenceId, out bodyItem);

				if (bodyItem != null)
				{
					ItemCategory itemCat = null;
					StaticDataManager.Instance.ItemCategory.TryGetValue ((int)bodyItem.itemCategoryId, out itemCat);
					if (itemCat != null)
					{
						string itemName = bodyItem.displayName;
						string strBaseCat = string.Empty;
						string strSubCat = itemCat.name;
						ItemCategory parentCat = null;
						StaticDataManager.Instance.ItemCategory.TryGetValue ((int)itemCat.parentId, out parentCat);
						if (parentCat != null)
						{
							strBaseCat = parentCat.name;
						}

						// An item priced in both currencies logs both expenditures.
						if (bodyItem.hardCurrencyValue > 0)
						{
							WELBEREXGameManager.Instance.LogHCExpenditure (string.Empty, itemName, (int)bodyItem.hardCurrencyValue, strBaseCat, strSubCat);
						}
						if (bodyItem.softCurrencyValue > 0)
						{
							WELBEREXGameManager.Instance.LogSCExpenditure (string.Empty, itemName, (int)bodyItem.softCurrencyValue, strBaseCat, strSubCat);
						}
					}
				}
			}
			break;
		}
		default:
		{
			break;
		}
		}
	}

	/// <summary>
	/// Builds an NGUI callback that calls the method named argMethodName on this component, which
	/// is how the private popup handlers below can be bound.
	/// </summary>
	private EventDelegate CreateCurrencyPopupCB (string argMethodName)
	{
		return new EventDelegate (this, argMethodName);
	}

	void OnStorePressed ()
	{
		WELBEREXGameManager.Instance.LogItemRecommendationClick ();
	}

	void OnFreeCurrencyPressed ()
	{
	}

	void OnCloseCurrencyPopup ()
	{
		gtSingleton<NotificationManager>.Instance.CloseNotification (_insufficientCurrencyPopup);
	}

	private void OnCustomizationPurchaseFail (Error argError)
	{
		gtLogger.LogError ("Customization Purchase Fail" + argError.message.ToString ());

	}

	/// <summary>
	/// Closes the menu first, then logs an equip event with the parent and own category names of
	/// each item the reply lists.
	/// </summary>
	private void OnCustomizationEquipSuccess (RestUpdateCustomization restPurchaseItem)
	{
		CloseMenu ();

		// Send Analytics Data
		List<ItemStateUpdateData> equippedItems = restPurchaseItem.GetEquippedItems ();
		for (int i = 0; i < equippedItems.Count; ++i)
		{
			BodyItem bodyItem = null;
			StaticDataManager.Instance.BodyItem.TryGetValue (equippedItems [i].itemRefId, out bodyItem);

			if (bodyItem != null)
			{
				ItemCategory itemCat = null;
				StaticDataManager.Instance.ItemCategory.TryGetValue ((int)bodyItem.itemCategoryId, out itemCat);
				if (itemCat != null)
				{
					string itemName = bodyItem.displayName;
					string strBaseCat = string.Empty;
					string strSubCat = itemCat.name;
					ItemCategory parentCat = null;
					StaticDataManager.Instance.ItemCategory.TryGetValue ((int)itemCat.parentId, out parentCat);
					if (parentCat != null)
					{
						strBaseCat = parentCat.name;
					}
					WELBEREXGameManager.Instance.LogItemEquip ("Clothing", itemName, strBaseCat, strSubCat);
				}
			}
		}
	}

	private void OnCustomizationEquipFailure (Error error)
	{
		gtLogger.LogError ("Customization Equip Fail" + error.message.ToString ());
	}

	/// <summary>
	/// Leaves without buying: strips cart items and tattoos off the character model, rebuilds the
	/// equipped items, returns to the previous location and destroys the menu.
	/// RemoveCharacterClothing must run before the cart is cleared, because it walks _cartContents.
	/// </summary>
	public void OnExitAndRemove ()
	{
		RemoveCharacterClothing ();
		WELBEREXGameManager.Instance.Player.SetupEquippedItems (null);

		gtGameManager.instance.LoadPreviousLocation ();
		gtSingleton<MenuManager>.Instance.CloseMenu (CustomizationMenu.Guid);

		// Destroy HUD
		Menu customizationMenu = gtSingleton<MenuManager>.Instance.GetMenu (CustomizationMenu.Guid);
		if (customizationMenu)
		{
			customizationMenu.Destroy ();
		}

		_cartContents.Clear ();

	}

	/// <summary>
	/// Tattoos are removed by the sub-category ids stored in _tattooList, not by item id. Nothing
	/// is removed if the character has no CharacterSkinApplier.
	/// </summary>
	private void RemoveCharacterClothing ()
	{
		CharacterSkinApplier skinApplier = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>();
		if (skinApplier != null)
		{
			foreach (BodyItem bodyItem in _cartContents.Values)
			{
				skinApplier.SetItemToRemove (bodyItem);
			}
			foreach (List<int> tatIds in _tattooList.Values)
			{
				for (int i = 0; i < tatIds.Count; ++i)
				{
					int id = tatIds[i];
					skinApplier.RemoveTattooItem (id);
				}
			}
		}
	}
	/// <summary>
	/// Hides the last opened checkout panel and leaves the cart untouched.
	/// </summary>
	public void OnKeepLookingSelected()
	{
		_currentCheckoutController.HideMenu ();
	}

	/// <summary>
	/// Shared ending for a completed exit: rebuilds the equipped items, sends the closet exit
	/// event, goes back and destroys the customization menu.
	/// </summary>
	private void CloseMenu()
	{
		WELBEREXGameManager.Instance.Player.SetupEquippedItems (null);
		if (WELBEREXGameManager.Instance != null && WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.IsFinalized)
		{
			WELBEREXAnalyticsManager.Instance.ClosetExit();
		}

		gtGameManager.instance.LoadPreviousLocation ();
		gtSingleton<MenuManager>.Instance.CloseMenu (CustomizationMenu.Guid);

		// Destroy HUD
		Menu customizationMenu = gtSingleton<MenuManager>.Instance.GetMenu (CustomizationMenu.Guid);
		if (customizationMenu)
		{
			customizationMenu.Destroy ();
		}
	}

	/// <summary>
	/// Runs on the game manager's fade-out event to restore the progress, static, quest and project
	/// HUDs, then unsubscribes so it fires once.
	/// </summary>
	private void SceneTransitionCb ()
	{
		ProgressHud pHUD = gtSingleton<HudManager>.Instance.ProgressHud;
		pHUD.EnableHudPieces (ProgressHud.e_ProgressHuds.Experience,
		                      ProgressHud.e_ProgressHuds.Energy,
		                      ProgressHud.e_ProgressHuds.Settings,
		                      ProgressHud.e_ProgressHuds.Help,
		                      ProgressHud.e_ProgressHuds.Chat);
		gtSingleton<HudManager>.Instance.EnableStaticHuds ();
		gtSingleton<HudManager>.Instance.QuestHud.Enable ();
		gtSingleton<HudManager>.Instance.ProjectHud.Enable ();
		WELBEREXGameManager.Instance.OnFadeOutDone -= SceneTransitionCb;
	}
	// Avatar Create

	public void OnAvatarCreateExit ()
	{
		// During avatar creation nothing goes to the server: pending equips are turned back into
		// BodyItems and set on the player directly. Entries with state E, and ids missing from
		// static data, are skipped, so only items to wear are kept.
		if (_equippingItems.Count > 0 || _updateColors)
		{
			// Equip the remaining items
			List<BodyItem> arg0 = new List<BodyItem> ();
			foreach (ItemStateUpdateData equippedItem in _equippingItems.Values)
			{
				BodyItem bodyItem = null;
				StaticDataManager.Instance.BodyItem.TryGetValue (equippedItem.itemRefId, out bodyItem);
				if (bodyItem != null && equippedItem.state != ItemStateUpdateData.State.E)
				{
					arg0.Add (bodyItem);
				}
			}

			WELBEREXGameManager.Instance.Player.SetEquippedItems (arg0);

			CloseAvatarCreateCustMenu ();
		}
		else
		{
			// With nothing pending, returns and reopens the avatar creation menu, the same steps
			// as CloseAvatarCreateCustMenu.
			gtGameManager.instance.LoadPreviousLocation ();
			gtSingleton<MenuManager>.Instance.CloseMenu (CustomizationMenu.Guid);

			// Destroy HUD
			Menu customizationMenu = gtSingleton<MenuManager>.Instance.GetMenu (CustomizationMenu.Guid);
			if (customizationMenu)
			{
				customizationMenu.Destroy ();
			}

			gtSingleton<MenuManager>.Instance.OpenMenu (gtSingleton<MenuManager>.Instance.GetMenu (AvatarCreationMenu.Guid));
		}
	}

	/// <summary>
	/// Only a Success status sets up equipped items, passing CloseAvatarCreateCustMenu as the
	/// callback; any other status leaves the menu open.
	/// </summary>
	private void OnAvatarCreateEquipSuccess (RestUpdateCustomization restPurchaseItem)
	{
		if (restPurchaseItem.PayloadReply.status == AvatarUpdateResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.SetupEquippedItems (CloseAvatarCreateCustMenu);
		}
	}

	private void CloseAvatarCreateCustMenu ()
	{
		gtGameManager.instance.LoadPreviousLocation ();
		gtSingleton<MenuManager>.Instance.CloseMenu (CustomizationMenu.Guid);

		// Destroy HUD
		Menu customizationMenu = gtSingleton<MenuManager>.Instance.GetMenu (CustomizationMenu.Guid);
		if (customizationMenu)
		{
			customizationMenu.Destroy ();
		}

		gtSingleton<MenuManager>.Instance.OpenMenu (gtSingleton<MenuManager>.Instance.GetMenu (AvatarCreationMenu.Guid));
	}
}
