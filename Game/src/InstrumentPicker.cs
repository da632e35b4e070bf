/*
 * Builds a hidden picker of up to five instruments for a task's skill and drives its equip button.
 * Init stores the callbacks and task, then fills the option buttons. Each button's delegate calls
 * ItemSelected. ItemSelected fires the remove callback for any earlier choice, restyles the equip
 * button by ownership, equipped state and price, writes the item id into the equip callback and
 * reports the choice through the select callback.
 */
using System.Collections.Generic;
using UnityEngine;
using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;
using AppProtos;
using pellaNo.Objects;

public class InstrumentPicker : Picker
{
	public UILabel lblBtnEquip;
	public UISprite sprBtnEquipBg;
	public UISprite sprBtnCostIcon;

	public UnityEngine.Collider colliderBtnEquip;
	public UIWidget widgetEquipBtnAnchor;

	private static readonly string prefabPath = "Prefabs/UI/Windows/InstrumentPicker";

	private static readonly string	equipBtnBgDisabledName = "Btn_CircleGray";

	/// <summary>
	/// Caps the shown options on top of the number of option buttons in the prefab.
	/// </summary>
	private const int numItemsAllowed = 5;

	private BtnAddInstrument _currentFurnitureSelected;
	private BtnAddInstrument _currentEquipped;
	private EventDelegate	itemSelectedCB;
	private EventDelegate	_removeItemCB;
	private Task			_task;

	/// <summary>
	/// Replaces Picker.Awake without calling it, so the cancel button gets only the OnExit delegate
	/// and not the base close delegate.
	/// </summary>
	protected override void Awake()
	{
		EventDelegate showDel = new EventDelegate();
		showDel.target = this;
		// The delegate is bound by method name, so renaming OnExit stops it firing.
		showDel.methodName = "OnExit";
		btnCancel.onClick.Add(showDel);
	}

	/// <summary>
	/// Returns null if the prefab fails to load; otherwise the instance is parented at the origin,
	/// unit scale, initialised and left inactive.
	/// </summary>
	public static InstrumentPicker Create(List<FurnitureItem> items, EventDelegate itemEquipCB, Transform parent, EventDelegate argItemSelectCB, EventDelegate argRemoveItemCB, Task argTask)
	{
		InstrumentPicker prefab = (InstrumentPicker)Resources.Load(prefabPath, typeof(InstrumentPicker));
		if(prefab == false)
		{
			return null;
		}

		InstrumentPicker result = Instantiate(prefab) as InstrumentPicker;
		result.transform.SetParent(parent);
		result.transform.localScale = Vector3.one;
		result.transform.localPosition = Vector2.zero;
		result.Init(items, itemEquipCB, argItemSelectCB, argRemoveItemCB, argTask);
		return result;
	}

	private void Init(List<FurnitureItem> items, EventDelegate itemEquipped, EventDelegate itemSelected, EventDelegate argRemoveItem, Task argTaskBubble)
	{
		// Callbacks and task must be set before SetItemOptions, because filling options reads
		// _task and may select the equipped item, which uses both callbacks.
		IsInitialized = true;
		callback = itemEquipped;
		itemSelectedCB = itemSelected;
		_removeItemCB = argRemoveItem;
		_task = argTaskBubble;

		EventDelegate showDialogDel = new EventDelegate();
		showDialogDel.target = this;
		showDialogDel.methodName = "OnEquipSelected";

		// The equip button starts grey, disabled and without a cost icon until an item is
		// selected.
		sprBtnCostIcon.enabled = false;
	    sprBtnEquipBg.spriteName = equipBtnBgDisabledName;
		lblBtnEquip.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_EQUIP");
		colliderBtnEquip.enabled = false;

		SetItemOptions(items);

		gameObject.SetActive(false);

		// Picker.Init runs last; the choose button then closes the window and executes callback
		// once curSelected is set.
		Init();
	}

	private void SetItemOptions(List<FurnitureItem> items)
	{
		if(items.Count > numItemsAllowed)
		{
			gtLogger.LogWarning("The items list is larger than the allowed size. " + (items.Count - numItemsAllowed) + " will not be displayer/used.");
		}
		int i;
		// Example: 7 items and 6 buttons log that 2 are dropped, show buttons 0 to 4 and leave i
		// at 5.
		for (i = 0; i < btnOptions.Length && i < items.Count && i < numItemsAllowed; i++)
		{
			btnOptions[i].gameObject.SetActive(true);
			SetItemInfo(btnOptions[i], items[i]);
		}


		if (i > 0)
		{
			BtnAddInstrument lastButton = (BtnAddInstrument)btnOptions[i - 1];

			// Move the 'Equip' button to right below the last shown item button.
			widgetEquipBtnAnchor.updateAnchors = UIRect.AnchorUpdate.OnStart;
			// The equip button spans 154 to 50 units below the last shown button's anchor widget,
			// 104 units tall.
			widgetEquipBtnAnchor.bottomAnchor.Set(lastButton.widgetAnchor.transform, 0f, -154f);
			widgetEquipBtnAnchor.topAnchor.Set(lastButton.widgetAnchor.transform, 0f, -50f);
		}



		// Disables any of the buttons that don't have an item assigned to them.
		if (i < btnOptions.Length)
		{
			// Carries on from the fill loop's i, hiding every unused button.
			for (; i < btnOptions.Length; i++)
			{
				btnOptions[i].gameObject.SetActive(false);
			}
		}

	}

