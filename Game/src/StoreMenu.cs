/*
 * Shows a store menu that lists purchasable order packages by category, fades the header and
 * background colours for each category, and buys packages either with in-game hard currency or
 * through IAPManager, then confirms the purchase with the server through a REST request. Static
 * setup comes first: PreInitializeIAPManager starts IAPManager and InitDone records whether
 * billing is supported. InitializeIAPManager registers the remaining callbacks, and
 * RequestProducts then starts a chain that sets and clears pendingProductRequest and then
 * pendingPurchases. The BuildCategories and BuildItemList coroutines wait on those static flags
 * before they read SKU data. The static isAttemptingPurchase flag, together with CanCloseHack,
 * blocks new purchases and makes Close refuse until a REST reply or a null purchase result clears
 * it.
 */
using UnityEngine;
using IAP;
using System;
using System.Collections;
using System.Collections.Generic;

public class StoreMenu : Menu
{
	/// <summary>
	/// A new value is made each run. MenuManager.GetMenu uses it to find the registered instance,
	/// which lets Create return an existing menu instead of building a second one.
	/// </summary>
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath =  "Prefabs/UI/Menus/StoreMenu";
	private static readonly string freebiesPath = "Prefabs/UI/Windows/FreebiesPane";
	private const string GOOGLE_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	

	/// <summary>
	/// Set only by InitDone. BuildItemList and RequestProducts read it before they ask IAPManager
	/// for SKU data.
	/// </summary>
	private static bool isIapBillingSupported = false;
	public static bool IsIapBillingSupported { get { return isIapBillingSupported; } }

	/// <summary>
	/// Static so that the static billing and REST callbacks can clear it without a menu instance.
	/// It is set when a purchase starts and cleared by RestPurchaseResponseSuccess,
	/// RestPurchaseResponseFailure, or a null result in PurchaseProductDone.
	/// </summary>
	private static bool isAttemptingPurchase = false;
	/// <summary>
	/// True from the RequestProducts call until RequestProductsDone. Both the category and
	/// item-list coroutines spin on it.
	/// </summary>
	private static bool pendingProductRequest = false;
	/// <summary>
	/// True from RequestProductsDone until PendingPurchasesDone. Only BuildItemList waits on it.
	/// </summary>
	private static bool pendingPurchases = false;

	/// <summary>
	/// Each frame moves every background sprite a fraction of the way toward
	/// targetBackgroundColors. At speed 0.5 and 60 fps the factor is about 0.0083, so the fade
	/// eases out and slows as it nears the target. The new keyword hides the base class Update.
	/// </summary>
	private new void Update()
	{
		if (backgroundMainColorImg.color != targetBackgroundColors.mainBackgroundColor)
			backgroundMainColorImg.color = Color.Lerp(backgroundMainColorImg.color, targetBackgroundColors.mainBackgroundColor, bgColorTransitionSpeed * Time.deltaTime);
		if (backgroundGradation1Img.color != targetBackgroundColors.firstGradationColor)
			backgroundGradation1Img.color = Color.Lerp(backgroundGradation1Img.color, targetBackgroundColors.firstGradationColor, bgColorTransitionSpeed * Time.deltaTime);
		if (backgroundGradation2Img.color != targetBackgroundColors.secondGradationColor)
			backgroundGradation2Img.color = Color.Lerp(backgroundGradation2Img.color, targetBackgroundColors.secondGradationColor, bgColorTransitionSpeed * Time.deltaTime);
	}

	/// <summary>
	/// The three colours used for one category: the main fill and two gradation layers.
	/// </summary>
	private struct BackgroundColors
	{
		public Color32 mainBackgroundColor;
		public Color32 firstGradationColor;
		public Color32 secondGradationColor;
		public BackgroundColors(Color32 mBC, Color32 fGC, Color32 sGC)
		{
			mainBackgroundColor = mBC;
			firstGradationColor = fGC;
			secondGradationColor = sGC;
		}
	}

	/// <summary>
	/// Rebuilt only when Create instantiates the prefab. SetUpBackgroundColor and
	/// ForceBackgroundColor index it directly, so it must be filled before any category is
	/// selected.
	/// </summary>
	private static Dictionary<AppProtos.OrderPackageContent.Type, BackgroundColors> backgroundColorDict;
	/// <summary>
	/// The destination for Update's fades. SetUpBackgroundColor sets it.
	/// </summary>
	private BackgroundColors targetBackgroundColors;

	[HideInInspector]
	public AppProtos.OrderPackageContent.Type defaultCategory = AppProtos.OrderPackageContent.Type.HardCurrency;

	[SerializeField] private BtnStoreCategory categoryBtnPrefab;
	[SerializeField] private BtnStoreItem storeItemBtnPrefab;
	[SerializeField] private UIPanel itemGridPanel;
	[SerializeField] private UIGrid itemGrid;
	[SerializeField] private UIGrid categoryGrid;
	[SerializeField] private UILabel titleLabel;
	[SerializeField] private UIScrollView scrollView;
	[SerializeField] private UIWidget gemClusterIcon;
	[SerializeField] private UIWidget freebiesBagIcon;
	[SerializeField] private UIWidget energyClusterIcon;
	[SerializeField] private UIWidget coinClusterIcon;
	[SerializeField] private Animation headerAnimation;
	[SerializeField] private UISprite backgroundMainColorImg;
	[SerializeField] private UISprite backgroundGradation1Img;
	[SerializeField] private UISprite backgroundGradation2Img;
	[SerializeField] private UIScrollBar scrollBar;

	/// <summary>
	/// Filled in Init. StoreHeaderChangeI shows only the entry that matches the selected category.
	/// </summary>
	private List<UIWidget> clusterList;
	
	private List<BtnStoreCategory> categoryList = new List<BtnStoreCategory>();
	protected BtnStoreCategory curCategorySelected;
	private List<BtnStoreItem> itemList = new List<BtnStoreItem>();
	/// <summary>
	/// Cleared on every category change. The back button logs a cancel event only while this is
	/// set.
	/// </summary>
	public BtnStoreItem curItemToPurchaseSelected;
	/// <summary>
	/// Created on first use by SetUpFreebiesTab. HandleStoreClose destroys it and resets it to
	/// null.
	/// </summary>
	private FreebiesPane freebiesGO;
	
