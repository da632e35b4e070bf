/*
 * Builds a picker window of contract buttons from a prefab and keeps an event callback's first
 * parameter in step with the chosen button. Create loads the prefab, instantiates it under the
 * given parent and calls Init. Init stores the callback, fills the buttons, hides the window and
 * then runs the base initialization.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using Fabric;
using UnityEngine;

[Obsolete]
public class ContractPicker : Picker
{
    private static readonly string prefabPath = "Prefabs/UI/Windows/ContractPicker";

    private const int numItemsAllowed = 5;

    public static ContractPicker Create(List<FurnitureItem> items, EventDelegate itemChosenCB, Transform parent)
    {
        ContractPicker prefab = (ContractPicker)Resources.Load(prefabPath, typeof(ContractPicker));
        // Returns null when no prefab exists at that resources path, so callers must handle a null
        // picker.
        if (!prefab)
        {
            return null;
        }

        ContractPicker q = (ContractPicker)UnityEngine.Object.Instantiate(prefab);
        q.transform.SetParent(parent);
        q.transform.localScale = Vector3.one;
        q.transform.localPosition = Vector2.zero;
        q.Init(items, itemChosenCB);
        return q;
    }

    private void Init(List<FurnitureItem> items, EventDelegate itemChosenCB)
    {
        IsInitialized = true;
        callback = itemChosenCB;
        SetItemOptions(items);

        gameObject.SetActive(false);
        Init();
    }

    private void SetItemOptions(List<FurnitureItem> items)
    {
        // Only the first five items get buttons; with seven items the warning reports 2 dropped.
        if (items.Count > numItemsAllowed)
        {
            gtLogger.LogWarning("The items list is larger than the allowed size. " + (items.Count - numItemsAllowed).ToString() + " will not be displayer/used.");
        }

        int i = 0;
        for (; i < btnOptions.Length && i < items.Count && i < numItemsAllowed; ++i)
        {
            btnOptions[i].gameObject.SetActive(true);
            SetItemInfo(btnOptions[i], items[i]);
        }

        // Buttons past the last filled one are hidden so unused prefab slots don't show.
        if (i < btnOptions.Length)
        {
            for (; i < btnOptions.Length; ++i)
            {
                btnOptions[i].gameObject.SetActive(false);
            }
        }

        // Selecting the first button during setup writes its id into the callback, so confirming
        // without a click still passes a choice.
        if (0 < items.Count)
        {
            ItemSelected(btnOptions[0]);
        }
    }

    private void SetItemInfo(BtnItem itemOption, FurnitureItem item)
    {
        BtnAddContract costar = (BtnAddContract)itemOption;
        if (costar != null)
        {
            costar.AssignContractItem(item, CreateBtnDel(itemOption));
        }
    }

    protected override void ItemSelected(BtnItem itemOption)
    {
        base.ItemSelected(itemOption);

        // update the callback to contain the current selection
        if (null != this.callback)
        {
            // The id is stored as uint in parameter 0, so the callback target's first parameter
            // must accept that type.
            this.callback.parameters[0].value = (uint)itemOption.ItemId;
        }

    }
}
