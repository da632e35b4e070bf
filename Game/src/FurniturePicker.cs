/*
 * Shows up to three furniture options for one placement task, marks which ones are owned or
 * currently placed, and drives a single equip or buy button from the current selection. Init gives
 * the equip button its disabled look and fills the options by matching each item against the
 * player's scene inventory. It then clamps the window to stay on screen. Selecting an option runs
 * the remove callback for the previous selection, restyles the equip button by ownership and fires
 * the selection callback. Pressing the equip button fires the equip callback.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using UnityEngine;
using Task = pellaNo.GameSystems.Task;

public class FurniturePicker : Picker
{
    private const string equipBtnBgDisabledName = "Btn_CircleGray";

    private static readonly string prefabPath = "Prefabs/UI/Windows/FurniturePicker";

    private const int numItemsAllowed = 3;
    public UISprite sprHeaderBg;
    public UILabel lblBtnEquip;
    public UISprite sprBtnEquipBg;
    public UISprite sprBtnCostIcon;
    public Collider colliderBtnEquip;
    public UIWidget widgetEquipBtnAnchor;

    /// <summary>
    /// Set by ItemSelected and null until the first selection, so the first pick runs no remove
    /// callback.
    /// </summary>
    private BtnAddFurniture _currentFurnitureSelected;
    private BtnAddFurniture _currentEquipped;

    private EventDelegate itemSelectedCB;
    private EventDelegate _removeItemCB;
    private Task _task;
    /// <summary>
    /// Number of visible options, at most three; PositionFurniturePicker uses it to discount the
    /// height of hidden slots.
    /// </summary>
    private int _countOptions;


    /// <summary>
    /// Does not call base.Awake. It wires the cancel button to OnExit by method name, so renaming
    /// OnExit disconnects the button.
    /// </summary>
    protected override void Awake()
    {
        EventDelegate closeDel = new EventDelegate();
        closeDel.target = this;
        closeDel.methodName = "OnExit";

        btnCancel.onClick.Add(closeDel);
    }

    public static FurniturePicker Create(String locHeader,
                                         List<FurnitureItem> items,
                                         EventDelegate itemEquipCB,
                                         Transform parent,
                                         EventDelegate argItemSelectCB,
                                         EventDelegate argRemoveItemCB,
                                         Task argTask)
    {
        FurniturePicker prefab = (FurniturePicker)Resources.Load(prefabPath, typeof(FurniturePicker));
        if (!prefab)
        {
            return null;
        }

        FurniturePicker q = (FurniturePicker)UnityEngine.Object.Instantiate(prefab);
        q.transform.SetParent(parent);
        q.transform.localScale = Vector3.one;
        q.transform.localPosition = Vector2.zero;
        q.Init(locHeader, items, itemEquipCB, argItemSelectCB, argRemoveItemCB, argTask);
        return q;
    }

    private void Init(String locHeader,
                      List<FurnitureItem> items,
                      EventDelegate itemEquipped,
                      EventDelegate itemSelected,
                      EventDelegate argRemoveItem,
                      Task argTaskBubble)
    {
        IsInitialized = true;
        callback = itemEquipped;
        itemSelectedCB = itemSelected;
        _removeItemCB = argRemoveItem;
        _countOptions = Mathf.Min(items.Count, numItemsAllowed);
        _task = argTaskBubble;

        // Bound by method name as well, so OnEquipSelected must keep its name.
        EventDelegate equipDel = new EventDelegate();
        equipDel.target = this;
        equipDel.methodName = "OnEquipSelected";

        sprBtnCostIcon.enabled = false;

        // The equip button starts gray, unclickable and without a cost icon until a selection
        // restyles it.
        sprBtnEquipBg.spriteName = equipBtnBgDisabledName;
        lblBtnEquip.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_EQUIP");
        colliderBtnEquip.enabled = false;

        headerLabel.text = Localization.Get(locHeader);

        SetItemOptions(items);

        PositionFurniturePicker();

        gameObject.SetActive(false);
        Init();
        if (WELBEREXTutorialManager.Instance.IsPointingOutDolphin())
            WELBEREXTutorialManager.Instance.PurchaseDolphin();
    }

    private void OnEquipSelected()
    {
        if (_currentFurnitureSelected != null)
        {
            callback.Execute();
        }
    }

    private void SetItemOptions(List<FurnitureItem> items)
    {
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

        if (i > 0)
        {
            // Anchors the equip button under the last visible option, between 50 and 154 units
            // below its anchor widget; with two items it follows btnOptions[1].
            BtnAddFurniture lastBtn = (BtnAddFurniture) btnOptions[i - 1];
            widgetEquipBtnAnchor.updateAnchors = UIRect.AnchorUpdate.OnStart;
            widgetEquipBtnAnchor.bottomAnchor.Set(lastBtn.widgetAnchor.transform, 0f, -154f);
            widgetEquipBtnAnchor.topAnchor.Set(lastBtn.widgetAnchor.transform, 0f, -50f);
        }

        if (i < btnOptions.Length)
        {
            for (; i < btnOptions.Length; ++i)
            {
                btnOptions[i].gameObject.SetActive(false);
            }
        }
    }

    private void SetItemInfo(BtnItem itemOption, FurnitureItem item)
    {
        BtnAddFurniture furniture = (BtnAddFurniture)itemOption;
        if (furniture != null)
        {
            RefItem refItem = null;
            // If several inventory sets match the task's placement id, the last one wins; its
            // selected item is the one counted as placed.
            for (int i = 0; i < WELBEREXGameManager.Instance.Player.SceneInventory.Count; ++i)
            {
                if (WELBEREXGameManager.Instance.Player.SceneInventory[i].PlacementButtonId == _task.Definition.Id)
                {
                    refItem = WELBEREXGameManager.Instance.Player.SceneInventory[i].getSelectedItem();
                }
            }
            bool isEquipped = false;
            if (refItem != null)
            {
                if (item.id == refItem.referenceId)
                {
                    isEquipped = true;
                }
            }
            
            
            bool isOwned = IsOwned((int)item.id);

            furniture.AssignFurnitureItem(item, CreateBtnDel(itemOption), isOwned, isEquipped);
            // Selecting the placed item during setup makes it current, so a later pick of another
            // option runs the remove callback.
            if (isEquipped)
            {
                ItemSelected(furniture);
            }
        }
    }

    protected override void ItemSelected(BtnItem itemOption)
    {
        // Picking the current item again does nothing; picking a different one first runs the
        // remove callback for the old one.
        if (_currentFurnitureSelected != null)
        {
            if (itemOption.ItemId == _currentFurnitureSelected.ItemId)
            {
                return;
            }
            _removeItemCB.Execute();
        }
        _currentFurnitureSelected = (BtnAddFurniture)itemOption;

        base.ItemSelected(itemOption);

        BtnAddFurniture furnitureBtn = (BtnAddFurniture)itemOption;
        bool isOwned = furnitureBtn.IsOwned;
        FurnitureItem furniture = null;
        // The static data entry is read only for prices, which are shown when the item is not
        // owned.
        StaticDataManager.Instance.FurnitureItemDict.TryGetValue((int)(uint)itemOption.ItemId, out furniture);

        if (!isOwned)
        {
            colliderBtnEquip.enabled = true;
            sprBtnCostIcon.enabled = true;

            sprBtnEquipBg.spriteName = "Btn_CircleGreen";
            btnChooseItem.normalSprite = "Btn_CircleGreen";

            // The hard-currency price wins whenever it is above zero; for example, hard 0 and soft
            // 250 shows 250 with the soft-currency icon.
            if (furniture.hardCurrencyValue > 0)
            {
                lblBtnEquip.text = furniture.hardCurrencyValue.ToString();
                sprBtnCostIcon.spriteName = "icn_HardCurrency";
            }
            else
            {
                lblBtnEquip.text = furniture.softCurrencyValue.ToString();
                sprBtnCostIcon.spriteName = "icn_SoftCurrency";
            }
        }
        else
        {
            bool isEquipped = furnitureBtn.IsEquipped;
            
            sprBtnCostIcon.enabled = false;
            // An owned, placed item gets the gray, unclickable Equipped button; an owned item that
            // is not placed gets the clickable yellow Equip button.
            if (isEquipped)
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

        // update the callback to contain the current selection
        if (null != this.callback)
        {
            furnitureBtn.SetLoading(true);
            itemSelectedCB.parameters[0].value = furnitureBtn;
            itemSelectedCB.Execute();
        }
    }

    /// <summary>
    /// Toggles the collider of every option, including hidden ones.
    /// </summary>
    public void EnableSelectionColliders(bool argEnable)
    {
        for (int i = 0; i < btnOptions.Length; i++)
        {
            btnOptions[i].GetComponent<Collider>().enabled = argEnable;
        }
    }

    #region implemented abstract members of Window

    /// <summary>
    /// The tutorial step runs before base.Close on a normal close.
    /// </summary>
    public override bool Close()
    {
        if (WELBEREXTutorialManager.Instance.DidPurchaseDolphin())
            WELBEREXTutorialManager.Instance.ExplainFurniture();
        return base.Close();
    }

	#endregion

    /// <summary>
    /// Runs the remove callback, then calls base.Close directly, so cancelling skips the tutorial
    /// step in this class's Close.
    /// </summary>
    private void OnExit()
    {
        _removeItemCB.Execute();
        base.Close();
    }

    private bool IsOwned(int argFurnitureRefId)
    {
        // Searches a copy of the scene inventory and returns true at the first set holding the
        // reference id.
        List<SinglePlaceableItemSet> inventories = new List<SinglePlaceableItemSet>(WELBEREXGameManager.Instance.Player.SceneInventory);
        for (int i = 0; i < inventories.Count; i++)
        {
            for (int j = 0; j < inventories[i].Items.Count; j++)
            {
                if (inventories[i].Items[j].referenceId == argFurnitureRefId)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Clamps the window vertically against a margin of 20% of the UI height. Example: with a
    /// height of 1000 the limit is 200, so a window above 300 is moved to 300 minus half the header
    /// height.
    /// </summary>
    private void PositionFurniturePicker()
    {
        Vector2 optionSize = NGUIMath.CalculateAbsoluteWidgetBounds(this.btnOptions[0].transform).size;
        float screenMargin = 0.2f;
        Vector3 currScreensize = new Vector3(Screen.width, pellaNo.Objects.gtSingleton<UiManager>.Instance.UiRoot2d.activeHeight);
        Vector2 windowBounds = NGUIMath.CalculateAbsoluteWidgetBounds(this.transform).size;
        Vector2 windowBoundsRel = NGUIMath.CalculateRelativeWidgetBounds(this.transform).size;
        float headerSize = NGUIMath.CalculateAbsoluteWidgetBounds(sprHeaderBg.transform).size.y;
        float screenOffLimit = currScreensize.y * screenMargin;
        if (optionSize.y > 0)
        {
            // Subtracts the hidden slots from the height; for example, 100-unit options with two
            // items shrink it by 100.
            windowBounds.y = windowBounds.y - (optionSize.y * (numItemsAllowed - _countOptions));
        }
        if (this.transform.position.y > (currScreensize.y / 2 - screenOffLimit))
        {
            this.transform.position = new Vector3(this.transform.position.x, currScreensize.y / 2 - screenOffLimit - headerSize / 2);
        }
        else if (this.transform.position.y - (windowBounds.y) < (-(currScreensize.y / 2) + screenOffLimit))
        {
            this.transform.position = new Vector3(this.transform.position.x, -(currScreensize.y / 2) + screenOffLimit + windowBounds.y);
        }
    }
}
