/*
 * Drives the avatar customization screen. The player picks a top-level tab, then a sub-category
 * header, which rebuilds a reused grid of item tiles and a row of colour swatches. Choosing items,
 * colours or tattoo slots updates the player preview through EventDelegate callbacks passed to
 * Create, and records prices or equip changes in the cart controller. Create builds the single
 * instance from a prefab and Init wires the tab and header buttons; Open then selects the first
 * tab. The current tab, sub-category, selected tile and swatch, and the parameter slots of the
 * callbacks are shared between methods: BuildItemList and the selection handlers fill those slots
 * before executing the callbacks. Tattoos work differently: a tattoo is chosen first and then body
 * slots are toggled, with pending slot assignments kept in _selectedTattoos.
 */
using AppProtos;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;

public class CustomizationMenu : Menu
{
    /// <summary>
    /// Top-level tab ids. Each value equals the SubCategories member for the same tab (head 6, hair
    /// 23, tops 7, bottoms 8, shoes 9, accessories 10, tattoos 35), so SetupSubCategoryButtons,
    /// Open and BuildItemList can compare the two enums through their integer casts.
    /// </summary>
    private enum Categories
    {
        head = 6,
        hair = 23,
        tops = 7,
        bottoms = 8,
        shoes = 9,
        accessories = 10,
        tattoos = 35
    }

    /// <summary>
    /// Item category ids. They are matched against BodyItem.itemCategoryId and used as keys for
    /// player equips, colour tables and tattoo slots. Several later members are aliases that share
    /// a value, so turning an integer back into a member name is ambiguous; the code only ever
    /// compares the integers.
    /// </summary>
    public enum SubCategories
    {
        head = 6,
        top = 7,
        bottom = 8,
        foot = 9,
        accessory = 10,
        guitarWearable = 11,
        guitarPlaceable = 12,
        drumPlaceable = 13,
        televisionPlaceable = 14,
        micWearable = 15,       
        micPlaceable = 16,
        themePlaceable = 17,      
        faceShape = 18,
        lips = 19,
        nose = 20,
        eyes = 21,
        eyeShadow = 22,
        hair = 23,        
        shortSleeve = 24,
        longSleeve = 25,
        dresses = 26,
        costumes = 27,
        skirts = 28,
        shorts = 29,
        pants = 30,
        eyeAccessory = 31,
        earAccessory = 32,
        neckAccessory = 33,
        wristAccessory = 34,
        tattoo = 35,
        tattooBicepL = 36,
        tattooBicepR = 37,
        tattooForearmL = 38,
        tattooForearmR = 39,
        tattooThighL = 40,
        tattooThighR = 41,
        tattooCalfL = 42,
        tattooCalfR = 43,
        beard = 44,
		skin = 45,
		eyeBrows = 46,
		eyeColor = 47,
        lipColor = 134,
        // Colour sub-categories: each colours the items of the sub-category it names.
        BodyColor = skin,
        skinColor = skin,
        HairColor = hair,
        hairColor = hair,
        Hair = hair,
        EyeShadowColor = eyeShadow,
        eyeShadowColor = eyeShadow,
        EyeColor = eyeColor,
        Eyes = eyes,
        LipColor = lipColor,
        Lipstick = lipColor,
        EyebrowColor = eyeBrows,
        EyelashColor = 135,
        Tattoos = tattoo
    }

    /// <summary>
    /// Key under which MenuManager registers and looks up this menu. NewGuid yields a fresh value
    /// on each run, so it identifies the menu only within one process.
    /// </summary>
    public static readonly Guid Guid = Guid.NewGuid();
    private static readonly string prefabPath = "Prefabs/UI/Menus/CustomizationMenu";

    /// <summary>
    /// Template cloned for every item tile and for the shared none tile.
    /// </summary>
    [SerializeField]
    private BtnCustomizationItem itemBtnPrefab;
    /// <summary>
    /// Grid that item tiles are added to. It is reassigned on every tab and sub-category change to
    /// one of the five layout grids below, so it always points at the grid whose parent is
    /// currently active.
    /// </summary>
    [SerializeField]
    private UIGrid itemGrid;
    public LoadingSpinner loadingSpinner;

    /// <summary>
    /// Exit button used during first-time avatar creation. Open disables it and EnableButtons
    /// enables it again after the scene fade-in. Back fires its click handlers while it is visible.
    /// </summary>
    public UIButton btnAvatarCreateExit;

    /// <summary>
    /// Five grid, parent and scroll view triples, one per layout: header row with colour row,
    /// colour row only, header row only, neither, and the tattoo slot layout. currentParentGrid and
    /// currentScrollview track the triple in use, and only that parent is kept active.
    /// </summary>
    public UIGrid gridHeaderAndColor;
    public Transform parentGridHeaderColor;
    public UIScrollView scrollHeaderColor;

    public UIGrid gridColor;
    public Transform parentGridColor;
    public UIScrollView scrollColor;

    public UIGrid gridHeader;
    public Transform parentGridHeader;
    public UIScrollView scrollHeader;

    public UIGrid gridNoHeaderNoColor;
    public Transform parentGridNoHeaderColor;
    public UIScrollView scrollNoHeaderColor;

    public UIGrid gridTattoo;
    public Transform parentGridTattoo;
    public UIScrollView scrollTattoo;

    public CustomizationCartController cartController;

    public CustomizationCategoryController headController;
    public CustomizationCategoryController topsController;
    public CustomizationCategoryController bottomsController;
    public CustomizationCategoryController accessoriesController;
    public CustomizationTattooController tattooController;

    /// <summary>
    /// Header controller of the last tab that has sub-category headers. The hair and shoes tabs
    /// leave it unchanged, so it can still refer to an earlier tab whose headers are already
    /// hidden.
    /// </summary>
    private CustomizationCategoryController currentCategoryController;
    private CustomizationHeaderButton currentSubHeader;

    public UIWidget widgetAnchor;
    public UILabel lblHeaderName;
    #region Callbacks

    /// <summary>
    /// Callbacks passed in by Create. Their parameter arrays act as shared state: the selection
    /// methods write into parameters[0] and parameters[1] and then call Execute. The meaning of
    /// each slot must therefore match the handler the caller bound.
    /// </summary>
    private EventDelegate _equipTattooCallback;
    private EventDelegate _removeTattooCallback;
    private EventDelegate removeSingleItemCallback;
    private EventDelegate removeItemCallback;
    private EventDelegate bodyColorCallback;
    /// <summary>
    /// Main item callback. parameters[0] holds the selected item id, or 0 when no item is selected,
    /// and parameters[1] holds the colour integer. OnColorSelected fires it only while
    /// parameters[0] is non-zero.
    /// </summary>
    private EventDelegate callback;
    #endregion

    /// <summary>
    /// Handle of the running BuildItemList coroutine. It is kept so DisableCurrentCategory can stop
    /// a half-built list before another tab starts its own.
    /// </summary>
    private Coroutine buildItemListCo;
    private ItemCategory curCategory;

    /// <summary>
    /// Pool of item tiles reused across sub-categories. BuildItemList reassigns them in order,
    /// appends new ones through CreateItemBtn and destroys any surplus.
    /// </summary>
    private readonly List<BtnCustomizationItem> itemList = new List<BtnCustomizationItem>();

    public BtnCustomizeCategory btnHeadCat, btnHairCat, btnTopsCat, btnBottomsCat, btnFootCat, btnAccessoryCat,
                                btnTattooCat;
    public CustomizeColorController colorController;

    /// <summary>
    /// Single none tile shared by accessories, beards and tattoos. It is re-parented to whichever
    /// grid is current, and DestroyNonButton removes it for tabs that have no none tile.
    /// </summary>
    private BtnCustomizationItem _currentNoneButton;

    private UIScrollView currentScrollview;
    private Transform currentParentGrid;
    private BtnCustomizeCategory currentCategory;
    private BtnCustomizationItem currentCustItem;
    private BtnColorSwatch currentColorSelected;
    /// <summary>
    /// _currentSubCategory starts at 0, which matches no sub-category, so the first
    /// OnSubCategorySelect always rebuilds. _currentBodyColor is the skin colour handed to the
    /// colour controller when swatches are built.
    /// </summary>
    private int _currentSubCategory, _currentBodyColor;
    private BodyItem _currentTattooSelected;
    /// <summary>
    /// Maps a tattoo slot id to the tattoo placed there during this session. The same BodyItem may
    /// sit under several slots, and cart charges depend on that count.
    /// </summary>
    private Dictionary<uint, BodyItem> _selectedTattoos = new Dictionary<uint, BodyItem>();
    /// <summary>
    /// The same dictionary object the caller passed to Create, so the changes NeedToRemoveOldItem
    /// makes here are visible to the caller. Keys are category ids and values are body item ids.
    /// </summary>
    private Dictionary<int, int> _localEquip = new Dictionary<int, int>();
    private int _startingSkinColor, _startingLipColor, _startingEyeColor, _startingEyeShadowColor, _startingHairColor;

    /// <summary>
    /// True while the player is not finalized. While it is set, IsCorrectItem lists every non-debug
    /// item of the player's gender, regardless of unlock type or ownership.
    /// </summary>
    private bool _firstTimeCustomize;
    private bool m_inTutorial;
	
    /// <summary>
    /// The open locked-item notice. While it is non-null, ChosenCustomizationItem ignores clicks;
    /// Close sets it back to null.
    /// </summary>
    private ConfirmationBox lockedItemPopup;

    #region Public API
    /// <summary>
    /// Viewed-item and badge-count state shared by every instance; SetNotificationViewed updates
    /// and saves it.
    /// </summary>
    public static CustomizationNotificationData notificationData = new CustomizationNotificationData();

    /// <summary>
    /// If an instance is already registered, returns it without applying the new callbacks or equip
    /// dictionary. Otherwise loads the prefab from Resources, parents it under the UI menu root
    /// with zero position and unit scale, stores the callbacks and runs Init. Returns null when the
    /// prefab cannot be loaded.
    /// </summary>
    public static CustomizationMenu Create(EventDelegate callback, EventDelegate argBodyColorCallback, EventDelegate argRemoveItemCallback, ref Dictionary<int, int> argEquipDict, EventDelegate argRemoveSingleItemCallback, EventDelegate argRemoveTattooCallback, EventDelegate argEquipTattooCallback)
    {
        CustomizationMenu instance = (CustomizationMenu)MenuManager.Instance.GetMenu(Guid);

        if (instance)
            return instance;

        var prefab = (GameObject)Resources.Load(prefabPath, typeof(GameObject));

        if (!prefab)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }

        GameObject menu = Instantiate(prefab);
        instance = menu.GetComponentInChildren<CustomizationMenu>();

        menu.transform.parent = UiManager.Instance.MenuRoot;
        menu.transform.localPosition = Vector3.zero;
        menu.transform.localScale = Vector3.one;
        instance._localEquip = argEquipDict;
        instance._equipTattooCallback = argEquipTattooCallback;
        instance._removeTattooCallback = argRemoveTattooCallback;
        instance.bodyColorCallback = argBodyColorCallback;
        instance.removeItemCallback = argRemoveItemCallback;
        instance.removeSingleItemCallback = argRemoveSingleItemCallback;
        // The callbacks must be set before Open runs, because DisableCurrentCategory and
        // OnSubCategorySelect read callback.parameters.
        instance.callback = callback;
        instance.Init();

