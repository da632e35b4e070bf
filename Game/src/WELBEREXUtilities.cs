using System;
using System.Collections.Generic;
using AppProtos;
using pellaNo.Objects;
using UnityEngine;

/// <summary>
/// Shared helpers of the game's UI and player code: colours, layers, time and number text, fame
/// ranks, reward and cost sprites, and the player's body items, furniture and scene inventory.
/// </summary>
public static class WELBEREXUtilities
{
	/// <summary>
	/// The star grades of the fame display, from none to the highest.
	/// </summary>
	public enum FameRank
	{
		None,
		E,
		D,
		C,
		B,
		A
	}

	/// <summary>
	/// The colour used for lips and eye shadow when the skin has no colour of its own.
	/// </summary>
	public static Color defaultSkinColor = new Color(0.87f, 0.72f, 0.62f, 1f);

	#region Colours and layers

	/// <summary>
	/// Reads the bits of the integer as ARGB, 8 bits each.
	/// </summary>
	public static Color IntegerToColor(int argb)
	{
		uint bits = unchecked((uint)argb);
		return new Color32((byte)(bits >> 16), (byte)(bits >> 8), (byte)bits, (byte)(bits >> 24));
	}

	/// <summary>
	/// Packs the colour into an ARGB integer, the inverse of IntegerToColor.
	/// </summary>
	public static int ColorToInteger(Color color)
	{
		Color32 c = color;
		return unchecked((int)(((uint)c.a << 24) | ((uint)c.r << 16) | ((uint)c.g << 8) | c.b));
	}

	/// <summary>
	/// Puts the object and all of its children on the layer.
	/// </summary>
	public static void SetLayerRecursively(GameObject go, int layer)
	{
		if (go == null)
		{
			return;
		}

		go.layer = layer;
		for (int i = 0; i < go.transform.childCount; ++i)
		{
			SetLayerRecursively(go.transform.GetChild(i).gameObject, layer);
		}
	}

	/// <summary>
	/// Parents an NGUI widget to a scene marker, optionally taking the marker's layer, raising its
	/// depth and resetting its local position and scale.
	/// </summary>
	public static void AttachNguiToMarker(UIWidget widget, Marker marker, bool useMarkerLayer, int depthOffset, bool resetTransform)
	{
		if (widget == null || marker == null)
		{
			return;
		}

		widget.transform.parent = marker.transform;
		if (resetTransform)
		{
			widget.transform.localPosition = Vector3.zero;
			widget.transform.localScale = Vector3.one;
		}
		if (useMarkerLayer)
		{
			SetLayerRecursively(widget.gameObject, marker.gameObject.layer);
		}
		widget.depth += depthOffset;
	}

	#endregion

	#region Text

	/// <summary>
	/// Seconds as the two largest units, e.g. "2d 5h", "3h 10m", "4m 20s".
	/// </summary>
	public static string PrintTimeSpan(uint seconds)
	{
		TimeSpan span = TimeSpan.FromSeconds(seconds);
		if (span.TotalDays >= 1)
		{
			return string.Format("{0}d {1}h", (int)span.TotalDays, span.Hours);
		}
		if (span.TotalHours >= 1)
		{
			return string.Format("{0}h {1}m", span.Hours, span.Minutes);
		}
		return string.Format("{0}m {1}s", span.Minutes, span.Seconds);
	}

	/// <summary>
	/// Hours as the two largest units.
	/// </summary>
	public static string PrintTimeSpan(double hours)
	{
		return PrintTimeSpan((uint)Math.Max(0, Math.Round(hours * 3600)));
	}

	/// <summary>
	/// Large numbers shortened with K, M or B, e.g. 1500 gives "1.5K"; below 1000 in full.
	/// </summary>
	public static string TruncateToString(long value)
	{
		long abs = Math.Abs(value);
		if (abs >= 1000000000)
		{
			return (value / 1000000000d).ToString("0.#") + "B";
		}
		if (abs >= 1000000)
		{
			return (value / 1000000d).ToString("0.#") + "M";
		}
		if (abs >= 1000)
		{
			return (value / 1000d).ToString("0.#") + "K";
		}
		return value.ToString();
	}

