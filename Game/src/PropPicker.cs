/*
 * Builds a hidden one-option prop picker. Init fills the first option button and selects it at
 * once, so its item id is already in the chosen-item callback when the choose button fires.
 */
using AppProtos;
using pellaNo.Objects;
using UnityEngine;

/// <summary>
/// WARNING: Obsolete.
/// </summary>
[System.Obsolete]
public class PropPicker : Picker
{
	private static readonly string prefabPath = "Prefabs/UI/Windows/PropPicker";

	private const int numItemsAllowed = 1;

	public static PropPicker Create(FurnitureItem item, EventDelegate itemChosenCB, Transform parent)
	{
		PropPicker prefab = Resources.Load(prefabPath, typeof(PropPicker)) as PropPicker;
		if(prefab == false)
		{
			return null;
		}
		
		PropPicker result = Instantiate(prefab) as PropPicker;
		result.transform.SetParent(parent);
		result.transform.localScale = Vector3.one;
		result.transform.localPosition = Vector2.zero;
		result.Init(item, itemChosenCB);
		return result;
	}

	/// <summary>
	/// callback is set before SetItemOption, because the selection writes into its first parameter.
	/// </summary>
	private void Init(FurnitureItem item, EventDelegate itemChosenCB)
	{
		IsInitialized = true;
		callback = itemChosenCB;

		SetItemOption(item);
		
		gameObject.SetActive(false);
		
		Init();
	}

	private void SetItemOption(FurnitureItem item)
	{
		// Only the first option button is used; selecting it marks it as curSelected, which the
		// choose button requires.
		SetItemInfo(btnOptions[0], item);
		
		ItemSelected(btnOptions[0]);
	}

	protected override void ItemSelected(BtnItem itemOption)
	{
		base.ItemSelected(itemOption);
		
		if(callback != null)
		{
			callback.parameters[0].value = itemOption.ItemId;
		}
	}

	private void SetItemInfo(BtnItem itemOption, FurnitureItem item)
	{
		BtnAddProp propItem = (BtnAddProp)itemOption;
		if(propItem != null)
		{
			propItem.AssignPropItem(item, CreateBtnDel(itemOption));
		}
	}

}