        return instance;
    }

    /// <summary>
    /// One-time setup guarded by IsInitialized, so repeated calls do nothing. It subscribes
    /// EnableButtons to the fade-in event (Close removes it), snapshots the player's colours for
    /// DoUpdateColors, and binds the tab and header buttons. It then chooses between the
    /// avatar-creation layout and the cart layout, and applies the tutorial restrictions.
    /// </summary>
    public void Init()
    {
        if (!IsInitialized)
        {
            gtGameManager.instance.OnFadeInDone += EnableButtons;

            // With OnStart, NGUI refreshes the anchors once at start, against the menu root.
            widgetAnchor.updateAnchors = UIRect.AnchorUpdate.OnStart;
            widgetAnchor.SetAnchor(UiManager.Instance.MenuRoot);

            MenuManager.Instance.RegisterMenu(this);

            ProjectManager.Instance.SetShowQuestHud(false);

            //  Player info for possible cancel
            _startingSkinColor = WELBEREXGameManager.Instance.Player.SkinColor;
            _startingLipColor = WELBEREXGameManager.Instance.Player.LipColor;
            _startingEyeColor = WELBEREXGameManager.Instance.Player.EyeColor;
            _startingEyeShadowColor = WELBEREXGameManager.Instance.Player.EyeShadowColor;
            _startingHairColor = WELBEREXGameManager.Instance.Player.HairColor;

            // Default body colour given to the skin swatches until the player picks one: RGBA 255,
            // 224, 210, 255 packed into an int by ColorToInteger.
            _currentBodyColor = 0;

            Color skin = new Color32(255, 224, 210, 255);
            _currentBodyColor = WELBEREXUtilities.ColorToInteger(skin);

            // Each tab button calls CategoryBtnCB with its id. These SubCategories values equal
            // the Categories values CategoryBtnCB and SetupSubCategoryButtons test against.
            SetupCategoryBtn(btnHeadCat, (uint)SubCategories.head);
            SetupCategoryBtn(btnHairCat, (uint)SubCategories.hair);
            SetupCategoryBtn(btnTopsCat, (uint)SubCategories.top);
            SetupCategoryBtn(btnBottomsCat, (uint)SubCategories.bottom);
            SetupCategoryBtn(btnFootCat, (uint)SubCategories.foot);
            SetupCategoryBtn(btnAccessoryCat, (uint)SubCategories.accessory);
            SetupCategoryBtn(btnTattooCat, (uint)SubCategories.tattoo);

            // Only tabs with a header row, plus the tattoo slots, need this setup; hair and shoes
            // show a single list.
            SetupSubCategoryButtons((uint)SubCategories.head);
            SetupSubCategoryButtons((uint)SubCategories.top);
            SetupSubCategoryButtons((uint)SubCategories.bottom);
            SetupSubCategoryButtons((uint)SubCategories.accessory);
            SetupSubCategoryButtons((uint)SubCategories.tattoo);

            // A player who is not finalized is still creating an avatar. The exit button replaces
            // the cart, the avatar creation menu is closed, and the accessory and tattoo tabs are
            // hidden.
            if (!WELBEREXGameManager.Instance.Player.IsFinalized)
            {
                _firstTimeCustomize = true;
                cartController.parentAvatarCreateExit.SetActive(true);
                cartController.parentCart.SetActive(false);
                MenuManager.Instance.CloseMenu(MenuManager.Instance.GetMenu(AvatarCreationMenu.Guid));
                btnAccessoryCat.gameObject.SetActive(false);
                btnTattooCat.gameObject.SetActive(false);
            }
            else
            {
                _firstTimeCustomize = false;
                cartController.parentAvatarCreateExit.SetActive(false);
                cartController.parentCart.SetActive(true);
            }
            
            // During the first closet visit only the tops tab stays visible, and Open then jumps
            // straight to costumes.
            m_inTutorial = WELBEREXTutorialManager.Instance.IsFirstTimeInCloset();
            if (m_inTutorial == true)
            {
                btnHeadCat.gameObject.SetActive(false);
                btnHairCat.gameObject.SetActive(false);
                btnBottomsCat.gameObject.SetActive(false);
                btnFootCat.gameObject.SetActive(false);
                btnAccessoryCat.gameObject.SetActive(false);
                btnTattooCat.gameObject.SetActive(false);
                if (currentCategoryController != null)
                    currentCategoryController.gameObject.SetActive(false);
            }
            loadingSpinner.Hide();

            //Trigger a random idle to spice things up
            GenericCharController gc = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();

            // GetComponent returns null when the character has no GenericCharController, so the
            // idle trigger is skipped in that case.
            if (gc != null)
                gc.TriggerRandomIdle();

            IsInitialized = true;
        }
    }
    #endregion
    #region Unity overrides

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
        base.Update();
    }

    #endregion

    private IEnumerator WaitAFrame(Action argCallback)
    {
        yield return new WaitForEndOfFrame();
        argCallback();
    }

    /// <summary>
    /// Fade-in handler subscribed in Init; it enables the exit button that Open disabled.
    /// </summary>
    private void EnableButtons()
    {
        btnAvatarCreateExit.enabled = true;
    }

    #region Menu callbacks
    /// <summary>
    /// Routes the back action by what is visible. The avatar-creation exit button comes first; then
    /// an open checkout or exit-checkout panel, which returns to browsing; then the cart's exit.
    /// The press is always reported as handled.
    /// </summary>
    public override bool Back()
    {
        if (btnAvatarCreateExit.gameObject.activeInHierarchy)
        {
            EventDelegate.Execute(btnAvatarCreateExit.onClick);
        }
        else
        {
            if (cartController.checkoutCont.parentCheckout.activeSelf ||
                       cartController.exitCheckoutCont.parentCheckout.activeSelf)
            {
                cartController.OnKeepLookingSelected();
            }
            else
            {
                if (cartController.parentCart.activeSelf)
                {
                    cartController.OnExitSelected();
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Shows the menu with the exit button disabled until the fade-in completes. In the tutorial it
    /// opens tops, finds the header whose CategoryId InitializeCategoryBtns set to costumes, and
    /// selects that sub-category directly, because CategoryBtnCB skips sub-category selection in
    /// tutorial mode. If no header matches, the list is still built, just without a highlighted
    /// header.
    /// </summary>
    public override bool Open()
    {
        base.Open();
        btnAvatarCreateExit.enabled = false;
        gameObject.SetActive(true);
        HudManager.Instance.QuestHud.Disable();

        if (m_inTutorial == true)
        {
            CategoryBtnCB((int) Categories.tops);
            CustomizationHeaderButton bottomBtn = null;
            foreach (CustomizationHeaderButton headerBtn in currentCategoryController.HeaderCategories)
            {
                if (headerBtn.CategoryId == (int) SubCategories.costumes)
                    bottomBtn = headerBtn;
            }
            OnSubCategorySelect( (int) SubCategories.costumes, bottomBtn);
        }
        else
        {
            CategoryBtnCB((int)Categories.head);
        }
        return true;
    }

    /// <summary>
    /// Removes the fade-in handler added in Init and closes any locked-item notice, so the notice
    /// does not outlive the menu.
    /// </summary>
    public override bool Close()
    {
        base.Close();
        gtGameManager.instance.OnFadeInDone -= EnableButtons;
        gameObject.SetActive(false);
        if (lockedItemPopup != null)
        {
            NotificationManager.Instance.CloseNotification(lockedItemPopup);
            lockedItemPopup = null;
        }
        return true;
    }

    public override bool Pause()
    {
        return base.Pause();
    }

    /// <summary>
    /// When the menu comes back to the top after a pause, hides these HUD pieces again before the
    /// base class resumes it.
    /// </summary>
    public override bool UnPause()
    {
        var progHud = HudManager.Instance.ProgressHud;
        progHud.DisableHudPieces(
            ProgressHud.e_ProgressHuds.Experience,
            ProgressHud.e_ProgressHuds.Settings,
            ProgressHud.e_ProgressHuds.Help,
            ProgressHud.e_ProgressHuds.Chat
            );
        HudManager.Instance.TopChartsHud.Disable();
        HudManager.Instance.InspirationHud.Disable();
        HudManager.Instance.PhoneHud.Disable();
        HudManager.Instance.PrivomexVisionHud.Disable();
        HudManager.Instance.QuestHud.Disable();
        HudManager.Instance.ProjectHud.Disable();

        return base.UnPause();
    }

    #endregion

    #region Category Selection

    /// <summary>
    /// Binds a tab button to CategoryBtnCB by method name through NGUI's EventDelegate. Renaming
    /// CategoryBtnCB or changing its single int parameter breaks the binding without any compile
    /// error.
    /// </summary>
    private void SetupCategoryBtn(BtnCustomizeCategory argButton, uint argSubCategoryId)
    {

        EventDelegate categoryCB = new EventDelegate();
        categoryCB.target = this;
        categoryCB.methodName = "CategoryBtnCB";
        categoryCB.parameters[0] = new EventDelegate.Parameter((int)argSubCategoryId);
        categoryCB.parameters[0].expectedType = typeof(int);
        argButton.Setup(argSubCategoryId, categoryCB);
    }

    /// <summary>
    /// Switches tabs. Each block runs only when its tab differs from the current one, so clicking
    /// the open tab again leaves headerName empty and nothing happens. A block tears down the old
    /// tab, picks the grid layout, and may remap the id to the tab's first sub-category: head
    /// becomes faceShape (18), tops shortSleeve (24), accessories eyeAccessory (31), bottoms skirts
    /// (28) or shorts (29). None of these remapped values matches a later check, so at most one
    /// block runs per call.
    /// </summary>
    private void CategoryBtnCB(int subCategoryId)
    {
        string headerName = String.Empty;
        if (subCategoryId == (int)SubCategories.head)
        {
            if (currentCategory != btnHeadCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentCategory = btnHeadCat;
                currentCategoryController = headController;
                currentSubHeader = headController.SelectFirstCategory();
                headController.ShowHeaders();
                itemGrid = gridHeaderAndColor;
                currentParentGrid = parentGridHeaderColor;
                currentScrollview = scrollHeaderColor;
                headerName = Localization.Get("LOC_UI_AVATAR_HEAD");
                DestroyNonButton();
                subCategoryId = (int)SubCategories.faceShape;
            }
        }

        if (subCategoryId == (int)SubCategories.hair)
        {
            if (currentCategory != btnHairCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentCategory = btnHairCat;
                currentParentGrid = parentGridColor;
                currentScrollview = scrollColor;
                itemGrid = gridColor;
                DestroyNonButton();
                headerName = Localization.Get("LOC_UI_AVATAR_HAIR");
            }
        }

        if (subCategoryId == (int)SubCategories.top)
        {
            if (currentCategory != btnTopsCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentCategoryController = topsController;
                currentCategory = btnTopsCat;
                subCategoryId = (int)SubCategories.shortSleeve;
                currentParentGrid = parentGridHeader;
                currentScrollview = scrollHeader;
                itemGrid = gridHeader;
                currentSubHeader = topsController.SelectFirstCategory();
                topsController.ShowHeaders();
                DestroyNonButton();
                headerName = Localization.Get("LOC_UI_AVATAR_TOPS");
            }
        }

        if (subCategoryId == (int)SubCategories.bottom)
        {
            if (currentCategory != btnBottomsCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentCategoryController = bottomsController;
                currentCategory = btnBottomsCat;

                // A finalized female player starts bottoms on skirts; every other player starts on
                // shorts. Unfinalized players get that header selected through SelectCategory and
                // the row shown with ShowHeaders(false), instead of SelectFirstCategory.
                if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
                {
                    if (WELBEREXGameManager.Instance.Player.IsFinalized)
                        subCategoryId = (int)SubCategories.skirts;
                    else
                        subCategoryId = (int)SubCategories.shorts;
                }
                else
                    subCategoryId = (int)SubCategories.shorts;

                itemGrid = gridHeader;
                currentScrollview = scrollHeader;
                currentParentGrid = parentGridHeader;
                if (WELBEREXGameManager.Instance.Player.IsFinalized)
                {
                    currentSubHeader = bottomsController.SelectFirstCategory();
                    bottomsController.ShowHeaders();
                }
                else
                {
                    currentSubHeader = bottomsController.SelectCategory(subCategoryId);
                    bottomsController.ShowHeaders(false);
                }
                itemGrid = gridHeader;
                DestroyNonButton();
                headerName = Localization.Get("LOC_UI_AVATAR_HEAD_BOTTOM");
            }
        }

        if (subCategoryId == (int)SubCategories.foot)
        {
            if (currentCategory != btnFootCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentParentGrid = parentGridNoHeaderColor;
                currentCategory = btnFootCat;
                currentScrollview = scrollNoHeaderColor;
                itemGrid = gridNoHeaderNoColor;
                DestroyNonButton();
                headerName = Localization.Get("LOC_UI_AVATAR_HEAD_SHOES");
            }
        }

        if (subCategoryId == (int)SubCategories.accessory)
        {
            if (currentCategory != btnAccessoryCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentCategoryController = accessoriesController;
                currentParentGrid = parentGridHeader;
                currentCategory = btnAccessoryCat;
                subCategoryId = (int)SubCategories.eyeAccessory;
                currentScrollview = scrollHeader;
                currentSubHeader = accessoriesController.SelectFirstCategory();
                accessoriesController.ShowHeaders();
                itemGrid = gridHeader;
                // Accessories keep the shared none tile at the front of the grid, so the player
                // can take an accessory off.
                CreateNoneAccessory();
                headerName = Localization.Get("LOC_UI_AVATAR_ACCESORIES");
            }
        }

        if (subCategoryId == (int)SubCategories.tattoo)
        {
            if (currentCategory != btnTattooCat || currentCategory == null)
            {
                DisableCurrentCategory();
                currentParentGrid = parentGridTattoo;
                itemGrid = gridTattoo;
                currentCategory = btnTattooCat;
                currentScrollview = scrollTattoo;             
                // The slots are switched off here with EnableAll(false). OnTattooBodyItemSelected
                // and OnNoneTattooSelected switch them on once a tattoo or the none tile is
                // chosen.
                tattooController.EnableAll(false);
                tattooController.ShowHeader();
                CreateNoneTattoo();
                headerName = Localization.Get("LOC_UI_AVATAR_TATOOES");
            }
        }

        // A non-empty header name means the tab really changed. In tutorial mode the tab's headers
        // and grid are hidden and nothing is built. Otherwise the sub-category, possibly remapped
        // above, is selected together with the header chosen above.
        if (headerName != String.Empty)
        {
            lblHeaderName.text = headerName;
            currentCategory.SetSelected(true);

            if (m_inTutorial == true)
            {
                if (currentCategory != null)
                {
                    if (currentCategoryController != null)
                        currentCategoryController.HideHeaders();
                    currentParentGrid.gameObject.SetActive(false);
                    currentCategory.SetSelected(false);
                }
            }
            else
            {
                OnSubCategorySelect(subCategoryId, currentSubHeader);
            }
        }
    }

    /// <summary>
    /// Tears down the current tab before another one is shown. It stops a running list build,
    /// clears the header highlight, and zeroes the item id in callback.parameters[0] so colour
    /// picks are not forwarded for an item of the old tab. It then hides the old headers and grid.
    /// </summary>
    private void DisableCurrentCategory()
    {
        if (buildItemListCo != null)
        {
            StopCoroutine(buildItemListCo);
            buildItemListCo = null;
        }

        if (currentSubHeader != null)
            currentSubHeader.SetSelected(false);

        if (callback.parameters[0] != null)
            callback.parameters[0].value = 0;
        if (currentCategory != null)
        {
            if (currentCategoryController != null)
            {
                currentCategoryController.HideHeaders();
            }
            currentParentGrid.gameObject.SetActive(false);
            currentCategory.SetSelected(false);
            if (currentCategory == btnTattooCat)
            {
                tattooController.HideHeader();
            }
        }
    }

    /// <summary>
    /// Shows one sub-category, returning at once if it is already current. Otherwise it clears the
    /// selected tile and swatch, picks the grid layout, maps the sub-category to the category whose
    /// colours it uses, rebuilds the swatches, highlights the header and starts BuildItemList over
    /// every body item.
    /// </summary>
    private void OnSubCategorySelect(int argSubCatId, CustomizationHeaderButton argHeaderBtn)
    {
        if (_currentSubCategory != argSubCatId)
        {

            if (currentCustItem != null)
            {
                currentCustItem.SetSelected(false);
                currentCustItem = null;
            }

            if (currentColorSelected != null)
            {
                currentColorSelected = null;
            }

            if (callback.parameters[0] != null)
                callback.parameters[0].value = 0;
            if (currentSubHeader != null)
                currentSubHeader.SetSelected(false);

            // Key into the colour table; it defaults to the sub-category itself. For example, lips
            // (19) reads the lipColor (134) colours, faceShape (18) the skin (45) colours and eyes
            // (21) the eyeColor (47) colours, while beard passes 0.
            uint equipColorCategoryId = (uint)argSubCatId;

            // The old parent is hidden before the switch below may point currentParentGrid at
            // another layout. Sub-categories not listed keep the grid chosen by CategoryBtnCB.
            currentParentGrid.gameObject.SetActive(false);

            switch (argSubCatId)
            {
                case ((int)SubCategories.lips): //  Lips
                    itemGrid = gridHeaderAndColor;
                    currentParentGrid = parentGridHeaderColor;
                    currentScrollview = scrollHeaderColor;
                    equipColorCategoryId = (uint)SubCategories.lipColor;
                    break;
                case ((int)SubCategories.nose): //  Nose
                    itemGrid = gridHeader;
                    currentParentGrid = parentGridHeader;
                    currentScrollview = scrollHeader;              
                    break;
                case ((int)SubCategories.faceShape): //  Face Shape
                    itemGrid = gridHeaderAndColor;
                    equipColorCategoryId = (uint)SubCategories.skin;
                    currentParentGrid = parentGridHeaderColor;
                    currentScrollview = scrollHeaderColor;
                    break;
                case ((int)SubCategories.eyes): //  Eyes                    
                    itemGrid = gridHeaderAndColor;
                    currentParentGrid = parentGridHeaderColor;
                    currentScrollview = scrollHeaderColor;
                    equipColorCategoryId = (uint)SubCategories.eyeColor;
                    break;
                case ((int)SubCategories.eyeShadow): //  Eye Shadow
                    itemGrid = gridHeaderAndColor;
                    currentParentGrid = parentGridHeaderColor;
                    currentScrollview = scrollHeaderColor;
                    break;
                case ((int)SubCategories.beard):
                    itemGrid = gridHeader;
                    currentParentGrid = parentGridHeader;
                    currentScrollview = scrollHeader;
                    // Beards pass 0 as the colour key and get the none tile, so a beard can be
                    // removed.
                    equipColorCategoryId = 0;
                    CreateNoneAccessory();
                    break;
            }

            currentParentGrid.gameObject.SetActive(true);

            // Face shape, lips, eyes and eye shadow pass the isColorsLow flag to the colour
            // controller.
            bool isColorsLow = false;

            if (argSubCatId == (int)SubCategories.faceShape ||
                argSubCatId == (int)SubCategories.lips ||
                argSubCatId == (int)SubCategories.eyes ||
                argSubCatId == (int)SubCategories.eyeShadow)
            {
                isColorsLow = true;
            }

            SetupColorSwatches(equipColorCategoryId, isColorsLow);

            //  Set selected status on buttons
            if (argHeaderBtn != null)
            {
                currentSubHeader = argHeaderBtn;
                currentSubHeader.SetSelected(true);
            }

            _currentSubCategory = argSubCatId;
            // _currentSubCategory must be set before the coroutine starts, because BuildItemList
            // reads it through ItemInCartInCategory.
            buildItemListCo = StartCoroutine(BuildItemList(StaticDataManager.Instance.BodyItem.ValuesAsList(), (uint)argSubCatId));
        }
    }

    /// <summary>
    /// Replaces the swatch row. Only the first slot entry of the category's colour table is used,
    /// since the loop breaks after one pass. Skin swatches call OnBodyColorSelected and all others
    /// call OnColorSelected, both bound by name. When the table has no entry for the key, the
    /// colour panel is hidden.
    /// </summary>
    private void SetupColorSwatches(uint argSubCatId, bool argIsColorsLow)
    {
        //  remove old colors
        List<Transform> children = colorController.gridColors.GetChildList();
        if (children.Count > 0)
        {
            for (int i = 0; i < children.Count; i++)
            {
                // Unity's Destroy takes effect at the end of the frame, so the old swatches are
                // still children until then.
                Destroy(children[i].gameObject);
            }
        }

        Dictionary<int, List<Color>> slotToColor = new Dictionary<int, List<Color>>();
        // TryGetValue sets slotToColor to null on a miss, and the check below uses that to hide
        // the panel.
        StaticDataManager.Instance.SubCatIdToSlotColor.TryGetValue((int)argSubCatId, out slotToColor);

        if (slotToColor != null)
        {
            colorController.parentColors.SetActive(true);
            //  Create new Colors
            foreach (KeyValuePair<int, List<Color>> slotColors in slotToColor)
            {
                EventDelegate colorCB = new EventDelegate();
                colorCB.target = this;
                if (argSubCatId != ((int)SubCategories.skin))
                    colorCB.methodName = "OnColorSelected";
                else
                    colorCB.methodName = "OnBodyColorSelected";
                colorController.Initialize((int)argSubCatId, argIsColorsLow, slotColors.Value, colorCB, _currentBodyColor);
                break;
            }

            colorController.gridColors.Reposition();
            colorController.scrollviewColors.ResetPosition();
        }
        else
        {
            colorController.parentColors.SetActive(false);
        }
    }

    /// <summary>
    /// Skin swatch handler. It moves the highlight, stores the colour for later swatch rebuilds,
    /// applies it to the player, reports it through bodyColorCallback as (skin id, colour), and
    /// tells the cart whether any colour now differs from the starting ones.
    /// </summary>
    public void OnBodyColorSelected(int argColorInt, BtnColorSwatch argColorSwatch)
    {
        if (currentColorSelected != null)
        {
            currentColorSelected.SetSelected(false);
        }
        currentColorSelected = argColorSwatch;
        currentColorSelected.SetSelected(true);

        _currentBodyColor = argColorInt;

        WELBEREXGameManager.Instance.Player.SetSkinColor(argColorInt);

        bodyColorCallback.parameters[0].value = (int)SubCategories.skin;
        bodyColorCallback.parameters[1].value = argColorInt;
        bodyColorCallback.Execute();

        cartController.SetUpdateColors(DoUpdateColors());
    }

    /// <summary>
    /// Handler for every swatch except skin. It applies the colour to the player for hair, lips,
    /// eyes or eye shadow, and forwards it through callback when an item is selected. For eye
    /// shadow it also sends the eye shadow colour through bodyColorCallback.
    /// </summary>
    public void OnColorSelected(int argColorInt, BtnColorSwatch argColorSwatch)
    {
        if (currentColorSelected != null)
        {
            currentColorSelected.SetSelected(false);
        }
        bool applyToEyeShadow = false, applyToFace = false;
        currentColorSelected = argColorSwatch;
        currentColorSelected.SetSelected(true);

        if (_currentSubCategory == (int)SubCategories.hair) //  Hair
        {
            ChangeHairColor(argColorInt);
        }
        else if (_currentSubCategory == (int)SubCategories.lips) //  Lips
        {
            WELBEREXGameManager.Instance.Player.SetLipColor(argColorInt);
        }
        else if (_currentSubCategory == (int)SubCategories.eyes) //  Eyes
        {
            WELBEREXGameManager.Instance.Player.SetEyeColor(argColorInt);
        }
        else if (_currentSubCategory == (int)SubCategories.eyeShadow) //  Eyeshadow
        {
            applyToEyeShadow = true;
            WELBEREXGameManager.Instance.Player.SetEyeShadowColor(argColorInt);
        }

        // parameters[0] is 0 after a tab or header change until an item is selected or found
        // equipped, so a colour picked with no item only changes the player.
        if (callback.parameters[0].value != null && !applyToFace && (int)callback.parameters[0].value != 0 && callback != null)
        {
            callback.parameters[1].value = argColorInt;
            callback.Execute();
        }

        if (applyToEyeShadow)
        {
            if (_currentSubCategory == (int)SubCategories.eyes)
            {
                bodyColorCallback.Execute();
                bodyColorCallback.parameters[0].value = (int)SubCategories.skin;
                bodyColorCallback.parameters[1].value = WELBEREXGameManager.Instance.Player.SkinColor;
                bodyColorCallback.Execute();
                ChangeHairColor(WELBEREXGameManager.Instance.Player.HairColor);
            }
            else if (_currentSubCategory == (int)SubCategories.lips)
            {
                bodyColorCallback.parameters[0].value = (int)SubCategories.lips;
                bodyColorCallback.parameters[1].value = WELBEREXGameManager.Instance.Player.LipColor;
                bodyColorCallback.Execute();
            }
            else if (_currentSubCategory == (int)SubCategories.hair)
            {
                bodyColorCallback.parameters[0].value = (int)SubCategories.hair;
                bodyColorCallback.parameters[1].value = WELBEREXGameManager.Instance.Player.HairColor;
                bodyColorCallback.Execute();

                bodyColorCallback.parameters[0].value = (int)SubCategories.lips;
                bodyColorCallback.parameters[1].value = WELBEREXGameManager.Instance.Player.LipColor;
                bodyColorCallback.Execute();
            }
            else if (_currentSubCategory == (int)SubCategories.eyeShadow)
            {
                // Sends (eyeShadow id, current eye shadow colour), so the face receives the colour
                // just set on the player.
                bodyColorCallback.parameters[0].value = (int)SubCategories.eyeShadow;
                bodyColorCallback.parameters[1].value = WELBEREXGameManager.Instance.Player.EyeShadowColor;
                bodyColorCallback.Execute();
            }

        }
        // Tells the cart whether a colour change must be included; DoUpdateColors compares against
        // the colours captured in Init.
        cartController.SetUpdateColors(DoUpdateColors());
    }

    #endregion

    // Code duplication to maintain speed while building list. The equivalence check doesn't happen until the end so it might just make things more complicated
    private IEnumerator BuildItemList(List<BodyItem> incomingItems, uint subCategoryId)
    {
        // Waits for the end of the frame, then walks the incoming items in two passes. The first
        // pass reuses pooled tiles from itemList. The second either creates tiles once the pool is
        // used up, or destroys leftover pooled tiles once the items run out. Tiles are then added
        // to itemGrid in groups: owned, unlocked, level-locked and fame-locked.
        yield return new WaitForEndOfFrame();
        List<GameObject> lockedItems = new List<GameObject>();
        List<GameObject> unLockedItems = new List<GameObject>();
        List<BtnCustomizationItem> viewableItems = new List<BtnCustomizationItem>();
        int indexOfValid = 0;
        int indexOfIncoming = 0;

        int nextRankFame = WELBEREXUtilities.GetNextRankFameValue(WELBEREXGameManager.Instance.Player.CurFame);
        // A cart or pending-equip item for this sub-category takes precedence over the player's
        // equipped item when choosing which tile to highlight.
        BodyItem cartItem = ItemInCartInCategory();
        // 0 means nothing is equipped, and the id checks below treat it as no match.
        int curEquipedItem = WELBEREXUtilities.GetPlayerEquip((int)subCategoryId);
         
        // indexOfValid counts reused tiles and indexOfIncoming counts items read. A tile is
        // consumed only when an item passes both IsCorrectItem and ShowInStore.
        while (indexOfValid < itemList.Count && indexOfIncoming < incomingItems.Count)
        {
            BodyItem currentItem = incomingItems[indexOfIncoming];
            var playerOwns = false;
            var isLocked = true;
            playerOwns = WELBEREXUtilities.DoesPlayerOwn(currentItem);
            if (IsCorrectItem(currentItem, subCategoryId, playerOwns) && ShowInStore(currentItem)) // They own this guy
            {
                isLocked = IsItemLocked(currentItem, nextRankFame);

                // Tattoo tiles get a delegate carrying the item and the tile, and no click
                // callback. All other tiles call ChosenCustomizationItem.
                if (subCategoryId != (uint)Categories.tattoos)
                {
                    itemList[indexOfValid].AssignItem(currentItem, CreateBtnDel(currentItem.id), isLocked, playerOwns);
                    if (cartItem == null)
                    {
                        if (curEquipedItem != 0 && curEquipedItem == currentItem.id)
                        {
                            itemList[indexOfValid].SetSelected(true);
                            currentCustItem = itemList[indexOfValid];
                            // The colour and item id of the highlighted tile are written into
                            // callback, so a later colour pick is forwarded for it.
                            callback.parameters[1].value = SelectEquippedColor((int)subCategoryId);
                            callback.parameters[0].value = currentCustItem.ItemId;
                        }
                    }
                    else if (cartItem.id == currentItem.id)
                    {
                        itemList[indexOfValid].SetSelected(true);
                        currentCustItem = itemList[indexOfValid];
                        callback.parameters[1].value = SelectEquippedColor((int)subCategoryId);
                        callback.parameters[0].value = currentCustItem.ItemId;
                    }
                    itemList[indexOfValid].SetOnClickCallback(ChosenCustomizationItem);
                }
                else
                {
                    itemList[indexOfValid].AssignItem(incomingItems[indexOfIncoming], CreateTattooBtnDel(incomingItems[indexOfIncoming], itemList[indexOfValid]), isLocked, playerOwns);
                }

                itemList[indexOfValid].gameObject.SetActive(true);

                // Tiles are grouped by ownership first, so an owned item never counts as locked
                // here. For example, an owned LVL item with unlockValue 10 goes to the owned group
                // even at player level 3.
                if (playerOwns)
                {
                    lockedItems.Add(itemList[indexOfValid].gameObject);
                }
                else if (isLocked)
                {
                    viewableItems.Add(itemList[indexOfValid]);
                }
                else
                {
                    unLockedItems.Add(itemList[indexOfValid].gameObject);
                }

                indexOfValid++;
            }
            indexOfIncoming++;
        }

        // Items remain after the pool is used up. New tiles are created hidden and shown when they
        // are added to the grid below.
        if (indexOfIncoming < incomingItems.Count)
        {
            while (indexOfIncoming < incomingItems.Count)
            {
                BodyItem currentItem = incomingItems[indexOfIncoming];
                var isLocked = true;
                bool playerOwns = false;
                playerOwns = WELBEREXUtilities.DoesPlayerOwn(currentItem);
                if (currentItem != null && IsCorrectItem(currentItem, subCategoryId, playerOwns) && ShowInStore(currentItem)) // They own this guy
                {
                    isLocked = IsItemLocked(currentItem, nextRankFame);
                    GameObject newGo = CreateItemBtn(currentItem, isLocked, playerOwns);
                    if (cartItem == null)
                    {
                        if (curEquipedItem != 0 && curEquipedItem == currentItem.id)
                        {
                            BtnCustomizationItem custGo = newGo.GetComponent<BtnCustomizationItem>();
                            custGo.SetSelected(true);
                            currentCustItem = custGo;
                            callback.parameters[1].value = SelectEquippedColor((int)subCategoryId);
                            callback.parameters[0].value = currentCustItem.ItemId;
                        }
                    }
                    else if (cartItem.id == currentItem.id)
                    {
                        BtnCustomizationItem custGo = newGo.GetComponent<BtnCustomizationItem>();
                        custGo.SetSelected(true);
                        currentCustItem = custGo;
                        callback.parameters[0].value = currentCustItem.ItemId;
                    }

                    newGo.SetActive(false);

                    if (playerOwns)
                    {
                        lockedItems.Add(newGo);
                    }
                    else if (isLocked)
                    {
                        viewableItems.Add(newGo.GetComponent<BtnCustomizationItem>());
                    }
                    else
                    {
                        unLockedItems.Add(newGo);
                    }
                }
                indexOfIncoming++;
            }
        }
        else
        {
            // The pool is larger than needed, so the unused tiles are removed from itemList and
            // destroyed.
            List<BtnCustomizationItem> extraItems = new List<BtnCustomizationItem>();
            while (indexOfValid < itemList.Count)
            {
                extraItems.Add(itemList[indexOfValid]);
                indexOfValid++;
            }
            for (int i = 0; i < extraItems.Count; i++)
            {
                itemList.Remove(extraItems[i]);
                Destroy(extraItems[i].gameObject);
            }
        }
        // SortByUnlockValue becomes the grid's custom comparison.
        itemGrid.onCustomSort = SortByUnlockValue;

        // Each tile is named with a group prefix: "1" owned, "2" unlocked, "3" fame-locked, "4"
        // level-locked. The none tile is named "0_0".
        for (int i = 0; i < lockedItems.Count; i++)
        {
            lockedItems[i].name = "1" + i;
            itemGrid.AddChild(lockedItems[i].transform, true);
            lockedItems[i].transform.localScale = Vector3.one;
            lockedItems[i].SetActive(true);

        }

        for (int i = 0; i < unLockedItems.Count; i++)
        {
            unLockedItems[i].name = "2" + i;
            itemGrid.AddChild(unLockedItems[i].transform, true);
            unLockedItems[i].transform.localScale = Vector3.one;
            unLockedItems[i].SetActive(true);
        }

        List<BtnCustomizationItem> famePurchase = new List<BtnCustomizationItem>();
        List<BtnCustomizationItem> levelPurchase = new List<BtnCustomizationItem>();

        // Locked tiles whose unlock type is neither LVL nor FAME are not added to the grid in this
        // pass.
        for (int i = 0; i < viewableItems.Count; ++i)
        {
            BtnCustomizationItem item = viewableItems[i];
            if (item.BodyItem.unlockTypeId == (int)BodyItem.UnLockType.LVL)
            {
                levelPurchase.Add(item);
            }
            else if (item.BodyItem.unlockTypeId == (int)BodyItem.UnLockType.FAME)
            {
                famePurchase.Add(item);
            }
        }

        // Each locked group is ordered by unlockValue through SortByField before being added.
        famePurchase = famePurchase.SortByField(i => i.BodyItem.unlockValue);
        levelPurchase = levelPurchase.SortByField(i => i.BodyItem.unlockValue);
        viewableItems.Clear();

        for (int i = 0; i < levelPurchase.Count;i++)
        {
            BtnCustomizationItem currObj = levelPurchase[i];
            currObj.name = "4" + i;
            itemGrid.AddChild(currObj.gameObject.transform);
            currObj.gameObject.transform.localScale = Vector3.one;
            currObj.gameObject.SetActive(true);
        }

        for (int i = 0; i < famePurchase.Count;i++)
        {
            BtnCustomizationItem currObj = famePurchase[i];
            currObj.name = "3" + i;
            itemGrid.AddChild(currObj.gameObject.transform, true);
            currObj.gameObject.transform.localScale = Vector3.one;
            currObj.gameObject.SetActive(true);
        }

        // The scroll reset and reposition wait one more frame, so they run after the AddChild
        // calls above have taken effect.
        if (currentScrollview != null)
            StartCoroutine(WaitOneFrame(() =>
            {
                currentScrollview.ResetPosition();
                itemGrid.repositionNow = true;
            }));
        // With no cart item, SelectEquippedItem highlights the equipped tile by id.
        // SelectEquippedColor then highlights the matching swatch.
        if (cartItem == null)
            SelectEquippedItem((int)subCategoryId);
        SelectEquippedColor((int)subCategoryId);
    }

    /// <summary>
    /// Comparison used by itemGrid.onCustomSort. It delegates to BtnCustomizationItem.CompareTo, so
    /// every grid child must carry that component.
    /// </summary>
    private int SortByUnlockValue(Transform a, Transform b)
    {
        BtnCustomizationItem aCust = a.GetComponent<BtnCustomizationItem>();
        BtnCustomizationItem bCust = b.GetComponent<BtnCustomizationItem>();
        return aCust.CompareTo(bCust);
    }

    private IEnumerator WaitOneFrame(Action argCallback)
    {
        yield return new WaitForEndOfFrame();
        argCallback();
    }

    /// <summary>
    /// An item is listed if the player owns it, or if it is purchasable and inside its sale window;
    /// a start or end date of 0 means no limit on that side. For example, with startDate 0 and
    /// endDate 0 a purchasable item is always listed. Otherwise the current real time in
    /// milliseconds must be later than startDate and earlier than endDate.
    /// </summary>
    private bool ShowInStore(BodyItem bodyItem)
    {
        if (WELBEREXUtilities.DoesPlayerOwn(bodyItem))
            return true;
        else if (bodyItem.isPurchasable &&
                (bodyItem.startDate == 0 || bodyItem.startDate < gtTimer.CurrentRealTimeInMilliseconds) &&
                (bodyItem.endDate == 0 || bodyItem.endDate > gtTimer.CurrentRealTimeInMilliseconds))
            return true;

        return false;
    }

    /// <summary>
    /// Highlights the pooled tile whose ItemId equals the equipped id. If several tiles match, the
    /// last one becomes currentCustItem.
    /// </summary>
    private void SelectEquippedItem(int argSubCategoryId)
    {
        int curEquippedId = WELBEREXUtilities.GetPlayerEquip(argSubCategoryId);
        if (curEquippedId != 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].ItemId == curEquippedId)
                {
                    currentCustItem = itemList[i];
                    currentCustItem.SetSelected(true);
                }
            }
        }
    }

    /// <summary>
    /// Reuses or creates the shared none tile, moves it to the front of the current grid, and binds
    /// its click to OnRemoveAccessory with the tile itself as the argument.
    /// </summary>
    private void CreateNoneAccessory()
    {
        BtnCustomizationItem newItem = null;
        if (_currentNoneButton == null)
        {
            newItem = Instantiate(itemBtnPrefab);
            _currentNoneButton = newItem;

        }

        _currentNoneButton.transform.parent = itemGrid.transform;
        _currentNoneButton.transform.SetAsFirstSibling();
        _currentNoneButton.transform.localScale = Vector3.one;
        EventDelegate deNoneAccessory = new EventDelegate();
        deNoneAccessory.target = this;
        deNoneAccessory.methodName = "OnRemoveAccessory";
        deNoneAccessory.parameters[0].expectedType = typeof(BtnCustomizationItem);
        deNoneAccessory.parameters[0].value = _currentNoneButton;

        _currentNoneButton.InitializeNoneItem(deNoneAccessory);

        _currentNoneButton.name = "0_0";
    }

    /// <summary>
    /// Clears the selected accessory or beard; nothing happens when no tile is selected. An unowned
    /// item's cost is taken out of the cart, and an owned, equipped item gets a remove-equip entry
    /// with the second argument true. removeSingleItemCallback then receives the item so the
    /// preview drops it, and the none tile becomes the selection.
    /// </summary>
    public void OnRemoveAccessory(BtnCustomizationItem argBtn)
    {
        if (currentCustItem != null)
        {
            currentCustItem.SetSelected(false);

            if (!currentCustItem.PlayerOwns)
            {
                cartController.RemoveItemCost(currentCustItem.BodyItem);
            }
            else if (currentCustItem.PlayerOwns)
            {
                // GetPlayerItem maps the sub-category and body item id to the player's own item
                // id. A result of 0 means the player holds no such item, so the cart is left
                // unchanged.
                int equippedItemId = WELBEREXUtilities.GetPlayerItem(_currentSubCategory, (int)currentCustItem.BodyItem.id);
                if (equippedItemId != 0)
                {
                    ItemStateUpdateData itemStateUpdateData = new ItemStateUpdateData();
                    itemStateUpdateData.itemCategoryId = _currentSubCategory;
                    itemStateUpdateData.itemRefId = equippedItemId;
                    cartController.RemoveEquipItem(itemStateUpdateData, true);
                }
            }
            removeSingleItemCallback.parameters[0].value = currentCustItem.BodyItem;
            removeSingleItemCallback.Execute();

            currentCustItem = argBtn;
            currentCustItem.SetSelected(true);
        }
    }

    /// <summary>
    /// Works like CreateNoneAccessory, but the tile is bound to OnNoneTattooSelected, which puts
    /// the tattoo slots into none mode.
    /// </summary>
    private void CreateNoneTattoo()
    {
        BtnCustomizationItem newItem = null;
        if (_currentNoneButton == null)
        {
            newItem = Instantiate(itemBtnPrefab);
            _currentNoneButton = newItem;

        }

        _currentNoneButton.transform.parent = itemGrid.transform;
        _currentNoneButton.transform.SetAsFirstSibling();
        _currentNoneButton.transform.localScale = Vector3.one;
        EventDelegate deNoneTattoo = new EventDelegate();
        deNoneTattoo.target = this;
        deNoneTattoo.methodName = "OnNoneTattooSelected";
        deNoneTattoo.parameters[0].expectedType = typeof(BtnCustomizationItem);
        deNoneTattoo.parameters[0].value = _currentNoneButton;

        _currentNoneButton.InitializeNoneItem(deNoneTattoo);

        _currentNoneButton.name = "0_0";
    }

    /// <summary>
    /// None mode for tattoos. The slot highlights show every slot with a pending tattoo plus every
    /// slot with an equipped item. The current tattoo is cleared, so OnTattooSlotSelected works
    /// with each slot's own tattoo instead of placing a new one.
    /// </summary>
    private void OnNoneTattooSelected(BtnCustomizationItem argBtn)
    {
        if (currentCustItem != null)
        {
            currentCustItem.SetSelected(false);
        }

        currentCustItem = argBtn;
        currentCustItem.SetSelected(true);

        //  Deselect all selected tattoo slots;
        tattooController.SelectAll(false);
        tattooController.EnableAll(true);

        foreach (var tattoo in _selectedTattoos)
        {
            tattooController.GetTattooBtn(tattoo.Key).SetSelected(true);
        }

        SelectEquippedTattooSlots((int)SubCategories.tattooBicepL);
        SelectEquippedTattooSlots((int)SubCategories.tattooBicepR);
        SelectEquippedTattooSlots((int)SubCategories.tattooForearmL);
        SelectEquippedTattooSlots((int)SubCategories.tattooForearmR);
        SelectEquippedTattooSlots((int)SubCategories.tattooThighL);
        SelectEquippedTattooSlots((int)SubCategories.tattooThighR);
        SelectEquippedTattooSlots((int)SubCategories.tattooCalfL);
        SelectEquippedTattooSlots((int)SubCategories.tattooCalfR);

        //  Clear tattoo from player
        _equipTattooCallback.parameters[0].value = 0;
        _currentTattooSelected = null;
    }

    //  helper function
    private GameObject CreateItemBtn(BodyItem item, bool argIsLocked, bool argPlayerOwns = false)
    {
        // Builds one tile and adds it to itemList, so later BuildItemList runs reuse it. Tattoo
        // tiles get the tattoo delegate instead of a click callback.
        BtnCustomizationItem newItem = Instantiate(itemBtnPrefab);

        if (item.itemCategoryId != (int)Categories.tattoos)
        {
            newItem.AssignItem(item, CreateBtnDel(item.id), argIsLocked, argPlayerOwns);  //  add item callback
            newItem.SetOnClickCallback(ChosenCustomizationItem);   //  add on click callback
        }
        else
        {
            newItem.AssignItem(item, CreateTattooBtnDel(item, newItem), argIsLocked, argPlayerOwns);
        }
        
        itemList.Add(newItem);

        return newItem.gameObject;
    }

    /// <summary>
    /// Filters items for a sub-category. Debug items are never listed. Otherwise the category must
    /// match, and the gender must match or be unisex. During first-time customization every
    /// remaining item passes. Afterwards NONE, LVL and FAME items always pass, STORE, QUEST and
    /// TUTORIAL items pass only when owned, and any other unlock type is rejected.
    /// </summary>
    private bool IsCorrectItem(BodyItem currentItem, uint categoryId, bool argPlayerOwns, int argNextRankFame = 0)
    {
        bool value = false;
		
		//  Skip all debug items
        if (currentItem.unlockTypeId == (uint)BodyItem.UnLockType.DEBUG)
            return false;
        
        if (currentItem.itemCategoryId == categoryId)
        {
            if (currentItem.genderId == (long)WELBEREXGameManager.Instance.Player.Gender || currentItem.genderId == (int)Player.eGender.Unisex)
            {

                if (_firstTimeCustomize)
                    return true;
                if (currentItem.unlockTypeId == (int)BodyItem.UnLockType.NONE || currentItem.unlockTypeId == (int)BodyItem.UnLockType.LVL || currentItem.unlockTypeId == (int)BodyItem.UnLockType.FAME)
                    return true;
                if ((currentItem.unlockTypeId == (int)BodyItem.UnLockType.STORE && argPlayerOwns) || (currentItem.unlockTypeId == (int)BodyItem.UnLockType.QUEST && argPlayerOwns) || (currentItem.unlockTypeId == (int)BodyItem.UnLockType.TUTORIAL && argPlayerOwns))
                    return true;
            }
        }
        
        return value;
    }

    /// <summary>
    /// Only NONE, LVL and FAME items can count as unlocked; every other unlock type is reported
    /// locked. For example, an LVL item with unlockValue 5 is locked at level 4 and unlocked at
    /// level 5. A FAME item with unlockValue 1000 unlocks once CurFame reaches 1000.
    /// </summary>
    private bool IsItemLocked(BodyItem argItem, int argNextRankFame)
    {
        bool isLocked = true;

        switch (argItem.unlockTypeId)
        {
            case ((int)BodyItem.UnLockType.NONE):
                isLocked = false;
                break;
            case ((int)BodyItem.UnLockType.LVL):
                if (WELBEREXGameManager.Instance.Player.Level >= argItem.unlockValue)
                    isLocked = false;
                break;
            case ((int)BodyItem.UnLockType.FAME):
                if (WELBEREXGameManager.Instance.Player.CurFame >= argItem.unlockValue)
                    isLocked = false;
                break;
        }
        return isLocked;
    }

    private bool IsItemViewable(BodyItem argItem, int argNextRankFame)
    {
        bool isViewable = false;
        
        switch (argItem.unlockTypeId)
        {
            case ((int)BodyItem.UnLockType.LVL):
                if (WELBEREXGameManager.Instance.Player.Level >= (argItem.unlockValue - 1))
                    isViewable = true;
                break;
            case ((int)BodyItem.UnLockType.FAME):
                if (argItem.unlockValue <= argNextRankFame)
                    isViewable = true;
                break;
            case ((int)BodyItem.UnLockType.DEBUG):
                isViewable = false;
                break;
        }
        return isViewable;
    }

    // Tattoos only
    private void OnTattooBodyItemSelected(BodyItem argBodyItem, BtnCustomizationItem argCustBtn)
    {

        // Makes this tattoo the one that slot clicks will place. It highlights the tile, then
        // resets and enables all slots. Next it highlights the slots the tattoo already occupies
        // in _selectedTattoos and those where the player has it equipped. Finally it stores the
        // tattoo's id in _equipTattooCallback.parameters[0].
        if (currentCustItem != null)
        {
            currentCustItem.SetSelected(false);
        }

        currentCustItem = argCustBtn;
        currentCustItem.SetSelected(true);

        //  Deselect all selected tattoo slots;
        tattooController.SelectAll(false);
        tattooController.EnableAll(true);

        foreach (var tattoo in _selectedTattoos)
        {
			//  Select slots tattoo is located in
			
			if (tattoo.Value == argBodyItem)
                tattooController.GetTattooBtn(tattoo.Key).SetSelected(true);
        }

		List<int> slots = WELBEREXUtilities.GetEquippedTattooSlots(argBodyItem);

		for (int i = 0; i < slots.Count; i++)
		{
            //  Select slots that have previously selected tattoos
            tattooController.GetTattooBtn((uint)slots[i]).SetSelected(true);
        }
		
        //  Update new body item and player
        _equipTattooCallback.parameters[0].value = (int)argBodyItem.id;
        _currentTattooSelected = argBodyItem;
        SetNotificationViewed(argBodyItem, argCustBtn.PlayerOwns);
    }

    //  Callback
    private void ChosenCustomizationItem(int itemId, BtnCustomizationItem argButton)
    {
        // A locked tile only raises a notice, which includes the required level or fame value; at
        // most one notice is open at a time.
        if (argButton.IsLocked && lockedItemPopup == null)
        {
            string description = string.Empty;
            if (argButton.BodyItem.unlockTypeId == (int)BodyItem.UnLockType.LVL)
            {
                description = Localization.Get(Localization.Format("LOC_UI_ITEM_LOWLEVEL", new object[] { argButton.BodyItem.unlockValue.ToString() }));
            }
            else if (argButton.BodyItem.unlockTypeId == (int)BodyItem.UnLockType.FAME)
            {
                description = Localization.Format(Localization.Get("LOC_UI_ITEM_LOWFAME"), new object[] { argButton.BodyItem.unlockValue.ToString() });
            }
            EventDelegate closeCallback = new EventDelegate();
            closeCallback.target = this;
            closeCallback.methodName = "OnLockedPopupClosed";
            lockedItemPopup = ConfirmationBox.Create(Localization.Get("LOC_UI_ITEM_LOCKED"), description, Localization.Get("LOC_UI_CLOSE_BTN"), closeCallback);
            lockedItemPopup.transform.position = Vector3.zero;
            NotificationManager.Instance.QueueNotification(lockedItemPopup);
            return;
        }

        // While a notice is open, no other tile can be chosen.
        if (lockedItemPopup != null)
        {
            return;
        }

        //  remove old item colors from cart
        if (currentCustItem != null)
        {
            currentCustItem.SetSelected(false);
            // An ItemId of 0 has no cart entry to undo.
            if (currentCustItem.ItemId != 0)
            {
                BodyItem oldItem = StaticDataManager.Instance.BodyItem[currentCustItem.ItemId];
                // Unowned items were priced into the cart and owned ones added as equip changes,
                // so each is undone the same way it was added. RemoveEquipItem gets false here,
                // where OnRemoveAccessory passes true.
                if (!currentCustItem.PlayerOwns)
                {
                    cartController.RemoveItemCost(oldItem);
                }
                else if (currentCustItem.PlayerOwns)
                {
                    int equippedItemId = WELBEREXUtilities.GetPlayerItem(_currentSubCategory, (int)oldItem.id);
                    if (equippedItemId != 0)
                    {
                        ItemStateUpdateData itemStateUpdateData = new ItemStateUpdateData();
                        itemStateUpdateData.itemCategoryId = _currentSubCategory;
                        itemStateUpdateData.itemRefId = equippedItemId;
                        cartController.RemoveEquipItem(itemStateUpdateData, false);
                    }
                }
            }
        }
        else
        {
            //  grab colorId from cart, to be used when coloring new item
            var cartItem = cartController.GetExistingItemInCart(_currentSubCategory);

            // See if was not in cart, was locked and check player's bodyitems
            bool playerOwns = WELBEREXUtilities.DoesPlayerOwn(cartItem);
            // With no tile selected, whatever GetExistingItemInCart returns for this sub-category
            // is undone instead, so a new pick replaces the pending one.
            if (cartItem != null)
            {
                if (!playerOwns)
                {
                    cartController.RemoveItemCost(cartItem);
                }
                else if (playerOwns)
                {
                    int equippedItemId = WELBEREXUtilities.GetPlayerItem(_currentSubCategory, (int)cartItem.id);
                    if (equippedItemId != 0)
                    {
                        ItemStateUpdateData itemStateUpdateData = new ItemStateUpdateData();
                        itemStateUpdateData.itemCategoryId = _currentSubCategory;
                        itemStateUpdateData.itemRefId = equippedItemId;
                        cartController.RemoveEquipItem(itemStateUpdateData, false);
                    }
                }
            }
        }

        //  select new item
        currentCustItem = argButton;
        currentCustItem.SetSelected(true);

        // Unowned items are priced into the cart. Owned ones are recorded as an equip change keyed
        // by the player's own item id.
        BodyItem itemToAdd = StaticDataManager.Instance.BodyItem[itemId];
        if (itemToAdd != null && !argButton.PlayerOwns)
        {
            cartController.AddItemCost(itemToAdd);
        }
        else if (argButton.PlayerOwns)
        {
            ItemStateUpdateData itemStateUpdateData = new ItemStateUpdateData();
            itemStateUpdateData.itemCategoryId = _currentSubCategory;
            itemStateUpdateData.itemRefId = WELBEREXUtilities.GetPlayerItem(_currentSubCategory, itemId);
            cartController.AddEquipItem(itemStateUpdateData);
        }

        //  send off delegate
        SetNotificationViewed(itemToAdd, argButton.PlayerOwns);
        // Set only for eyes, where the hair colour is applied again after callback runs.
        bool reSelectHairColor = false;
        if (callback != null)
        {
            callback.parameters[0].value = itemId;

            // When swatches are shown and none is highlighted yet, most sub-categories take the
            // first swatch so the item arrives coloured. Eyes send the first swatch as the eye
            // colour through bodyColorCallback, and beards take the hair colour.
            if (colorController.gridColors.transform.childCount > 0)
            {
                if (currentColorSelected == null)
                {
                    if (_currentSubCategory != (int)(SubCategories.beard) && _currentSubCategory != (int)(SubCategories.eyes))
                    {
                        currentColorSelected = colorController.FirstColor;
                        currentColorSelected.SetSelected(true);
                        callback.parameters[1].value = WELBEREXUtilities.ColorToInteger(colorController.FirstColor.Color);
                        if (_currentSubCategory == (int)(SubCategories.hair))
                        {
                            //  For looks
                            WELBEREXGameManager.Instance.Player.SetHairColor((int)currentColorSelected.ColorInt);
                        }
                        else if (_currentSubCategory == (int)(SubCategories.eyeShadow))
                        {
                            //  For looks
                            WELBEREXGameManager.Instance.Player.SetEyeShadowColor((int)currentColorSelected.ColorInt);
                        }
                        else if (_currentSubCategory == (int)(SubCategories.lips))
                        {
                            //  For looks
                            WELBEREXGameManager.Instance.Player.SetLipColor((int)currentColorSelected.ColorInt);
                        }
                    }
                    else if (_currentSubCategory == (int)(SubCategories.eyes))
                    {
                        int skinColorInt = WELBEREXUtilities.ColorToInteger(colorController.FirstColor.Color);
                        bodyColorCallback.parameters[0].value = (int)SubCategories.eyeColor;
                        bodyColorCallback.parameters[1].value = skinColorInt;
                        bodyColorCallback.Execute();
                        currentColorSelected = colorController.FirstColor;
                        currentColorSelected.SetSelected(true);
                        WELBEREXGameManager.Instance.Player.SetEyeColor(skinColorInt);

                        reSelectHairColor = true;
                        // For eyes, the item callback carries the skin colour as its colour value.
                        callback.parameters[1].value = WELBEREXGameManager.Instance.Player.SkinColor;
                    }
                    else
                    {
                        callback.parameters[1].value = WELBEREXGameManager.Instance.Player.HairColor;
                    }
                }
            }
            else
            {
                // Without swatches, the item is sent with colour 0.
                callback.parameters[1].value = 0;
            }
            // The order matters: the caller first removes whatever the new item replaces,
            // _localEquip is then updated, and only then is the new item applied through callback.
            removeItemCallback.parameters[0].value = itemToAdd;
            removeItemCallback.Execute();
            //Check to see if old item needs to be removed
            NeedToRemoveOldItem(itemToAdd);
            callback.Execute();

            if (reSelectHairColor)
                ChangeHairColor(WELBEREXGameManager.Instance.Player.HairColor);

            // Make sure the player sprites are up-to-date for the new item that was just selected
            WELBEREXGameManager.Instance.Player.ResetAnimation();
        }
        // The tutorial advances when the player changes outfit in the closet.
        if (WELBEREXTutorialManager.Instance.HasArrivedInCloset())
            WELBEREXTutorialManager.Instance.ChangeOutFit();
    }

    /// <summary>
    /// Marks a newly seen item as viewed, once. It sets the per-item flag, lowers the category
    /// badge count by one, saves both, refreshes the tab and header badges, and removes one closet
    /// phone notification. Items already viewed, or failing the utility IsCorrectItem check, are
    /// left alone.
    /// </summary>
    private void SetNotificationViewed(BodyItem argBodyItem, bool playerOwns)
    {
        if (argBodyItem != null)
        {
            if (WELBEREXUtilities.IsCorrectItem(argBodyItem, playerOwns) && !notificationData.IsBodyItemViewed((int)argBodyItem.id))
            {
                notificationData.SetBodyItemViewed((int)argBodyItem.id, true);
                notificationData.ChangeCategoryNotificationCount(argBodyItem, -1);

                notificationData.SaveViewedState();
                notificationData.SaveCategoryNotificationCount();

                currentCategory.UpdateNotification();
                currentSubHeader.UpdateNotification();

                PhoneNotificationManager.Instance.RemoveNotification(PhoneNotificationManager.AppType.Closet, 1);
            }
        }
    }

    /// <summary>
    /// Tattoo tiles call OnTattooBodyItemSelected by name with the item and the tile; the declared
    /// parameter types must match that method's signature.
    /// </summary>
    private EventDelegate CreateTattooBtnDel(BodyItem argBodyItem, BtnCustomizationItem argCustBtn)
    {
        EventDelegate deleg = new EventDelegate();
        deleg.target = this;
        deleg.methodName = "OnTattooBodyItemSelected";
        deleg.parameters[0].expectedType = typeof(BodyItem);
        deleg.parameters[0].value = argBodyItem;
        deleg.parameters[1].expectedType = typeof(BtnCustomizationItem);
        deleg.parameters[1].value = argCustBtn;
        return deleg;
    }

    /// <summary>
    /// Regular tiles call ChosenCustomizationItem by name with the item id as an int.
    /// </summary>
    private EventDelegate CreateBtnDel(uint itemId)
    {
        EventDelegate deleg = new EventDelegate();
        deleg.target = this;
        deleg.methodName = "ChosenCustomizationItem";
        deleg.parameters[0].expectedType = typeof(int);
        deleg.parameters[0].value = (int)itemId;
        return deleg;
    }

    #region Category initialization

    public override Guid GetGuid()
    {
        return Guid;
    }

    /// <summary>
    /// Wires the header row of a tab. The id lists depend on gender: female heads get eyeShadow and
    /// male heads beard, female tops add dresses, and female bottoms add skirts. Hair and shoes
    /// have no headers. Tattoos register eight body slots whose clicks call OnTattooSlotSelected by
    /// name.
    /// </summary>
    private void SetupSubCategoryButtons(uint subCategoryId)
    {
        var subCategoryIds = new List<uint>();

        if (subCategoryId == (int)Categories.head)
        {
            subCategoryId = (uint)SubCategories.faceShape;
            headController.Initialize();
            if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
            {
                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.faceShape,
                    (uint)SubCategories.lips,
                    (uint)SubCategories.nose,
                    (uint)SubCategories.eyes,
                    (uint)SubCategories.eyeShadow
                };
            }
            else
            {
                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.faceShape,
                    (uint)SubCategories.lips,
                    (uint)SubCategories.nose,
                    (uint)SubCategories.eyes,
                    (uint)SubCategories.beard
                };
            }
            // Header buttons are paired with ids by index, so the controller needs at least as
            // many HeaderCategories as there are ids.
            InitializeCategoryBtns(subCategoryIds, headController);
        }
        else if (subCategoryId == (int)Categories.hair)
        {
            subCategoryId = (uint)SubCategories.hair;
        }
        else if (subCategoryId == (int)Categories.tops)
        {
            subCategoryId = (uint)SubCategories.shortSleeve;
            topsController.Initialize();
            if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
            {
                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.shortSleeve,
                    (uint)SubCategories.longSleeve,
                    (uint)SubCategories.dresses,
                    (uint)SubCategories.costumes
                };
            }
            else
            {

                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.shortSleeve,
                    (uint)SubCategories.longSleeve,
                    (uint)SubCategories.costumes
                };
            }
            InitializeCategoryBtns(subCategoryIds, topsController);
        }
        else if (subCategoryId == (int)Categories.bottoms)
        {
            bottomsController.Initialize();
            if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
            {
                subCategoryId = (uint)SubCategories.skirts;
                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.skirts,
                    (uint)SubCategories.shorts,
                    (uint)SubCategories.pants
                };
            }
            else
            {
                subCategoryId = (uint)SubCategories.shorts;
                subCategoryIds = new List<uint>
                {
                    (uint)SubCategories.shorts,
                    (uint)SubCategories.pants
                };
            }
            InitializeCategoryBtns(subCategoryIds, bottomsController);
        }
        else if (subCategoryId == (int)Categories.shoes)
        {
            subCategoryId = (uint)SubCategories.foot;
        }
        else if (subCategoryId == (int)Categories.accessories)
        {
            subCategoryId = (uint)SubCategories.eyeAccessory;
            accessoriesController.Initialize();
            subCategoryIds = new List<uint>
            {
                (uint)SubCategories.eyeAccessory,
                (uint)SubCategories.earAccessory,
                (uint)SubCategories.neckAccessory,
                (uint)SubCategories.wristAccessory
            };
            InitializeCategoryBtns(subCategoryIds, accessoriesController);
        }
        else if (subCategoryId == (int)Categories.tattoos) //  list off tattoo buttons
        {
            subCategoryIds = new List<uint>
            {
                (uint)SubCategories.tattooBicepL,
                (uint)SubCategories.tattooBicepR,
                (uint)SubCategories.tattooForearmL,
                (uint)SubCategories.tattooForearmR,
                (uint)SubCategories.tattooThighL,
                (uint)SubCategories.tattooThighR,
                (uint)SubCategories.tattooCalfL,
                (uint)SubCategories.tattooCalfR
            };
			tattooController.Initialize(subCategoryIds, this, "OnTattooSlotSelected");
        }
    }

    /// <summary>
    /// Places or removes the current tattoo on one body slot. A slot that already holds a different
    /// pending tattoo is cleared first. The tattoo to place is the current one or, in none mode,
    /// the slot's equipped one. Unowned tattoos are priced in the cart. Owned ones become equip
    /// changes, which toggle off when the slot already has that tattoo equipped.
    /// </summary>
    private void OnTattooSlotSelected(int argSubCategory)
    {
        BtnTattooSlot tattooBtn = tattooController.GetTattooBtn((uint)argSubCategory);

        if (_selectedTattoos.ContainsKey((uint)argSubCategory))
        {
            // Clicking a slot that already holds the current tattoo does nothing.
            if (_currentTattooSelected != null && _selectedTattoos[(uint)argSubCategory] == _currentTattooSelected)
            {
                return;
            }

            tattooBtn.SetSelected(false);

            // Counts the slots per tattoo so its price is removed only with its last slot. For
            // example, with tattoo A in bicepL and bicepR the count is 2, so clearing bicepL calls
            // RemoveTattooItem with false and the charge stays; clearing bicepR later passes true.
            Dictionary<BodyItem, int> bodyItemCounts = new Dictionary<BodyItem, int>();

            foreach (var bodyItem in _selectedTattoos.Values)
            {
                if (bodyItemCounts.ContainsKey(bodyItem))
                {
                    bodyItemCounts[bodyItem] += 1;
                }
                else
                {
                    bodyItemCounts.Add(bodyItem, 1);
                }
            }

            var oldBodyItem = _selectedTattoos[(uint)argSubCategory];
            bool oldBodyItemCost = true;
            if (bodyItemCounts[oldBodyItem] > 1)
            {
                oldBodyItemCost = false;
            }
            cartController.RemoveTattooItem(oldBodyItem, argSubCategory, oldBodyItemCost);

            _removeTattooCallback.parameters[0].value = argSubCategory;
            _removeTattooCallback.Execute();

            _selectedTattoos.Remove((uint)argSubCategory);
        }

        // With no current tattoo, the slot's own tattoo is used. TryGetValue leaves itemToAdd null
        // when nothing is equipped there or the id is unknown.
        var itemToAdd = _currentTattooSelected;
        if (itemToAdd == null)
        {
            if (_selectedTattoos.ContainsKey((uint)argSubCategory))
            {
                _selectedTattoos.TryGetValue((uint)argSubCategory, out itemToAdd);
            }
            else
            {
                int equippedItemId = WELBEREXUtilities.GetPlayerEquip(argSubCategory);
                StaticDataManager.Instance.BodyItem.TryGetValue(equippedItemId, out itemToAdd);
            }
        }

        bool playerOwns = WELBEREXUtilities.DoesPlayerOwn(itemToAdd);
        if (playerOwns == false)
        {
            // A tattoo already placed in another slot is added without a second charge (third
            // argument false).
            if (currentCustItem.IsNoneItem == false)
            {
                if (!_selectedTattoos.ContainsValue(itemToAdd))
                {
                    cartController.AddTattooItem(itemToAdd, argSubCategory, true);
                }
                else
                {
                    cartController.AddTattooItem(itemToAdd, argSubCategory, false);
                }
            }
            else
            {
                BodyItem oldBodyItem = null;
                _selectedTattoos.TryGetValue((uint)argSubCategory, out oldBodyItem);
                if (oldBodyItem != null)
                {
                    cartController.RemoveTattooItem(oldBodyItem, argSubCategory, true);
                }
                else if (itemToAdd == null)
                {
                    // With nothing to place, any pending equip entry for the slot is removed from
                    // the cart and the method returns.
                    if (cartController.EquippingItems.ContainsKey(argSubCategory))
                    {
                        BodyItem removeItemBodyItem = null;
                        StaticDataManager.Instance.BodyItem.TryGetValue(cartController.EquippingItems[argSubCategory].itemRefId, out removeItemBodyItem);

                        cartController.RemoveTattooItem(removeItemBodyItem, argSubCategory, false);
                    }
                    return;
                }
                else
                {
                    int equippedTattoo = WELBEREXUtilities.GetPlayerEquip(argSubCategory);
                    ItemStateUpdateData updateReq = new ItemStateUpdateData();
                    updateReq.itemCategoryId = argSubCategory;
                    updateReq.itemRefId = (int)itemToAdd.id;
                    if (equippedTattoo != 0)
                    {
                        updateReq.state = ItemStateUpdateData.State.E;
                        tattooBtn.SetSelected(false);
                    }
                    else
                    {
                        updateReq.state = ItemStateUpdateData.State.W;
                        tattooBtn.SetSelected(true);
                    }
                }
            }
        }
        else
        {
            // Owned tattoos become equip changes. If the slot already has this tattoo equipped,
            // state E is used, the slot is unhighlighted and _removeTattooCallback fires.
            // Otherwise state W is used, the slot is highlighted and recorded in _selectedTattoos,
            // and _equipTattooCallback fires with the slot.
            int equippedTattoo = WELBEREXUtilities.GetPlayerEquip(argSubCategory);
            ItemStateUpdateData updateReq = new ItemStateUpdateData();
            updateReq.itemCategoryId = argSubCategory;
            updateReq.itemRefId = (int)itemToAdd.id;

            if (equippedTattoo != 0 && itemToAdd.id == (uint)equippedTattoo)
            {
                updateReq.state = ItemStateUpdateData.State.E;
                tattooBtn.SetSelected(false);
            }
            else
            {
                updateReq.state = ItemStateUpdateData.State.W;
                tattooBtn.SetSelected(true);
            }

            if (updateReq.state == ItemStateUpdateData.State.E)
            {
                _removeTattooCallback.parameters[0].value = argSubCategory;
                _removeTattooCallback.Execute();
            }
            else
            {
                _selectedTattoos.Add((uint)argSubCategory, itemToAdd);

                _equipTattooCallback.parameters[1].value = argSubCategory;
                _equipTattooCallback.Execute();
            }

            cartController.AddEquipItem(updateReq);
            return;
        }

        // The unowned path ends by highlighting the slot, recording it, and asking the caller to
        // show the tattoo there. The item id comes from parameters[0], which
        // OnTattooBodyItemSelected set.
        tattooBtn.SetSelected(true);

        // The key is free here because any existing entry for the slot was removed above;
        // Dictionary.Add throws on a duplicate key.
        _selectedTattoos.Add((uint)argSubCategory, itemToAdd);

        //  Callback to set new tattoo on player
        _equipTattooCallback.parameters[1].value = (int)argSubCategory;
        _equipTattooCallback.Execute();
    }

    /// <summary>
    /// Binds header i to OnSubCategorySelect(id, header) by name and stamps its CategoryId, which
    /// Open uses to find the costumes header.
    /// </summary>
    private void InitializeCategoryBtns(List<uint> argCategoryIds, CustomizationCategoryController argController)
    {
        for (int i = 0; i < argCategoryIds.Count; i++)
        {
            EventDelegate categoryCB = new EventDelegate();
            categoryCB.target = this;
            categoryCB.methodName = "OnSubCategorySelect";
            categoryCB.parameters[0] = new EventDelegate.Parameter((int)argCategoryIds[i]);
            categoryCB.parameters[0].expectedType = typeof(int);
            categoryCB.parameters[1] = new EventDelegate.Parameter(argController.HeaderCategories[i]);
            categoryCB.parameters[1].expectedType = typeof(CustomizationHeaderButton);
            argController.HeaderCategories[i].CategoryId = (int)argCategoryIds[i];
            EventDelegate.Add(argController.HeaderCategories[i].btnSelect.onClick, categoryCB);
        }
    }

    #endregion
    /// <summary>
    /// Called by tabs that have no none tile, so a tile left in another grid does not linger.
    /// </summary>
    private void DestroyNonButton()
    {
        if (_currentNoneButton != null)
        {
            Destroy(_currentNoneButton.gameObject);
            _currentNoneButton = null;
        }
    }

    private void ChangeHairColor(int argColor)
    {
        WELBEREXGameManager.Instance.Player.SetHairColor(argColor);
    }

    #region Equipped item selection

    //  bring up already equipped and any item in cart
    private BodyItem ItemInCartInCategory(int argSubCatId)
    {
        foreach (BodyItem item in cartController.CartContents.Values)
        {
            if (item.itemCategoryId == argSubCatId)
                return item;
        }
        return null;
    }

    /// <summary>
    /// Finds what the cart says should be highlighted for the current sub-category. It first looks
    /// for a cart item in exactly that category, then for an equip entry keyed either by the
    /// sub-category itself (body-equip categories) or by its parent category. Returns null when
    /// neither exists or the item id is unknown.
    /// </summary>
    private BodyItem ItemInCartInCategory()
    {
        foreach (BodyItem item in cartController.CartContents.Values)
        {
            ItemCategory itemCategory = null;
            StaticDataManager.Instance.ItemCategory.TryGetValue((int)_currentSubCategory, out itemCategory);
            if (item.itemCategoryId == _currentSubCategory)
                return item;
            //  consider a scenario where less specific to more specific item is removed or no longer equipped
            //  ie. body long sleeve (not in cart) > top shirt (in cart) - remove shirt or body item while both
            //      (still in cart) equipped. They still need to be shown when you got back to the category

        }

        foreach (var equipItem in cartController.EquippingItems)
        {
            ItemCategory itemCategory = null;
            StaticDataManager.Instance.ItemCategory.TryGetValue((int)_currentSubCategory, out itemCategory);
            if (itemCategory != null)
            {
                if (itemCategory.bodyEquipCategory)
                {
                    if (equipItem.Key == _currentSubCategory)
                    {
                        BodyItem newItemInCart = null;
                        StaticDataManager.Instance.BodyItem.TryGetValue(equipItem.Value.itemRefId, out newItemInCart);
                        return newItemInCart;
                    }
                }
                else
                {
                    // For example, if the current category is not a body-equip category and its
                    // parentId is P, an equip entry stored under P is returned.
                    if (equipItem.Key == itemCategory.parentId)
                    {
                        BodyItem newItemInCart = null;
                        StaticDataManager.Instance.BodyItem.TryGetValue(equipItem.Value.itemRefId, out newItemInCart);
                        return newItemInCart;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Reads the player's colour for sub-categories that have one, with face shape using the skin
    /// colour, and highlights the matching swatch. Other sub-categories return 0, which highlights
    /// nothing. The return value also serves as callback.parameters[1].
    /// </summary>
    private int SelectEquippedColor(int argSubCatId)
    {
        int curEqippedColor = 0;

        switch (argSubCatId)
        {
            case ((int)SubCategories.faceShape):
                curEqippedColor = WELBEREXGameManager.Instance.Player.SkinColor;
                break;
            case ((int)SubCategories.lips):
                curEqippedColor = WELBEREXGameManager.Instance.Player.LipColor;
                break;
            case ((int)SubCategories.eyes):
                curEqippedColor = WELBEREXGameManager.Instance.Player.EyeColor;
                break;
            case ((int)SubCategories.eyeShadow):
                curEqippedColor = WELBEREXGameManager.Instance.Player.EyeShadowColor;
                break;
            case ((int)SubCategories.hair):
                curEqippedColor = WELBEREXGameManager.Instance.Player.HairColor;
                break;
        }

        if (curEqippedColor != 0)
        {
            BtnColorSwatch colorSwatch = colorController.GetColorSwatch(curEqippedColor);
            if (colorSwatch != null)
            {
                currentColorSelected = colorSwatch;
                colorSwatch.SetSelected(true);
            }
        }

        return curEqippedColor;
    }

    /// <summary>
    /// Tells the cart whether the skin, lip, eye or eye shadow colour differs from the snapshot
    /// taken in Init.
    /// </summary>
    public bool DoUpdateColors()
    {
        if (_startingSkinColor != WELBEREXGameManager.Instance.Player.SkinColor || _startingLipColor != WELBEREXGameManager.Instance.Player.LipColor ||
            _startingEyeColor != WELBEREXGameManager.Instance.Player.EyeColor || _startingEyeShadowColor != WELBEREXGameManager.Instance.Player.EyeShadowColor)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Highlights a slot when the player's equipped body items have an entry under that slot id.
    /// </summary>
    public void SelectEquippedTattooSlots(int argSubCatId)
    {
        if (WELBEREXGameManager.Instance.Player.EquippedBodyItems.ContainsKey(argSubCatId))
        {
            tattooController.GetTattooBtn((uint)argSubCatId).SetSelected(true);
        }
    }

    #endregion

    /// <summary>
    /// Records the newly chosen item in _localEquip, overwriting earlier picks: under its own
    /// category for body-equip categories, otherwise under the parent category. Before that it
    /// looks up and returns the item previously stored under the item's category or, failing that,
    /// its parent. For example, a non-body-equip item whose category has parentId P is stored at
    /// key P, replacing the earlier item there.
    /// </summary>
    private BodyItem NeedToRemoveOldItem(BodyItem argNewItem)
    {
        BodyItem itemToReturn = null;
        ItemCategory itemCat = StaticDataManager.Instance.ItemCategory[(int)argNewItem.itemCategoryId];
        if (_localEquip.ContainsKey((int)argNewItem.itemCategoryId))
        {
            StaticDataManager.Instance.BodyItem.TryGetValue(_localEquip[(int)argNewItem.itemCategoryId], out itemToReturn);
        }
        else if (_localEquip.ContainsKey((int)itemCat.parentId))
        {
            StaticDataManager.Instance.BodyItem.TryGetValue(_localEquip[(int)itemCat.parentId], out itemToReturn);
        }

        if (itemCat.bodyEquipCategory)
        {
            if (_localEquip.ContainsKey((int)itemCat.id))
            {
                _localEquip[(int)itemCat.id] = (int)argNewItem.id;
            }
            else
            {
                _localEquip.Add((int)itemCat.id, (int)argNewItem.id);
            }
        }
        else
        {
            if (_localEquip.ContainsKey((int)itemCat.parentId))
            {
                _localEquip[(int)itemCat.parentId] = (int)argNewItem.id;
            }
            else
            {
                _localEquip.Add((int)itemCat.parentId, (int)argNewItem.id);
            }
        }
        return itemToReturn;        
    }

    /// <summary>
    /// Closes the locked-item notice and locks the scene camera again.
    /// </summary>
    private void OnLockedPopupClosed()
    {
        NotificationManager.Instance.CloseNotification(lockedItemPopup);
        //Reset camera back to it's original state
        WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(true);
    }
}