	private void SetItemInfo(BtnItem itemOption, FurnitureItem item)
	{
		BtnAddInstrument instrumentItem = (BtnAddInstrument)itemOption;
		if(instrumentItem != null)
		{
			RefItem refFurniture = null;
			// Looks for the player's instrument set whose first item has the skill's furniture
			// category. If none matches, refFurniture stays null and ownership is checked against
			// set 0.
			int furnitureCategory = (int)StaticDataManager.Instance.Skills[_task.Definition.SkillId].furnitureCategoryId;
			int playerFurnitureCatIdx = 0;
			for(int i = 0; i < WELBEREXGameManager.Instance.Player.Instruments.Count; i++)
			{
				SinglePlaceableItemSet playerFurniture = WELBEREXGameManager.Instance.Player.Instruments[i];
				if(playerFurniture.Items[0].itemCategoryId == furnitureCategory)
				{
					playerFurnitureCatIdx = i;
					refFurniture = WELBEREXGameManager.Instance.Player.Instruments[i].Items[playerFurniture.SelectedIndex];
					break;
				}
			}


			bool equipped = false;
			if((refFurniture != null) && (item.id == refFurniture.referenceId))
			{
				equipped = true;
			}

			bool owned = IsOwned((int)item.id, playerFurnitureCatIdx);

			instrumentItem.AssignInstrumentItem(item, CreateBtnDel(itemOption), owned, equipped);
			// The equipped option starts highlighted, and this fires the select callbacks during
			// Init.
			if(equipped)
			{
				ItemSelected(instrumentItem);
			}
		}
	}

	//WARNING: ugly hack to fix scroll bars
	public void EnableSelectionColliders(bool argEnable)
	{
		for(int i = 0; i < btnOptions.Length; ++i)
		{
			btnOptions[i].GetComponent<Collider>().enabled = argEnable;
		}
	}

	protected override void ItemSelected(BtnItem itemOption)
	{
		BtnAddInstrument instrumentItem = (BtnAddInstrument)itemOption;


		// If its the same item we move along
		if(_currentFurnitureSelected != null)
		{
			// A repeat click on the selected option does nothing; switching away first runs the
			// remove callback.
			if(itemOption.ItemId == _currentFurnitureSelected.ItemId)
			{
				return;
			}
			
			// Remove if we don't already own it
			_removeItemCB.Execute();
		}
		_currentFurnitureSelected = (BtnAddInstrument)itemOption;
		base.ItemSelected(itemOption);

		bool isOwned = instrumentItem.IsOwned;


		FurnitureItem furnitureItemDef = null;
		StaticDataManager.Instance.FurnitureItemDict.TryGetValue((int)(uint)itemOption.ItemId, out furnitureItemDef);
		if(isOwned == false)
		{
			colliderBtnEquip.enabled = true;
			sprBtnCostIcon.enabled = true;
			sprBtnEquipBg.spriteName = "Btn_CircleGreen";
			btnChooseItem.normalSprite = "Btn_CircleGreen";

			// Handle varoius currency types
			if(furnitureItemDef.hardCurrencyValue > 0)
			{
				lblBtnEquip.text = furnitureItemDef.hardCurrencyValue.ToString();
				sprBtnCostIcon.spriteName = "icn_HardCurrency";
			}
			else
			{
				lblBtnEquip.text = furnitureItemDef.softCurrencyValue.ToString();
				sprBtnCostIcon.spriteName = "icn_SoftCurrency";
			}
		}
		// Owned and Selected
		else
		{
			bool isEquipped = instrumentItem.IsEquipped;

			sprBtnCostIcon.enabled = false;
			if(isEquipped)
			{
				colliderBtnEquip.enabled = false;

				sprBtnEquipBg.spriteName = equipBtnBgDisabledName;
				btnChooseItem.normalSprite = equipBtnBgDisabledName;
				lblBtnEquip.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_EQUIPPED");
			}
			else
			{
				colliderBtnEquip.enabled = true;
				sprBtnEquipBg.spriteName = "Btn_CircleYellow";
				btnChooseItem.normalSprite = "Btn_CircleYellow";
				lblBtnEquip.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_EQUIP");
			}
		}


		if(callback != null)
		{
			// The choose button later executes callback with this id.
			callback.parameters[0].value = (int)(uint)instrumentItem.ItemId;
		}

		if(itemSelectedCB != null)
		{
			instrumentItem.SetLoading(true);

			itemSelectedCB.parameters[0].value = instrumentItem;
			itemSelectedCB.Execute();
		}
	}

	public override bool Close()
	{
		return base.Close();
	}


	void OnExit()
	{
		_removeItemCB.Execute();
		base.Close();
	}

	/// <summary>
	/// Returns true on the first item in set currIdx whose reference id matches; false otherwise,
	/// including for an empty set.
	/// </summary>
	private bool IsOwned(int argFurnitureRefId, int currIdx)
	{
		List<RefItem> items = WELBEREXGameManager.Instance.Player.Instruments[currIdx].Items;
		for(int i = 0; i < items.Count; i++)
		{
			if(items[i].referenceId == argFurnitureRefId)
			{
				return true;
			}
		}

		return false;
	}
}