	/// <summary>
	/// Replaces the suffix at the end of the scene name, e.g. "coffee_n" to "coffee_v".
	/// </summary>
	public static string ReplaceSceneSuffix(string sceneName, string oldSuffix, string newSuffix)
	{
		if (string.IsNullOrEmpty(sceneName))
		{
			return sceneName;
		}
		if (!string.IsNullOrEmpty(oldSuffix) && sceneName.EndsWith(oldSuffix))
		{
			return sceneName.Substring(0, sceneName.Length - oldSuffix.Length) + newSuffix;
		}
		if (!string.IsNullOrEmpty(newSuffix) && sceneName.EndsWith(newSuffix))
		{
			return sceneName;
		}
		return sceneName + newSuffix;
	}

	#endregion

	#region Fame and leagues

	/// <summary>
	/// The highest league whose minimum the fame reaches, or null below every minimum.
	/// </summary>
	public static LeaderboardLeague GetRankFromFame(int fame)
	{
		LeaderboardLeague league = null;
		List<LeaderboardLeague> leagues = StaticDataManager.Instance.LeaderboardLeague;
		for (int i = 0; i < leagues.Count; ++i)
		{
			if (fame >= leagues[i].minPoints && (league == null || leagues[i].minPoints >= league.minPoints))
			{
				league = leagues[i];
			}
		}
		return league;
	}

	/// <summary>
	/// The league with the next higher minimum, or null for the top league.
	/// </summary>
	public static LeaderboardLeague GetNextLeague(LeaderboardLeague league)
	{
		if (league == null)
		{
			return null;
		}

		LeaderboardLeague next = null;
		List<LeaderboardLeague> leagues = StaticDataManager.Instance.LeaderboardLeague;
		for (int i = 0; i < leagues.Count; ++i)
		{
			if (leagues[i].minPoints > league.minPoints && (next == null || leagues[i].minPoints < next.minPoints))
			{
				next = leagues[i];
			}
		}
		return next;
	}

	/// <summary>
	/// The fame at which the next league starts; the current fame at the top league.
	/// </summary>
	public static int GetNextRankFameValue(int fame)
	{
		LeaderboardLeague next = GetNextLeague(GetRankFromFame(fame));
		return next != null ? (int)next.minPoints : fame;
	}

	/// <summary>
	/// Fans won with a fame reward: one fan per fame point.
	/// </summary>
	public static int GetFansFromFame(int fame)
	{
		return fame;
	}

	/// <summary>
	/// Shows the league's record icon on the sprite.
	/// </summary>
	public static void SetFameRankIcon(LeaderboardLeague league, ref UISprite sprite)
	{
		if (league != null && sprite != null)
		{
			sprite.spriteName = "icn_Record_" + league.type.ToString();
		}
	}

	#endregion

	#region Sprites

	/// <summary>
	/// The icon of an award type; false when the type has none.
	/// </summary>
	public static bool GetRewardSprite(AwardableEnum type, out string spriteName)
	{
		switch (type)
		{
			case AwardableEnum.Cash:
				spriteName = "icn_SoftCurrency";
				return true;
			case AwardableEnum.Gems:
				spriteName = "icn_HardCurrency";
				return true;
			case AwardableEnum.Energy:
			case AwardableEnum.EnergyCap:
				spriteName = "icn_Energy";
				return true;
			case AwardableEnum.XP:
				spriteName = "icn_XP";
				return true;
			case AwardableEnum.Fame:
				spriteName = "icn_Fame";
				return true;
			case AwardableEnum.ProjectPoints:
				spriteName = "icn_ProjectPoints";
				return true;
			case AwardableEnum.InspirationLove:
			case AwardableEnum.InspirationAdventure:
			case AwardableEnum.InspirationRage:
			case AwardableEnum.InspirationPower:
			case AwardableEnum.InspirationBeauty:
			case AwardableEnum.InspirationMagic:
			case AwardableEnum.InspirationFun:
			case AwardableEnum.ItemBody:
			case AwardableEnum.ItemFurniture:
				spriteName = "icn_" + type.ToString();
				return true;
			default:
				spriteName = string.Empty;
				return false;
		}
	}

