/*
 * Keeps per-item "viewed" and "locked" flags for body items, plus notification counts per
 * customization subcategory and parent category, and stores them in PlayerPrefs through
 * PlayerPrefsX as parallel arrays. Init must run first. It rebuilds all four dictionaries from the
 * stored prefs, then adds each body item from StaticDataManager that has no stored entry. Until
 * Init runs the dictionaries are null, so every accessor throws. Callers change state through the
 * setters and ChangeCategoryNotificationCount. Nothing is written back until one of the three Save
 * methods is called.
 */
using System.Collections.Generic;


/// <summary>
/// <para> This is just a container for the customization notifications data. </para>
/// <para> This can be loaded from PlayerPrefs upon login. </para>
/// </summary>
public class CustomizationNotificationData
{
	private string PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_ID = "CustomizationNotifiationId";
	private string PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_VIEWED = "CustomizationNotifiationViewed";
	private string PLAYER_PREFS_CUSTOMZIATION_ITEM_LOCKED = "CustomizationItemLocked";
	private string PLAYER_PREFS_CUSTOMIZATION_CATEGORY_ID = "CustomizationCategoryId";
	private string PLAYER_PREFS_CUSTOMIZATION_CATEGORY_NOTIF_COUNT = "CustomizationCategoryNotifCount";
		
	private string PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_ID = "CustomizationSubCategoryId";
	private string PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_NOTIF_COUNT = "CustomizationSubCategoryNotifCount";

	/// <summary>
	/// Viewed and locked flags are keyed by body item id. Init fills both with the same ids, so
	/// they stay paired unless a setter adds an id to only one of them.
	/// </summary>
	private Dictionary<int, bool> _isBodyItemViewed;
	private Dictionary<int, bool> _isBodyItemLocked;
	/// <summary>
	/// Notification counts keyed by category id (and by subcategory id below); a missing key reads
	/// as zero.
	/// </summary>
	private Dictionary<int, int> _categoryNotificationCount;
	private Dictionary<int, int> _subcategoryNotificationCount;

	//-----------------------------------------------------------------------
	public void Init()
	{		
		// Loading must come first because both loads replace the dictionaries with new instances;
		// loading after the loop below would discard the items it adds.
		LoadViewedState();
		LoadCategoryNotificationCount();

		int size = StaticDataManager.Instance.BodyItem.Count;

		Dictionary<int, AppProtos.BodyItem> bodyItems = StaticDataManager.Instance.BodyItem;
		foreach (KeyValuePair<int, AppProtos.BodyItem> kvp in bodyItems)
		{
			// Only ids with no stored flags are added, so saved state survives a new Init. New
			// items start as viewed, with their locked flag taken from
			// WELBEREXUtilities.IsItemLocked at this moment.
			if (!_isBodyItemViewed.ContainsKey(kvp.Key))
			{
				bool locked = WELBEREXUtilities.IsItemLocked(kvp.Value);

				// Add would throw if the locked dictionary already held this id. The load fills
				// both dictionaries from one id array, so their keys match at this point.
				_isBodyItemViewed.Add(kvp.Key, true);
				_isBodyItemLocked.Add(kvp.Key, locked);
			}
		}
	}

	//-----------------------------------------------------------------------
	public bool IsBodyItemViewed(int id)
	{
		// TryGetValue leaves false for an unknown id, so an item never recorded reads as not
		// viewed.
		bool isViewed = false;
		_isBodyItemViewed.TryGetValue(id, out isViewed);

		return isViewed;
	}

	//-----------------------------------------------------------------------
	public void SetBodyItemViewed(int id, bool isViewed)
	{
		// The indexer adds a missing id rather than throwing, so this also registers ids Init
		// never saw.
		_isBodyItemViewed[id] = isViewed;
	}

	//-----------------------------------------------------------------------
	public bool IsBodyItemLocked(int id)
	{
		// Unknown ids read as unlocked.
		bool isLocked = false;
		_isBodyItemLocked.TryGetValue(id, out isLocked);

		return isLocked;
	}

	//-----------------------------------------------------------------------
	public void SetBodyItemLocked(int id, bool isLocked)
	{
		_isBodyItemLocked[id] = isLocked;
	}

	//-----------------------------------------------------------------------
	public int CategoryNotificationCount(int categoryId)
	{
		int count = 0;
		_categoryNotificationCount.TryGetValue(categoryId, out count);

		return count;
	}