	/// <summary>
	/// Non-null while the not-enough-currency popup is showing. While set, back, category changes
	/// and purchases are all ignored.
	/// </summary>
	private ConfirmationBox _insufficientCurrencyPopup;
	private float panelXOffset;
	/// <summary>
	/// Saved in Open and restored in Close so that the HUD returns to its previous layer.
	/// </summary>
	private int prevHudDepth;
	/// <summary>
	/// False until the first header change, which skips the fade-out animation.
	/// </summary>
	private bool firstOpen;

	public float bgColorTransitionSpeed = 0.5f;

	public static StoreMenu Create(AppProtos.OrderPackageContent.Type startCategory)
	{
		StoreMenu storeMenu = Create();
		storeMenu.defaultCategory = startCategory;
		return storeMenu;
	}

	public static StoreMenu Create()
	{
		// If a store menu is already registered it is returned unchanged, and the colour
		// dictionary is not rebuilt.
		StoreMenu storeMenu = (StoreMenu)MenuManager.Instance.GetMenu(Guid);
		if (storeMenu)
		{
			return storeMenu;
		}

		//Create the nested object
		GameObject storeMenuPrefab = (GameObject)Resources.Load(prefabPath,typeof(GameObject));
		if(!storeMenuPrefab)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}
		GameObject storeMenuObject = (GameObject)UnityEngine.Object.Instantiate(storeMenuPrefab);
		// The component may sit on a child of the instantiated root, so it is searched for in
		// children.
		storeMenu = (StoreMenu)storeMenuObject.GetComponentInChildren<StoreMenu>();

		// The menu is parented under the menu root, then its local transform is reset so it sits
		// at the root's origin whatever the prefab had saved.
		storeMenuObject.transform.parent = UiManager.Instance.MenuRoot;
		storeMenuObject.transform.localPosition = Vector3.zero;
		storeMenuObject.transform.localScale = Vector3.one;

		backgroundColorDict = new Dictionary<AppProtos.OrderPackageContent.Type, BackgroundColors>();