	/// <summary>
	/// The currency icon of an award type; false when it is not a cost.
	/// </summary>
	public static bool GetCostSpriteFromAwardableEnum(AwardableEnum type, out string spriteName)
	{
		return GetCostSpriteFromString(type.ToString(), out spriteName);
	}

	/// <summary>
	/// The currency icon of a cost or currency name (soft currency, hard currency, energy), in any
	/// case; false when the name is none of them.
	/// </summary>
	public static bool GetCostSpriteFromString(string costName, out string spriteName)
	{
		string name = string.IsNullOrEmpty(costName) ? string.Empty : costName.ToLowerInvariant();
		if (name.Contains("soft") || name.Contains("cash") || name.Contains("coin") || name.Contains("gold"))
		{
			spriteName = "icn_SoftCurrency";
			return true;
		}
		if (name.Contains("hard") || name.Contains("gem"))
		{
			spriteName = "icn_HardCurrency";
			return true;
		}
		if (name.Contains("energy") || name.Contains("heart"))
		{
			spriteName = "icn_Energy";
			return true;
		}
		spriteName = string.Empty;
		return false;
	}

	#endregion

	#region Body items

	private static Player CurPlayer
	{
		get { return WELBEREXGameManager.Instance.Player; }
	}

	/// <summary>
	/// A copy of the body item that changes apart from the static data.
	/// </summary>
	public static BodyItem CopyBodyItem(BodyItem item)
	{
		if (item == null)
		{
			return null;
		}
		return ProtoBuf.Serializer.DeepClone(item);
	}

	/// <summary>
	/// The sub-category of a body item, 0 when the item is unknown.
	/// </summary>
	public static int GetItemSubCategory(int bodyItemId)
	{
		BodyItem item;
		if (StaticDataManager.Instance.BodyItem.TryGetValue(bodyItemId, out item))
		{
			return (int)item.itemCategoryId;
		}
		return 0;
	}

	/// <summary>
	/// Whether the player has the body item in the inventory or wears it by default.
	/// </summary>
	public static bool DoesPlayerOwn(BodyItem item)
	{
		if (item == null)
		{
			return false;
		}
		if (item.isDefaultEquipped)
		{
			return true;
		}
		List<int> owned;
		return CurPlayer.Inventory != null
			&& CurPlayer.Inventory.TryGetValue((int)item.itemCategoryId, out owned)
			&& owned.Contains((int)item.id);
	}

	/// <summary>
	/// The slot key that Player.EquippedBodyItems uses for a sub-category.
	/// </summary>
	private static int GetEquipSlot(int subCategoryId)
	{
		ItemCategory category;
		if (StaticDataManager.Instance.ItemCategory.TryGetValue(subCategoryId, out category) && !category.bodyEquipCategory)
		{
			return (int)category.parentId;
		}
		return subCategoryId;
	}

	/// <summary>
	/// The id of the item the player wears in the sub-category, 0 for none.
	/// </summary>
	public static int GetPlayerEquip(int subCategoryId)
	{
		int itemId;
		if (CurPlayer.EquippedBodyItems != null
			&& CurPlayer.EquippedBodyItems.TryGetValue(GetEquipSlot(subCategoryId), out itemId)
			&& GetItemSubCategory(itemId) == subCategoryId)
		{
			return itemId;
		}
		return 0;
	}

	/// <summary>
	/// The item id when the player wears that item in the sub-category, else 0.
	/// </summary>
	public static int GetPlayerItem(int subCategoryId, int itemId)
	{
		int equipped = GetPlayerEquip(subCategoryId);
		return equipped == itemId ? itemId : 0;
	}