	//-----------------------------------------------------------------------
	public int SubCategoryNotificationCount(int categoryId)
	{
		// The parameter is looked up in the subcategory table, which
		// ChangeCategoryNotificationCount keys by the item's itemCategoryId.
		int count = 0;
		_subcategoryNotificationCount.TryGetValue(categoryId, out count);

		return count;
	}

	//-----------------------------------------------------------------------
	public void ChangeCategoryNotificationCount(AppProtos.BodyItem bodyItem, int delta)
	{
		// The item's itemCategoryId is treated as a subcategory id. The delta is added to that
		// subcategory's count (a missing key starts at the delta), then the same delta goes to one
		// parent category key chosen by the switch.
		CustomizationMenu.SubCategories subCatId = (CustomizationMenu.SubCategories)bodyItem.itemCategoryId;

		if (_subcategoryNotificationCount.ContainsKey((int)subCatId))
		{
			_subcategoryNotificationCount[(int)subCatId] += delta; 
		}
		else
		{
			_subcategoryNotificationCount[(int)subCatId] = delta;
		}

		// Each group of subcategories rolls up into a fixed category key. Example: an eyes item
		// with delta 1, while key 6 is absent, sets the eyes count to 1 and key 6 to 1; a later
		// delta of -1 brings both back to 0. Subcategories not listed change only their own count.
		// Deltas are added as given, with no floor at zero.
		switch (subCatId)
		{
			case CustomizationMenu.SubCategories.faceShape:
			case CustomizationMenu.SubCategories.lips:
			case CustomizationMenu.SubCategories.nose:
			case CustomizationMenu.SubCategories.eyes:
			case CustomizationMenu.SubCategories.eyeShadow:
			case CustomizationMenu.SubCategories.beard:

				if (_categoryNotificationCount.ContainsKey(6))
				{
					_categoryNotificationCount[6] += delta;
				}
				else
				{
					_categoryNotificationCount[6] = delta;
				}
			
				break;

			case CustomizationMenu.SubCategories.hair:

				if (_categoryNotificationCount.ContainsKey(23))
				{
					_categoryNotificationCount[23] += delta;
				}
				else
				{
					_categoryNotificationCount[23] = delta;
				}

				break;

			case CustomizationMenu.SubCategories.shortSleeve:
			case CustomizationMenu.SubCategories.longSleeve:
			case CustomizationMenu.SubCategories.dresses:
			case CustomizationMenu.SubCategories.costumes:

				if (_categoryNotificationCount.ContainsKey(7))
				{
					_categoryNotificationCount[7] += delta;
				}
				else
				{
					_categoryNotificationCount[7] = delta;
				}
			
				break;

			case CustomizationMenu.SubCategories.skirts:
			case CustomizationMenu.SubCategories.shorts:
			case CustomizationMenu.SubCategories.pants:

				if (_categoryNotificationCount.ContainsKey(8))
				{
					_categoryNotificationCount[8] += delta;
				}
				else
				{
					_categoryNotificationCount[8] = delta;
				}

				break;

			case CustomizationMenu.SubCategories.foot:

				if (_categoryNotificationCount.ContainsKey(9))
				{
					_categoryNotificationCount[9] += delta;
				}
				else
				{
					_categoryNotificationCount[9] = delta;
				}

				break;

			case CustomizationMenu.SubCategories.eyeAccessory:
			case CustomizationMenu.SubCategories.earAccessory:
			case CustomizationMenu.SubCategories.neckAccessory:
			case CustomizationMenu.SubCategories.wristAccessory:

				if (_categoryNotificationCount.ContainsKey(10))
				{
					_categoryNotificationCount[10] += delta;
				}
				else
				{
					_categoryNotificationCount[10] = delta;
				}

				break;

			case CustomizationMenu.SubCategories.tattoo:

				if (_categoryNotificationCount.ContainsKey(35))
				{
					_categoryNotificationCount[35] += delta;
				}
				else
				{
					_categoryNotificationCount[35] = delta;
				}

				break;
		}
	}

	//-----------------------------------------------------------------------
	private void LoadViewedState()
	{
		// Ids, viewed flags and locked flags are parallel arrays, so entry i in each describes the
		// same item. The flag reads pass a default of true and the id count as their size.
		int[]  bodyItemIds = PlayerPrefsX.GetIntArray("PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_ID");
		bool[] isViewed = PlayerPrefsX.GetBoolArray("PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_VIEWED", true, bodyItemIds.Length);
		bool[] isLocked = PlayerPrefsX.GetBoolArray("PLAYER_PREFS_CUSTOMZIATION_ITEM_LOCKED", true, bodyItemIds.Length);

		// Fresh dictionaries replace any earlier ones, so a second Init starts from the saved
		// state rather than the in-memory one.
		_isBodyItemViewed = new Dictionary<int, bool>();
		_isBodyItemLocked = new Dictionary<int, bool>();

		for (int i = 0; i < bodyItemIds.Length; ++i)
		{
			// A repeated id in the stored array makes Add throw.
			_isBodyItemViewed.Add(bodyItemIds[i], isViewed[i]);
			_isBodyItemLocked.Add(bodyItemIds[i], isLocked[i]);
		}
	}

