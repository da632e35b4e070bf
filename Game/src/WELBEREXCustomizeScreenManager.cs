/*
 * Runs the avatar customization screen. Start makes sure a player character exists and builds
 * name-based EventDelegates for the customization menu. It copies the equipped items into
 * _localEquip and passes that copy by reference to the menu, then opens the menu and hides most
 * HUD pieces. Each callback looks up the character's CharacterSkinApplier once, caches it in
 * targSkin, and applies or removes items, tattoos or colors through it. TabCallback and Update
 * together keep at most one tab parent visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using pellaNo;
using pellaNo.Objects;
using pellaNo.UI;
using pellaNo.Manager;
using AppProtos;

public class WELBEREXCustomizeScreenManager : MonoBehaviour
{
    public GameObject TabControl;
    [NonSerialized, HideInInspector]
    public WELBEREXTabController m_tabControl = null;
    public gtButton hairTab;
    public GameObject HairTabParent;
    public gtButton pantsTab;
    public GameObject PantsTabParent;
    public gtButton topsTab;
    public GameObject TopsTabParent;
    public Transform modelPos;
    GameObject CurrentTab = null;
    CustomizationMenu _customizationMenu = null;
    /// <summary>
    /// Filled on first use by any callback, from the player character's components.
    /// </summary>
    CharacterSkinApplier targSkin;
    /// <summary>
    /// Working copy of the equipped items; RemoveBodyItem shows its keys are category ids.
    /// </summary>
    private Dictionary<int, int> _localEquip = new Dictionary<int, int>();

    private void Start()
    {
        HudManager.Instance.PhoneHud.Disable();
	    // Without a character there is nothing to dress, so one is created with no gender chosen.
	    if(WELBEREXGameManager.Instance.Player.PlayerCharacter == null) {
			WELBEREXGameManager.Instance.Player.CreatePlayerCharacter(Player.eGender.None, null);
	    }

        if (TabControl != null)
        {
            m_tabControl = TabControl.transform.GetComponent<WELBEREXTabController>();
        }
        else
        {
            // The screen cannot work without the tab controller, so Start stops here.
            throw new gtException("Failed to get Tab Control componet");
        }

        // Each delegate below finds its method by name and parameter types, so these strings and
        // types must match the private methods in this class.
        EventDelegate placeItemCallback = new EventDelegate();
        placeItemCallback.target = this;
        placeItemCallback.methodName = "PlaceItemCustomization";
        placeItemCallback.parameters[0].expectedType = typeof(int);
		placeItemCallback.parameters[1].expectedType = typeof(int);

		EventDelegate colorBodyCB = new EventDelegate();
        colorBodyCB.target = this;
        colorBodyCB.methodName = "SetBodyColor";
        colorBodyCB.parameters[0].expectedType = typeof(int);
		colorBodyCB.parameters[1].expectedType = typeof(int);

        EventDelegate removeBodyCB = new EventDelegate();
		removeBodyCB.target = this;
		removeBodyCB.methodName = "RemoveBodyItems";
		removeBodyCB.parameters[0].expectedType = typeof(List<BodyItem>);

		EventDelegate removeItemCb = new EventDelegate();
		removeItemCb.target = this;
		removeItemCb.methodName = "RemoveBodyItem";
		removeItemCb.parameters[0].expectedType = typeof(BodyItem);

		EventDelegate removeTattooCb = new EventDelegate();
		removeTattooCb.target = this;
		removeTattooCb.methodName = "RemoveTattoo";
		removeTattooCb.parameters[0].expectedType = typeof(int);

        EventDelegate placeTattooCb = new EventDelegate();
        placeTattooCb.target = this;
        placeTattooCb.methodName = "PlaceTattooItem";
        placeTattooCb.parameters[0].expectedType = typeof(int);
        placeTattooCb.parameters[1].expectedType = typeof(int);

        // new Dictionary copies the entries, so removals here do not change
        // Player.EquippedBodyItems itself.
        _localEquip = new Dictionary<int, int>(WELBEREXGameManager.Instance.Player.EquippedBodyItems);

        _customizationMenu = CustomizationMenu.Create(placeItemCallback, colorBodyCB, removeBodyCB, ref _localEquip, removeItemCb, removeTattooCb, placeTattooCb);

        MenuManager.Instance.OpenMenu(_customizationMenu);
  
		HudManager.Instance.TopChartsHud.Disable();
		HudManager.Instance.InspirationHud.Disable();
        HudManager.Instance.PhoneHud.Disable();
		HudManager.Instance.PrivomexVisionHud.Disable();
		HudManager.Instance.QuestHud.Disable();
		HudManager.Instance.ProjectHud.Disable();
		ProgressHud hud = HudManager.Instance.ProgressHud;
		// Only the listed progress pieces are disabled; other pieces keep their state.
		hud.DisableHudPieces(ProgressHud.e_ProgressHuds.Experience, ProgressHud.e_ProgressHuds.Energy, ProgressHud.e_ProgressHuds.Settings, ProgressHud.e_ProgressHuds.Help, ProgressHud.e_ProgressHuds.Chat);
    }

    private void Update()
    {
        // Hides every tab parent other than CurrentTab each frame; while CurrentTab is null, all
        // three are hidden.
        if (TopsTabParent != CurrentTab)
        {
            TopsTabParent.SetActive(false);
        }
        if (PantsTabParent != CurrentTab)
        {
            PantsTabParent.SetActive(false);
        }
        if (HairTabParent != CurrentTab)
        {
            HairTabParent.SetActive(false);
        }
    }

    public void Randomize_CallBack() {
    }


    public void BackButtonCallback()
    {
        gtGameManager.instance.LoadPreviousLocation();
        // Turns the phone HUD back on, since Start disabled it.
        HudManager.Instance.PhoneHud.Enable();
    }

	private void TabCallback(gtEvent pEvent)
	{
		// The event's user data must be the tab's GameObject; a tab that is already active is left
		// as it is.
		GameObject TabToShow = (GameObject)pEvent.UserData;
		if (TabToShow != null)
		{
			bool activeState = TabToShow.activeInHierarchy;
			if (!activeState)
			{
				TabToShow.SetActive(true);
				CurrentTab = TabToShow;
			}
		}
	}

	public void RemoveBodyItem(BodyItem argItemToRemove) {
        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }
        targSkin.SetItemToRemove(argItemToRemove);
	    // An equip category removes its own id from the working copy; any other category removes
	    // its parent's id. For example, a category with parentId 3 removes key 3.
	    var cat = StaticDataManager.Instance.ItemCategory[(int)argItemToRemove.itemCategoryId];
	    if(cat.bodyEquipCategory) {
			_localEquip.Remove((int)cat.id);
	    } else {
			_localEquip.Remove((int)cat.parentId);
		}
    }

    private void RemoveTattoo(int argCategory)
    {
        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }
        targSkin.RemoveTattooItem(argCategory);
    }

    private void RemoveBodyItems(BodyItem argNewItem)
    {
        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }
	    var newItemList = new List<BodyItem>();
	    newItemList.Add(argNewItem);
        // The applier receives the working copy by reference, so it can update the equipped map.
        targSkin.SetItemsToRemove(newItemList, ref _localEquip);
    }

    private void PlaceTattooItem(int argItemId, int argCategoryId)
    {
        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }
        if (targSkin != null)
        {
            List<SlotName> slotName = null;
            // If the category has no slot list, nothing is applied; otherwise the tattoo goes into
            // the first slot listed.
            StaticDataManager.Instance.ItemCategoryToSlot.TryGetValue(argCategoryId, out slotName);

            if(slotName != null)
            {
                List<BodyItem> targItemList = new List<BodyItem>();

                BodyItem item = StaticDataManager.Instance.BodyItem[argItemId];
                targItemList.Add(item);

                targSkin.ApplyCustomizationItems(targItemList, null, slotName[0]);
            }
        }
    }
  
    private void SetBodyColor(int argItemId, int argColorInt)
    {
        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }

        // Converts the packed integer to a Unity color, applies it to the item's skin, then
        // recolors the avatar.
        Color argColor = WELBEREXUtilities.IntegerToColor(argColorInt);
        targSkin.ColorAvatarSkin(argItemId, argColor, true);
        targSkin.ColorAvatar();
    }

	private void PlaceItemCustomization(int itemId, int argColorInt)
	{
        gtLogger.LogSuccess("Item customization clicked. ItemId: " + itemId);

        if (targSkin == null)
        {
            targSkin = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>() as CharacterSkinApplier;
        }
        if (targSkin != null)
        {
            List<BodyItem> targItemList = new List<BodyItem>();

            BodyItem item = StaticDataManager.Instance.BodyItem[itemId];
            // A color of 0 keeps the item's tint; any other value is written onto the BodyItem
            // taken from the static data.
            if(argColorInt != 0) {
				item.tint = argColorInt;
            }
            targItemList.Add(item);
			// The spinner shows while the items load, and the applier's completion callback hides
			// it.
			_customizationMenu.loadingSpinner.Init();
            targSkin.ApplyCustomizationItems(targItemList, _customizationMenu.loadingSpinner.Hide, null);
        }
	}
}