	/// <summary>
	/// The equip slots that hold the item, e.g. the tattoo slots a tattoo is worn in.
	/// </summary>
	public static List<int> GetEquippedTattooSlots(BodyItem item)
	{
		List<int> slots = new List<int>();
		if (item != null && CurPlayer.EquippedBodyItems != null)
		{
			foreach (KeyValuePair<int, int> kvp in CurPlayer.EquippedBodyItems)
			{
				if (kvp.Value == (int)item.id)
				{
					slots.Add(kvp.Key);
				}
			}
		}
		return slots;
	}

	/// <summary>
	/// Locked until the player's level or fame reaches the item's unlock value; items of any other
	/// unlock type stay locked.
	/// </summary>
	public static bool IsItemLocked(BodyItem item)
	{
		switch (item.unlockTypeId)
		{
			case (uint)BodyItem.UnLockType.NONE:
				return false;
			case (uint)BodyItem.UnLockType.LVL:
				return CurPlayer.Level < item.unlockValue;
			case (uint)BodyItem.UnLockType.FAME:
				return CurPlayer.CurFame < item.unlockValue;
		}
		return true;
	}

	/// <summary>
	/// Whether the item is shown to this player: not a debug item, of the player's gender, and
	/// either unlockable by level or fame or owned.
	/// </summary>
	public static bool IsCorrectItem(BodyItem item, bool playerOwns)
	{
		if (item.unlockTypeId == (uint)BodyItem.UnLockType.DEBUG)
		{
			return false;
		}
		if (item.genderId != (uint)CurPlayer.Gender && item.genderId != (uint)Player.eGender.Unisex)
		{
			return false;
		}
		if (item.unlockTypeId == (uint)BodyItem.UnLockType.NONE || item.unlockTypeId == (uint)BodyItem.UnLockType.LVL || item.unlockTypeId == (uint)BodyItem.UnLockType.FAME)
		{
			return true;
		}
		return playerOwns;
	}