	//-----------------------------------------------------------------------
	public void SaveViewedState()
	{
		// One pass over the dictionary fills both arrays at the same index, keeping each id next
		// to its flag.
		int numHash = _isBodyItemViewed.Count;

		int[]  bodyItemIds = new int[numHash];
		bool[] isViewed    = new bool[numHash];

		int i = 0;
		foreach (KeyValuePair<int, bool> kvp in _isBodyItemViewed)
		{
			bodyItemIds[i] = kvp.Key;
			isViewed[i]    = kvp.Value;

			++i;
		}

		// This method and SaveLockedState both store an id array under the same key, each built
		// from its own dictionary. Loading pairs that single stored id array with both flag
		// arrays.
		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_ID", bodyItemIds);
		PlayerPrefsX.SetBoolArray("PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_VIEWED", isViewed);
	}

	//-----------------------------------------------------------------------
	public void SaveLockedState()
	{
		int numHash = _isBodyItemLocked.Count;

		int[]  bodyItemIds = new int[numHash];
		bool[] isLocked    = new bool[numHash];

		int i = 0;
		foreach (KeyValuePair<int, bool> kvp in _isBodyItemLocked)
		{
			bodyItemIds[i] = kvp.Key;
			isLocked[i]    = kvp.Value;

			++i;
		}

		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_NOTIFICATION_ID", bodyItemIds);
		PlayerPrefsX.SetBoolArray("PLAYER_PREFS_CUSTOMZIATION_ITEM_LOCKED", isLocked);
	}

	//-----------------------------------------------------------------------
	private void LoadCategoryNotificationCount()
	{
		// Counts are read at the same index as ids, so the count array must be at least as long as
		// the id array.
		int[] categoryIds = PlayerPrefsX.GetIntArray("PLAYER_PREFS_CUSTOMIZATION_CATEGORY_ID");
		int[] categoryCounts = PlayerPrefsX.GetIntArray("PLAYER_PREFS_CUSTOMIZATION_CATEGORY_NOTIF_COUNT");

		_categoryNotificationCount = new Dictionary<int, int>();
		for (int i = 0; i < categoryIds.Length; ++i)
		{
			_categoryNotificationCount.Add(categoryIds[i], categoryCounts[i]);
		}

		int[] subcategoryIds = PlayerPrefsX.GetIntArray("PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_ID");
		int[] subcategoryCounts = PlayerPrefsX.GetIntArray("PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_NOTIF_COUNT");

		_subcategoryNotificationCount = new Dictionary<int, int>();
		for (int i = 0; i < subcategoryIds.Length; ++i)
		{
			_subcategoryNotificationCount.Add(subcategoryIds[i], subcategoryCounts[i]);
		}
	}

	//-----------------------------------------------------------------------
	public void SaveCategoryNotificationCount()
	{
		// Categories and subcategories are each flattened into an id array and a count array with
		// matching indexes, stored under separate keys.
		int numHash = _categoryNotificationCount.Count;

		int[] categoryIds = new int[numHash];
		int[] categoryCounts    = new int[numHash];

		int i = 0;
		foreach (KeyValuePair<int, int> kvp in _categoryNotificationCount)
		{
			categoryIds[i] = kvp.Key;
			categoryCounts[i]    = kvp.Value;

			++i;
		}

		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_CATEGORY_ID", categoryIds);
		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_CATEGORY_NOTIF_COUNT", categoryCounts);
		

		int numSubHash = _subcategoryNotificationCount.Count;

		int[] subcategoryIds = new int[numSubHash];
		int[] subcategoryCounts    = new int[numSubHash];

		i = 0;
		foreach (KeyValuePair<int, int> kvp in _subcategoryNotificationCount)
		{
			subcategoryIds[i] = kvp.Key;
			subcategoryCounts[i]    = kvp.Value;

			++i;
		}

		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_ID", subcategoryIds);
		PlayerPrefsX.SetIntArray("PLAYER_PREFS_CUSTOMIZATION_SUBCATEGORY_NOTIF_COUNT", subcategoryCounts);

	}
}