		backgroundColorDict[AppProtos.OrderPackageContent.Type.HardCurrency] = new BackgroundColors(new Color32(14, 7, 108, 255), new Color32(218, 115, 205, 255), new Color32(247, 215, 165, 255));
		backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency] = new BackgroundColors(new Color32(255, 75, 75, 255), new Color32(239, 180, 104, 255), new Color32(200, 130, 247, 255));
		backgroundColorDict[AppProtos.OrderPackageContent.Type.Energy] = new BackgroundColors(new Color32(1, 69, 113, 255), new Color32(110, 237, 138, 255), new Color32(187, 247, 147, 255));
		backgroundColorDict[AppProtos.OrderPackageContent.Type.Freebies] = new BackgroundColors(new Color32(67, 0, 22, 255), new Color32(253, 155, 189, 255), new Color32(106, 242, 244, 255));

		// Init registers the menu with MenuManager, so the next Create finds it through GetMenu.
		storeMenu.Init();
		
		return storeMenu;
	}
	
	/// <summary>
	/// Runs its body only once, guarded by IsInitialized. It wires the back button and
	/// close-complete handlers, hides the object until Open, and fits the item panel's clip region
	/// to the screen width.
	/// </summary>
	public void Init()
	{
		if (!IsInitialized)
		{
			MenuManager.Instance.RegisterMenu(this);
			
			EventDelegate.Add(backBtn.onClick, new EventDelegate(() =>
			{
				// Back presses are ignored while the insufficient-currency popup is open.
				if (_insufficientCurrencyPopup != null)
					return;

				if (curItemToPurchaseSelected != null)
				{
                    // The cost is scaled to an integer of hundredths; for example, a usdCost of
                    // 2.5 logs as 250.
                    WELBEREXGameManager.Instance.LogIAPEvent("IAP_CANCEL_CLICKED", curItemToPurchaseSelected.pkgItem.locIdName, (int)(curItemToPurchaseSelected.pkgItem.usdCost * 100f), false);
				}

				MenuManager.Instance.CloseMenu(this);
			}));
			
			EventDelegate.Add(onCloseComplete, new EventDelegate(() =>
			{ 
				// The menu is destroyed once its close animation completes, so a later Create
				// builds a fresh one.
				Destroy();
			}));
			
			gameObject.SetActive(false);

			// Clip width is the UI-space width of the screen: activeHeight scaled by the aspect
			// ratio. For example, activeHeight 768 on a 1920x1080 screen gives 768*1920/1080,
			// about 1365.3. The clip height w is kept unchanged.
			float screenRatio = (float)UiManager.Instance.UiRoot2d.activeHeight * (float)Screen.width / (float)Screen.height;
			Vector4 tempClipRegion = new Vector4(0.0f, 0.0f, screenRatio, itemGridPanel.baseClipRegion.w);
			// The vertical clip offset is read before baseClipRegion is replaced so that it can be
			// reapplied; the horizontal offset is reset to 0.
			float tempY = itemGridPanel.clipOffset.y;
			itemGridPanel.baseClipRegion = tempClipRegion;
			itemGridPanel.transform.localPosition = Vector3.zero;
			itemGridPanel.clipOffset = new Vector2(0.0f, tempY);
			panelXOffset = itemGridPanel.clipOffset.x;

			// add items to cluster list to be managed
			clusterList = new List<UIWidget>();
			clusterList.Add(gemClusterIcon);
			clusterList.Add(freebiesBagIcon);
			clusterList.Add(energyClusterIcon);
			clusterList.Add(coinClusterIcon);

			IsInitialized = true;
		}
	}

	/// <summary>
	/// Uses the same guard as AttemptOrderPkgPurchase: no purchase can start while the popup is
	/// showing or another purchase is in flight.
	/// </summary>
	public bool CanStartPurchase()
	{
		if (_insufficientCurrencyPopup != null || isAttemptingPurchase)
			return false;

		return true;
	}

	/// <summary>
	/// Raises the HUD panel above the menu so the currency indicators draw on top of the store. It
	/// disables the other HUD pieces, keeps only Energy from the progress pieces, then activates
	/// the menu and builds the categories.
	/// </summary>
	public override bool Open()
	{
		base.Open();

		 // moves the gem and health indicators back
        UIPanel hudPanel = UiManager.Instance.HudRoot.GetComponent<UIPanel>();
		// Saved so that Close can put the HUD back at its old depth.
		prevHudDepth = hudPanel.depth;
        hudPanel.depth = this.GetComponent<UIPanel>().depth+1;

        // disables all the pieces of the main hud for now
        HudManager.Instance.TopChartsHud.Disable();
        HudManager.Instance.InspirationHud.Disable();
        HudManager.Instance.PhoneHud.Disable();
        HudManager.Instance.PrivomexVisionHud.Disable();
        HudManager.Instance.QuestHud.Disable();
        HudManager.Instance.ProjectHud.Disable();

        ProgressHud progressHud = HudManager.Instance.ProgressHud;
        progressHud.DisableHudPieces(ProgressHud.e_ProgressHuds.Experience, ProgressHud.e_ProgressHuds.Settings, ProgressHud.e_ProgressHuds.Help, ProgressHud.e_ProgressHuds.Chat);
        progressHud.EnableHudPieces(ProgressHud.e_ProgressHuds.Energy);

		// The object must be active before StartCoroutine, because Unity cannot start a coroutine
		// on an inactive GameObject.
		gameObject.SetActive(true);

        StartCoroutine(BuildCategories());

		// This runs before the coroutine builds anything, since the coroutine first waits for end
		// of frame. BuildItemList resets the position again after filling the grid.
		scrollView.ResetPosition();
		
		return true;
	}

	/// <summary>
	/// Always destroys the freebies pane first. If a purchase is in flight, it returns false and
	/// leaves the menu open with the HUD still altered; otherwise it closes the menu and restores
	/// the HUD.
	/// </summary>
	public override bool Close()
	{
		HandleStoreClose();

		if (!isAttemptingPurchase)
		{
			base.Close();
			gameObject.SetActive(false);

			// restores the pieces of the main hud
			ProgressHud progressHud = HudManager.Instance.ProgressHud;
			progressHud.EnableHudPieces(ProgressHud.e_ProgressHuds.Experience, ProgressHud.e_ProgressHuds.Settings, ProgressHud.e_ProgressHuds.Help, ProgressHud.e_ProgressHuds.Chat);

			HudManager.Instance.InspirationHud.Enable();
			// HUD pieces that the tutorial still locks stay hidden.
			if (!WELBEREXTutorialManager.Instance.IsUiItemLocked(WELBEREXTutorialManager.eTutorialUiType.UI_PrivomexVision))
			{
				HudManager.Instance.PrivomexVisionHud.Enable();
			}
			if (!WELBEREXTutorialManager.Instance.IsUiItemLocked(WELBEREXTutorialManager.eTutorialUiType.UI_Phone))
			{
				HudManager.Instance.PhoneHud.Enable();
			}
			if (!WELBEREXTutorialManager.Instance.IsAppLocked(BtnOpenMenu.eMenuType.Leaderboards))
			{
				HudManager.Instance.TopChartsHud.Enable();
			}
			HudManager.Instance.QuestHud.Enable();
			HudManager.Instance.ProjectHud.Enable();

			// Once the HUD is restored, an interstitial ad and the next queued notification are
			// shown.
			WELBEREXInterstitialAdManager.Instance.DisplayAd();
			NotificationManager.Instance.ShowNextNotification();

			UIPanel hudPanel = UiManager.Instance.HudRoot.GetComponent<UIPanel>();
			hudPanel.depth = prevHudDepth;

			// The Energy piece, enabled in Open, is hidden again while a CustomizationMenu is
			// registered.
			if (MenuManager.Instance.GetMenu(CustomizationMenu.Guid))
			{
				HudManager.Instance.ProgressHud.DisableHudPieces(ProgressHud.e_ProgressHuds.Energy);
			}

			return true;
		}

		return false;
	}

	public override bool Pause()
	{
		return base.Pause();
	}

	public override bool UnPause()
	{
		return base.UnPause();
	}

	public override Guid GetGuid()
	{
		return Guid;
	}
	
	/// <summary>
	/// Waits at least one frame, and then until any product request finishes, before building
	/// buttons. Buttons are built in a fixed order: HardCurrency, SoftCurrency, Energy. No Freebies
	/// button is built here.
	/// </summary>
	private IEnumerator BuildCategories()
	{
		yield return new WaitForEndOfFrame();
		
		while (pendingProductRequest)
		{
			yield return new WaitForEndOfFrame();
		}

		categoryList = new List<BtnStoreCategory>();

		int numEnumTypes = Enum.GetNames(typeof(AppProtos.OrderPackageContent.Type)).Length;

		int[] categoryOrder = new int[]{(int)AppProtos.OrderPackageContent.Type.HardCurrency, (int)AppProtos.OrderPackageContent.Type.SoftCurrency, (int)AppProtos.OrderPackageContent.Type.Energy};

		List<int> categoryOrderList = new List<int>(categoryOrder);

		BtnStoreCategory defaultBtn = null;

		for (int i = 0; i < categoryOrderList.Count; ++i)
		{
			// grab all store pkg items from array of items broken down by type
			BtnStoreCategory catBtn = CreateCategoryBtn((AppProtos.OrderPackageContent.Type)categoryOrderList[i]);
			categoryGrid.AddChild(catBtn.transform);
			catBtn.transform.localPosition = Vector3.zero + new Vector3(0, 140, 0);
			catBtn.transform.localScale = Vector3.one;
			categoryList.Add(catBtn);

			// Remembers the button matching defaultCategory so that it can be selected once all
			// buttons exist.
			if (catBtn.CategoryType == defaultCategory)
			{
				defaultBtn = catBtn;
			}
		}

		categoryGrid.Reposition();

		// select a default button
		if (defaultBtn != null)
		{
			CategorySelected(defaultBtn);
		}
		else
		{
			// Fallback used when defaultCategory has no button, for example Freebies.
			CategorySelected(categoryList[0]);
		}

		// Snaps the colours instantly on first build. Later category changes fade through Update
		// instead.
		ForceBackgroundColor();
	}

	/// <summary>
	/// Reuses existing item buttons for matching packages in order, creates buttons for any extra
	/// packages, and destroys buttons left over. k walks the packages and j walks the buttons; a
	/// non-matching package advances only k. With 3 buttons and 5 matching packages, the loop ends
	/// at j=3, k=3, and packages 3 and 4 get new buttons. With 5 buttons and 2 packages, it ends at
	/// j=2, k=2, and buttons 2 to 4 are destroyed.
	/// </summary>
	private IEnumerator BuildItemList(AppProtos.OrderPackageContent.Type categoryType)
	{
		yield return new WaitForEndOfFrame();

		while (pendingProductRequest || pendingPurchases)
		{
			yield return new WaitForEndOfFrame();
		}

		// If the player has no store packages, or none of this type, nothing is changed and the
		// existing buttons stay.
		if (WELBEREXGameManager.Instance.Player.StorePkgs != null && WELBEREXGameManager.Instance.Player.StorePkgs.Count > 0)
		{
			// grab all store pkg items from array of items broken down by type
			List<AppProtos.OrderPackage> currentList = null;
			WELBEREXGameManager.Instance.Player.StorePkgs.TryGetValue(categoryType, out currentList);

			if (null != currentList)
			{
				//Reassign
				int j = 0;
				int k = 0;
				while (j < itemList.Count && k < currentList.Count)
				{
					if (IsCorrectItem(currentList[k], categoryType))
					{
						if(!string.IsNullOrEmpty(currentList[j].appStoreId))
						{
							try
							{
								// When billing is supported, the SKU is looked up and passed
								// along. Otherwise, or if the lookup throws, the button is
								// assigned a null SKU.
								if(isIapBillingSupported)
								{
									SkuInfo sku = IAPManager.Instance.GetSku(currentList[j].appStoreId);
									itemList[j].AssignItem(currentList[k], sku);
								}
								else
								{
									itemList[j].AssignItem(currentList[k], null);
								}
							}
							catch(Exception e)
							{
								itemList[j].AssignItem(currentList[k], null);
							}
						}
						else
						{
							itemList[j].AssignItem(currentList[k]);
						}
						itemGrid.AddChild(itemList[j].transform.parent);
						itemList[j].transform.localPosition = Vector3.zero + new Vector3(0, 140, 0);
						++j;
					}
					
					++k;
				}

				// Extra packages get new buttons only outside the Freebies category.
				if (k < currentList.Count && curCategorySelected.CategoryType != AppProtos.OrderPackageContent.Type.Freebies)
				{
					//New Items were added. Create them and add them.
					while (k < currentList.Count)
					{
						if (IsCorrectItem(currentList[k], categoryType))
						{
							GameObject itemBtn = null;
							if(!string.IsNullOrEmpty(currentList[k].appStoreId))
							{
								try
								{
									if(isIapBillingSupported)
									{
										SkuInfo sku = IAPManager.Instance.GetSku(currentList[k].appStoreId);
										itemBtn = CreateItemBtn(currentList[k], sku);
									}
									else
									{
										itemBtn = CreateItemBtn(currentList[k], null);
									}
								}
								catch(Exception e)
								{
									itemBtn = CreateItemBtn(currentList[k], null);
								}
							}
							else
							{
								itemBtn = CreateItemBtn(currentList[k]);
							}
							itemGrid.AddChild(itemBtn.transform);
							itemBtn.transform.localPosition = Vector3.zero;
							itemBtn.transform.localScale = Vector3.one;
						}
						
						++k;
					}
				}
				else
				{
					//Old items were added and needs to be removed.
					List<BtnStoreItem> leftOvers = new List<BtnStoreItem>();
					while (j < itemList.Count)
					{
						leftOvers.Add(itemList[j]);
						
						++j;
					}
					
					// The leftovers are collected first so that itemList is not shrunk while it is
					// being indexed.
					for (int i = 0; i < leftOvers.Count; ++i)
					{
						itemList.Remove(leftOvers[i]);
						Destroy(leftOvers[i].gameObject);
					}
				}

				// Lays out the grid again after buttons have been added or removed.
				itemGrid.Reposition();
				scrollView.ResetPosition();
			}
		}
	}

	private BtnStoreCategory CreateCategoryBtn(AppProtos.OrderPackageContent.Type type)
	{
		BtnStoreCategory btn = UnityEngine.Object.Instantiate(categoryBtnPrefab) as BtnStoreCategory;

		// The button's click delegate calls CategorySelected with the button itself.
		btn.AssignCategory(type, CreateBtnDel(btn));

		return btn;
	}
	
	/// <summary>
	/// Both overloads append the new button to itemList, so later BuildItemList passes can reuse
	/// it. The SKU may be null.
	/// </summary>
	private GameObject CreateItemBtn(AppProtos.OrderPackage item, SkuInfo sku)
	{
		BtnStoreItem btn = UnityEngine.Object.Instantiate(storeItemBtnPrefab) as BtnStoreItem;
		
		btn.AssignItem(item, sku);
		
		itemList.Add(btn);

		return btn.gameObject;
	}

	private GameObject CreateItemBtn(AppProtos.OrderPackage item)
	{
		BtnStoreItem btn = UnityEngine.Object.Instantiate(storeItemBtnPrefab) as BtnStoreItem;
		
		btn.AssignItem(item);
		
		itemList.Add(btn);
		
		return btn.gameObject;
	}

	/// <summary>
	/// Called by name through the category buttons' delegates and directly by BuildCategories. It
	/// does nothing while the popup is open or when the current category is picked again. Otherwise
	/// it starts the header animation, rebuilds the items or shows the freebies pane, and sets the
	/// fade target.
	/// </summary>
	protected void CategorySelected(BtnStoreCategory catBtn)
	{
		if (_insufficientCurrencyPopup != null)
			return;

		if (curCategorySelected != catBtn)
		{
			if (curCategorySelected != null)
				curCategorySelected.SetSelected(false);

			curCategorySelected = catBtn;
			curCategorySelected.SetSelected(true);
			StartCoroutine(StoreHeaderChangeI(catBtn));
			curItemToPurchaseSelected = null;

			if (scrollBar != null)
			{
				scrollBar.gameObject.SetActive(true);
				scrollView.ResetPosition();
			}
			
			// For any category other than Freebies, the freebies pane is closed before the item
			// list is rebuilt.
			if (curCategorySelected.CategoryType != AppProtos.OrderPackageContent.Type.Freebies)
			{
				HideFreebies();

				StartCoroutine(BuildItemList(catBtn.CategoryType));
			}
			else
			{
				SetUpFreebiesTab();
			}

			scrollView.ResetPosition();

			SetUpBackgroundColor();
		}
	}

	/// <summary>
	/// Skipped entirely when there is no headerAnimation. The first call swaps the header at once;
	/// later calls play FadeSlideOut, wait its length, swap the title and icon, then play
	/// FadeSlideIn.
	/// </summary>
	private IEnumerator StoreHeaderChangeI(BtnStoreCategory catBtn)
	{
		if (headerAnimation != null)
		{
			if (firstOpen)
			{
				headerAnimation.Play("FadeSlideOut");
				yield return new WaitForSeconds(headerAnimation["FadeSlideOut"].length);
			}
			else
			{
				firstOpen = true;
			}

			string headerName = string.Empty;
			// For a type not handled in the switch, headerName stays empty and activeCluster stays
			// null, so every cluster icon is hidden.
			UIWidget activeCluster = null;

			switch (catBtn.CategoryType)
			{
				case AppProtos.OrderPackageContent.Type.Energy:
					headerName = "LOC_UI_STORE_ENERGY";
					activeCluster = energyClusterIcon;
					break;

				case AppProtos.OrderPackageContent.Type.HardCurrency:
					headerName = "LOC_UI_STORE_GEMS";
					activeCluster = gemClusterIcon;
					break;

				case AppProtos.OrderPackageContent.Type.SoftCurrency:
					headerName = "LOC_UI_STORE_COINS";
					activeCluster = coinClusterIcon;
					break;

				case AppProtos.OrderPackageContent.Type.Freebies:
					headerName = "LOC_UI_OFFERS";
					activeCluster = freebiesBagIcon;
					break;
			}

			// The title is the localized store word and the localized category name joined by a
			// space.
			titleLabel.text = Localization.Get("LOC_UI_STORE") + " " + Localization.Get(headerName);

			// set appropriate cluster icon for the purchase type
			for (int i = 0; i < clusterList.Count; ++i)
			{
				if (clusterList[i] == activeCluster)
				{
					clusterList[i].gameObject.SetActive(true);
				}
				else
				{
					clusterList[i].gameObject.SetActive(false);
				}
			}

			headerAnimation.Play("FadeSlideIn");
			yield return null;
		}
	}

	/// <summary>
	/// Destroys every item button, hides the scroll bar, creates the freebies pane once, parents it
	/// under this menu, and opens it through MenuManager.
	/// </summary>
	private void SetUpFreebiesTab()
	{
		// remove all buttons
		List<BtnStoreItem> tmpItemList = new List<BtnStoreItem>();
		for (int i = 0; i < itemList.Count; ++i)
		{
			tmpItemList.Add(itemList[i]);
		}

		for (int i = 0; i < tmpItemList.Count; ++i)
		{
			itemList.Remove(tmpItemList[i]);
			Destroy(tmpItemList[i].gameObject);
		}

		scrollBar.gameObject.SetActive(false);
		
		// show the special content pane for freebies tab
		if (freebiesGO == null)
		{
			freebiesGO = FreebiesPane.Create(AppProtos.Cost.Type.None);
		}

		freebiesGO.transform.parent = this.transform;

		// The pane is opened through the menu registered under FreebiesPane.Guid, not through the
		// freebiesGO reference.
		MenuManager.Instance.GetMenu(FreebiesPane.Guid).Open();
	}
	
	private void HideFreebies()
	{
		// Does nothing unless this menu has created a pane.
		if (freebiesGO != null)
		{
			MenuManager.Instance.GetMenu(FreebiesPane.Guid).Close();
		}
	}

	/// <summary>
	/// Sets only the fade target. Any type not listed falls back to the SoftCurrency palette.
	/// </summary>
	private void SetUpBackgroundColor()
	{
		switch (curCategorySelected.CategoryType)
		{
			case AppProtos.OrderPackageContent.Type.Energy:
				targetBackgroundColors = backgroundColorDict[AppProtos.OrderPackageContent.Type.Energy];
				break;

			case AppProtos.OrderPackageContent.Type.HardCurrency:
				targetBackgroundColors = backgroundColorDict[AppProtos.OrderPackageContent.Type.HardCurrency];
				break;

			case AppProtos.OrderPackageContent.Type.SoftCurrency:
				targetBackgroundColors = backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency];
				break;

			case AppProtos.OrderPackageContent.Type.Freebies:
				targetBackgroundColors = backgroundColorDict[AppProtos.OrderPackageContent.Type.Freebies];
				break;

			default:
                targetBackgroundColors = backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency];
				break;
		}
	}

	/// <summary>
	/// Writes the colours straight to the sprites without fading. Unlike SetUpBackgroundColor, an
	/// unlisted type leaves the current colours unchanged.
	/// </summary>
	private void ForceBackgroundColor()
	{

        // Starts from the current colours so that the default case writes them back as they were.
        Color32 mBCTemp = backgroundMainColorImg.color;
		Color32 fBCTemp = backgroundGradation1Img.color;
		Color32 sGCTemp = backgroundGradation2Img.color;

		switch (curCategorySelected.CategoryType)
		{
			case AppProtos.OrderPackageContent.Type.Energy:
                mBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Energy].mainBackgroundColor;
				fBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Energy].firstGradationColor;
				sGCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Energy].secondGradationColor;
				break;

			case AppProtos.OrderPackageContent.Type.HardCurrency:
				mBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.HardCurrency].mainBackgroundColor;
				fBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.HardCurrency].firstGradationColor;
				sGCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.HardCurrency].secondGradationColor;
				break;

			case AppProtos.OrderPackageContent.Type.SoftCurrency:
				mBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency].mainBackgroundColor;
				fBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency].firstGradationColor;
				sGCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.SoftCurrency].secondGradationColor;
				break;

			case AppProtos.OrderPackageContent.Type.Freebies:
				mBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Freebies].mainBackgroundColor;
				fBCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Freebies].firstGradationColor;
				sGCTemp = backgroundColorDict[AppProtos.OrderPackageContent.Type.Freebies].secondGradationColor;
				break;

			default:
				break;
		}

        backgroundMainColorImg.color = mBCTemp;
		backgroundGradation1Img.color = fBCTemp;
		backgroundGradation2Img.color = sGCTemp;
	}
	
	/// <summary>
	/// EventDelegate resolves the method by name on the target when invoked, and parameter 0
	/// carries the item button.
	/// </summary>
	protected EventDelegate CreateBtnDel(BtnStoreItem itemOption)
	{
		EventDelegate del = new EventDelegate();
		del.target = this;
		del.methodName = "ItemSelected";
		del.parameters[0].expectedType = typeof(BtnStoreItem);
		del.parameters[0].value = itemOption;
		return del;
	}
	
	/// <summary>
	/// Same pattern as above, binding CategorySelected with the category button as its single
	/// argument.
	/// </summary>
	protected EventDelegate CreateBtnDel(BtnStoreCategory catBtn)
	{
		EventDelegate del = new EventDelegate();
		del.target = this;
		del.methodName = "CategorySelected";
		del.parameters[0].expectedType = typeof(BtnStoreCategory);
		del.parameters[0].value = catBtn;
		return del;
	}
	
	/// <summary>
	/// Returns true only if every content entry has the given type. A package with no entries
	/// counts as a match. A package holding one HardCurrency entry and one Energy entry matches
	/// neither category.
	/// </summary>
	private bool IsCorrectItem(AppProtos.OrderPackage currentItem, AppProtos.OrderPackageContent.Type categoryType)
	{
		bool correct = true;
		for(int i = 0; i < currentItem.items.Count; i++)
		{
			if(currentItem.items[i].type != categoryType)
			{
				correct = false;
				break;
			}
		}
		return correct;
	}

	private void HandleStoreOpen()
	{

	}

	/// <summary>
	/// Runs on every Close call, even when Close then refuses because a purchase is in flight.
	/// </summary>
	private void HandleStoreClose()
	{
		// freebies will be destroyed manually and not from net data
		// destroy on close
		if (freebiesGO != null)
		{
			freebiesGO.Destroy();
			freebiesGO = null;
		}
	}

	/// <summary>
	/// Buys with hard currency. A balance equal to the cost is enough. For example, with 40 gems
	/// and a cost of 50, the popup is queued instead of the confirmation box.
	/// </summary>
	public void AttemptOrderPkgPurchase(AppProtos.OrderPackage pkgItem)
	{
		if (_insufficientCurrencyPopup != null || isAttemptingPurchase)
			return;

		if( WELBEREXGameManager.Instance.Player.CurHardCurrency >= pkgItem.hardCurrencyCost )
		{
			CompleteOrderPkgPurchase( pkgItem );
		}
		else
		{	
			// not enough currency to make the purchase
			EventDelegate ed = CreateDel("OnCloseInsufficientCurrencyPopup");
			
			_insufficientCurrencyPopup = ConfirmationBox.Create(Localization.Get("LOC_UI_TRAVEL_UBROKE"), Localization.Get("LOC_UI_OUT_OF_GEMS"), Localization.Get("LOC_UI_OK"), ed);
			NotificationManager.Instance.QueueNotification(_insufficientCurrencyPopup, true);
		}
	}

	void FreebiesBtnClickCb()
	{
		// go to offer wall
		Menu offerWall = OfferWallMenu.Create(false, AppProtos.Cost.Type.None);
		MenuManager.Instance.OpenMenu(offerWall);
	}

	/// <summary>
	/// Queues a buy/cancel box. Confirming sets isAttemptingPurchase and clears CanCloseHack before
	/// the REST request goes out, so the store cannot close while waiting. Both buttons close the
	/// box and destroy it once its close completes.
	/// </summary>
	private void CompleteOrderPkgPurchase( AppProtos.OrderPackage pkgItem )
	{
		string purchaseTitle = Localization.Get("LOC_UI_PROJECT_RECORD_CONFIRM");
		string purchaseMessage = Localization.Format("LOC_UI_BUY_MSG", Localization.Get(pkgItem.locIdName), pkgItem.hardCurrencyCost);
		string purchaseBtnLabel = Localization.Get("LOC_UI_PROJECT_RECORD_CONFIRM_BUY_BUT");
		string cancelBtnLabel = Localization.Get("LOC_CANCEL");
		// Declared before assignment so the lambdas can capture it; they run only after Create has
		// returned and cBox is set.
		DecisionConfirmationBox cBox = null;
		cBox = DecisionConfirmationBox.Create(purchaseTitle, purchaseMessage, new EventDelegate(() => {
				isAttemptingPurchase = true;
				CanCloseHack = false;
				PurchaseREST(pkgItem);
				
				EventDelegate.Add(cBox.onCloseComplete, cBox.Destroy);
				NotificationManager.Instance.CloseNotification(cBox);
			}
		), new EventDelegate(() => {
				EventDelegate.Add(cBox.onCloseComplete, cBox.Destroy);
				NotificationManager.Instance.CloseNotification(cBox);
			}), purchaseBtnLabel, cancelBtnLabel);
		
		NotificationManager.Instance.QueueNotification(cBox, true);
	}

	/// <summary>
	/// Builds a parameterless delegate bound by method name to this menu.
	/// </summary>
	private EventDelegate CreateDel(string argMethodName)
	{
		return new EventDelegate() { target = this, methodName = argMethodName };
	}

	private void OnCloseInsufficientCurrencyPopup()
	{
		if (_insufficientCurrencyPopup != null)
		{
			NotificationManager.Instance.CloseNotification(_insufficientCurrencyPopup);
			_insufficientCurrencyPopup = null;
		}
	}

	/// <summary>
	/// Entry point for store-billed purchases. Only one can be in flight; a call during another
	/// purchase does nothing. It locks closing if the store is open, builds the payload from the
	/// login id, package id and SKU, and the result arrives in PurchaseProductDone.
	/// </summary>
	public static void AttemptAppStoreItemPurchase(SkuInfo skuItem, AppProtos.OrderPackage pkgItem)
	{
        if (!isAttemptingPurchase)
        {
            isAttemptingPurchase = true;
            
            Menu storeMenu = MenuManager.Instance.GetMenu(Guid);
            if (storeMenu)
            {
                storeMenu.CanCloseHack = false;
            }

            string devPayload = Purchase.BuildDevPayload(PlayerLoginValues.Instance.StoredLoginId, pkgItem.id, skuItem);
            
            //Attempt Purchase
			IAPManager.Instance.PurchaseProduct(pkgItem.appStoreId, devPayload);
        }
	}

	/// <summary>
	/// Finds the package whose appStoreId maps to a known SKU equal to purchase.sku; the first
	/// match wins. Packages without an appStoreId or a known SKU never match. If nothing matches,
	/// no request is sent and no flags change here.
	/// </summary>
	private static void PurchaseREST(Purchase purchase)
	{
		// Find the pkg that this purchase is associated with
		List<AppProtos.OrderPackage> orderPkgs = PlayerLoginValues.Instance.OrderPackages;
		AppProtos.OrderPackage orderPkg = orderPkgs.Find(
                delegate (AppProtos.OrderPackage pkg)
                {
	                if(!string.IsNullOrEmpty(pkg.appStoreId))
                    {
						SkuInfo sku = IAPManager.Instance.GetSku(pkg.appStoreId);

						if(sku == null)
							return false;

		                return sku.sku == purchase.sku;
	                }
                    return false;
                }
            );

		if (null != orderPkg)
		{
			RestBuyOrderPackage req = new RestBuyOrderPackage(orderPkg, purchase, RestPurchaseResponseSuccess, RestPurchaseResponseFailure);
			NetworkRestCenter.Instance.Execute(req);
		}
	}

	/// <summary>
	/// Overload for hard-currency purchases, sent without a billing Purchase. A null package sends
	/// nothing.
	/// </summary>
	private static void PurchaseREST(AppProtos.OrderPackage orderPkg)
	{
		if (null != orderPkg)
		{
			RestBuyOrderPackage req = new RestBuyOrderPackage(orderPkg, RestPurchaseResponseSuccess, RestPurchaseResponseFailure);
			NetworkRestCenter.Instance.Execute(req);
		}
	}

	/// <summary>
	/// Called for any server reply, so the status is checked first. On Success it plays a sound,
	/// replaces the local balances with the server's, consumes the billing purchase for
	/// store-billed packages, and logs analytics. For an energy pack costing 20 gems, energy going
	/// 10 to 60 and gems 100 to 80 gives tcEnergyChange 50 and hcChange -20, logging 50 energy
	/// gained and 20 gems spent.
	/// </summary>
	private static void RestPurchaseResponseSuccess(RestBuyOrderPackage restBuyOrderPkg)
	{
		bool bFailed = true;
		if (restBuyOrderPkg.PayloadReply.status == AppProtos.BuyOrderPackageResponse.Status.Success)
		{
			WELBEREXInterstitialAdManager.Instance.HasPlayerMonetized = true;

			AppProtos.Sound moneySound = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.GetSoundFromName("Player_Buys_Currency");
			pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.Play(moneySound, Vector3.zero, AudioResource.MusicType.Stinger, false);

			// The deltas must be computed before the Set calls below overwrite the local values
			// they subtract.
			int tcEnergyChange = (int)restBuyOrderPkg.PayloadReply.energyBalance - WELBEREXGameManager.Instance.Player.CurEnergy;
			long tcSCChange = (long)restBuyOrderPkg.PayloadReply.softCurrencyBalance - WELBEREXGameManager.Instance.Player.CurSoftCurrency;
			long hcChange = (long)restBuyOrderPkg.PayloadReply.hardCurrencyBalance - WELBEREXGameManager.Instance.Player.CurHardCurrency;
			WELBEREXGameManager.Instance.Player.SetEnergy((int)restBuyOrderPkg.PayloadReply.energyBalance);
			WELBEREXGameManager.Instance.Player.SetSoftCurrency((long)restBuyOrderPkg.PayloadReply.softCurrencyBalance);
			WELBEREXGameManager.Instance.Player.SetHardCurrency((long)restBuyOrderPkg.PayloadReply.hardCurrencyBalance);

			if(!string.IsNullOrEmpty(restBuyOrderPkg.OrderPkg.appStoreId) )
			{
				SkuInfo sku = IAPManager.Instance.GetSku(restBuyOrderPkg.OrderPkg.appStoreId);
				IAPManager.Instance.ConsumeProduct(restBuyOrderPkg.Purchase);
			}

			if (tcEnergyChange > 0) {
				WELBEREXGameManager.Instance.LogTCAquisition("Energy", tcEnergyChange, string.Empty, "IAP", string.Empty);
				if (-hcChange > 0) {
					WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, restBuyOrderPkg.OrderPkg.locIdName, (int)-hcChange, "IAP", string.Empty);
				}
			}
			if (tcSCChange > 0) {
				WELBEREXGameManager.Instance.LogCurrencyAquisition((int)tcSCChange, "sc", "IAP", "iap pack");
			}
			if (hcChange > 0)
			{
				WELBEREXGameManager.Instance.LogCurrencyAquisition((int)hcChange, "hc", "IAP", "iap pack");
			}

			bFailed = false;
		}

		// IAP analytics apply only when both Purchase and SkuInfo are present. A non-success
		// status logs IAP_FAIL.
		if (null != restBuyOrderPkg.Purchase && null != restBuyOrderPkg.SkuInfo)
		{
			if (bFailed)
			{
                WELBEREXGameManager.Instance.LogIAPEvent("IAP_FAIL", restBuyOrderPkg.OrderPkg.locIdName, (int)(restBuyOrderPkg.OrderPkg.usdCost * 100f), false);
			}
			else
			{
				WELBEREXGameManager.Instance.LogIAP(restBuyOrderPkg.Purchase, restBuyOrderPkg.SkuInfo, restBuyOrderPkg.OrderPkg);
			}
		}

		// The purchase score is updated whatever the status.
		WELBEREXGameManager.Instance.Player.UpdatePurchaseScore(restBuyOrderPkg.PayloadReply.purchaseScore);
		WELBEREXGameManager.Instance.Player.UpdatePurchaseScoreTier(restBuyOrderPkg.PayloadReply.purchaseScoreTier);

		// Purchasing and closing are unlocked, and the confirmation box below is queued, whether
		// or not the status was Success.
		isAttemptingPurchase = false;
		Menu storeMenu = MenuManager.Instance.GetMenu(Guid);
		if (storeMenu)
		{
			storeMenu.CanCloseHack = true;
		}
		
		PurchaseConfirmationBox pBox = null;
		pBox = PurchaseConfirmationBox.Create(restBuyOrderPkg.OrderPkg,
		                                      new EventDelegate(
			() => {
				NotificationManager.Instance.CloseNotification(pBox);
			}
		));
		
		NotificationManager.Instance.QueueNotification(pBox, true);
	}

	/// <summary>
	/// Only clears the purchase lock and re-enables closing; no message is shown here.
	/// </summary>
	private static void RestPurchaseResponseFailure(AppProtos.Error error)
	{
		isAttemptingPurchase = false;
		Menu storeMenu = MenuManager.Instance.GetMenu(Guid);
		if (storeMenu)
		{
			storeMenu.CanCloseHack = true;
		}
	}

	public static void PreInitializeIAPManager()
	{
		// InitDone is registered before Init so the billing-support result has a receiver.
		LogCategory.InAppPurchase.SetEnabled(true);
		IAPManager.Instance.RegisterInitDelegate(InitDone);
		IAPManager.Instance.Init(GOOGLE_KEY);
	}

	/// <summary>
	/// Must run before RequestProducts. Only RequestProductsDone clears pendingProductRequest,
	/// which both build coroutines wait on.
	/// </summary>
	public static void InitializeIAPManager()
	{
		IAPManager.Instance.RegisterRequestProductsDelegate(RequestProductsDone);
		IAPManager.Instance.RegisterPendingPurchasesDelegate(PendingPurchasesDone);
		IAPManager.Instance.RegisterPurchaseProductDelegate(PurchaseProductDone);
		IAPManager.Instance.RegisterConsumeProductDelegate(ConsumeProductDone);
	}

	private static void InitDone(bool isBillingSupported)
	{
		isIapBillingSupported = isBillingSupported;
	}

	/// <summary>
	/// Gathers the non-empty appStoreIds of every order package. No request is made if billing is
	/// unsupported, the package list is null, or no ids are found. The pending flag is set before
	/// the request is issued.
	/// </summary>
	public static void RequestProducts()
	{
		if(!isIapBillingSupported)
		{
			gtLogger.LogError("Trying to request products when we don't have billing supported");
			return;
		}

		//get array of current items for sale
		if (null != PlayerLoginValues.Instance.OrderPackages)
		{
			List<AppProtos.OrderPackage> orderPkgList = PlayerLoginValues.Instance.OrderPackages;

			List<string> ids = new List<string>();
			for(int i = 0; i < orderPkgList.Count; ++i)
			{
				if(!string.IsNullOrEmpty(orderPkgList[i].appStoreId))
				{
					ids.Add(orderPkgList[i].appStoreId);
				}
			}
 
			if(ids.Count > 0 && isIapBillingSupported)
			{
				pendingProductRequest = true;
				IAPManager.Instance.RequestProducts(ids.ToArray());
			} 
		}
	}

	/// <summary>
	/// Clears the product flag. If SKUs are available, it queries unfinished purchases and sets
	/// pendingPurchases so that BuildItemList keeps waiting.
	/// </summary>
	private static void RequestProductsDone()
	{
		pendingProductRequest = false;

		if(null != IAPManager.Instance.GetSkus())
		{
			pendingPurchases = true;
			IAPManager.Instance.PendingPurchases();
		}
	}

	/// <summary>
	/// Each returned purchase is sent to the server through PurchaseREST. This path never touches
	/// isAttemptingPurchase.
	/// </summary>
	private static void PendingPurchasesDone(List<Purchase> purchases)
	{
		pendingPurchases = false;
		if(null != purchases)
		{
			foreach(Purchase purchase in purchases)
			{
				PurchaseREST(purchase);
			}
		}
	}

	/// <summary>
	/// A non-null purchase goes to the server, and the lock stays until the REST reply. A null
	/// purchase unlocks purchasing and closing at once.
	/// </summary>
	private static void PurchaseProductDone(Purchase purchase)
	{
		if(null != purchase)
		{
			PurchaseREST(purchase);
		}
		else
		{
			isAttemptingPurchase = false;
			Menu storeMenu = MenuManager.Instance.GetMenu(Guid);
			if (storeMenu)
			{
				storeMenu.CanCloseHack = true;
			}
		}
	}

	private static void ConsumeProductDone(Purchase purchase)
	{
	}


}