	/// <summary>
	/// Marks the body items that became unlocked since the last check as new: each one counts
	/// toward its category badge and the closet badge on the phone.
	/// </summary>
	public static void ProcessNewBodyItemsUnlocked()
	{
		// While the player is still being built (before the game manager holds it) there is
		// nothing to compare; start-up runs this again once the notification data is loaded.
		if (WELBEREXGameManager.Instance == null || CurPlayer == null)
		{
			return;
		}

		CustomizationNotificationData data = CustomizationMenu.notificationData;
		int newItems = 0;
		foreach (KeyValuePair<int, BodyItem> kvp in StaticDataManager.Instance.BodyItem)
		{
			if (data.IsBodyItemLocked(kvp.Key) && !IsItemLocked(kvp.Value))
			{
				data.SetBodyItemLocked(kvp.Key, false);
				if (IsCorrectItem(kvp.Value, DoesPlayerOwn(kvp.Value)))
				{
					data.SetBodyItemViewed(kvp.Key, false);
					data.ChangeCategoryNotificationCount(kvp.Value, 1);
					++newItems;
				}
			}
		}

		data.SaveLockedState();
		if (newItems > 0)
		{
			data.SaveViewedState();
			data.SaveCategoryNotificationCount();
			PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Closet, newItems);
		}
	}

	#endregion

	#region Durables, furniture and locations

	/// <summary>
	/// The static data of a durable award: the BodyItem or FurnitureItem, or null.
	/// </summary>
	public static object GetDurableItem(AwardableEnum type, int refId)
	{
		if (type == AwardableEnum.ItemBody)
		{
			BodyItem body;
			StaticDataManager.Instance.BodyItem.TryGetValue(refId, out body);
			return body;
		}
		if (type == AwardableEnum.ItemFurniture)
		{
			FurnitureItem furniture;
			StaticDataManager.Instance.FurnitureItemDict.TryGetValue(refId, out furniture);
			return furniture;
		}
		return null;
	}

	/// <summary>
	/// Whether the player has the furniture item placed in any scene or in the inventory.
	/// </summary>
	public static bool IsOwned(int referenceId)
	{
		if (CurPlayer.SceneInventory != null)
		{
			for (int i = 0; i < CurPlayer.SceneInventory.Count; ++i)
			{
				if (CurPlayer.SceneInventory[i].Items.Exists(item => item.referenceId == referenceId))
				{
					return true;
				}
			}
		}
		if (CurPlayer.Inventory != null)
		{
			foreach (List<int> items in CurPlayer.Inventory.Values)
			{
				if (items.Contains(referenceId))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Takes the server's placed items: each set replaces the player's set of the same placement.
	/// </summary>
	public static void ParseSceneInventory(List<AppProtos.SinglePlaceableItemSet> inventory)
	{
		if (inventory == null)
		{
			return;
		}
		if (CurPlayer.SceneInventory == null)
		{
			CurPlayer.SceneInventory = new List<SinglePlaceableItemSet>();
		}
		for (int i = 0; i < inventory.Count; ++i)
		{
			int placementId = inventory[i].placementButtonId;
			CurPlayer.SceneInventory.RemoveAll(set => set.PlacementButtonId == placementId);
			CurPlayer.SceneInventory.Add(new SinglePlaceableItemSet(inventory[i]));
		}
	}

	/// <summary>
	/// The furniture item placed for the task, 0 when none.
	/// </summary>
	public static int GetFurnitureIdForTaskDefId(int taskDefId)
	{
		List<SinglePlaceableItemSet> sets = CurPlayer.SceneInventory;
		if (sets != null)
		{
			for (int i = 0; i < sets.Count; ++i)
			{
				RefItem selected = sets[i].getSelectedItem();
				if (sets[i].PlacementButtonId == taskDefId && selected != null)
				{
					return selected.referenceId;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// The furniture item the player uses in a furniture category (its instrument), 0 for none.
	/// </summary>
	public static int GetFurnitureTextureId(int furnitureCategoryId)
	{
		List<SinglePlaceableItemSet> sets = CurPlayer.Instruments;
		if (sets != null)
		{
			for (int i = 0; i < sets.Count; ++i)
			{
				RefItem selected = sets[i].getSelectedItem();
				if (selected != null && selected.itemCategoryId == furnitureCategoryId)
				{
					return selected.referenceId;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// The body item of the body category that wears the furniture item (same image key), 0 for
	/// none.
	/// </summary>
	public static int GetInstrument2Wear(int bodyCategoryId, int furnitureId)
	{
		FurnitureItem furniture;
		List<BodyItem> bodyItems;
		if (StaticDataManager.Instance.FurnitureItemDict.TryGetValue(furnitureId, out furniture)
			&& StaticDataManager.Instance.BodyItemToSubCategory.TryGetValue(bodyCategoryId, out bodyItems))
		{
			for (int i = 0; i < bodyItems.Count; ++i)
			{
				if (bodyItems[i].imageNameKey == furniture.imageNameKey)
				{
					return (int)bodyItems[i].id;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// How many locations open at exactly the player's level.
	/// </summary>
	public static int GetNumNewLocationsUnlocked()
	{
		int count = 0;
		List<Location> locations = StaticDataManager.Instance.Location;
		for (int i = 0; i < locations.Count; ++i)
		{
			if (locations[i].levelReq == CurPlayer.Level)
			{
				++count;
			}
		}
		return count;
	}

	/// <summary>
	/// How many ownable properties have a location that opens at exactly the player's level.
	/// </summary>
	public static int GetNumNewAptsUnlocked()
	{
		int count = 0;
		List<OwnableProperty> properties = StaticDataManager.Instance.OwnableProperties;
		for (int i = 0; i < properties.Count; ++i)
		{
			if (properties[i].locations.Exists(location => location.levelReq == CurPlayer.Level))
			{
				++count;
			}
		}
		return count;
	}

	#endregion
}
