using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Phone sub-menu that lists the root locations and starts a scene transition when one is picked.
/// </summary>
public class TravelMenu : Menu
{
    #region Public Methods

    #endregion Public Methods

    #region Protected Methods
    public static readonly Guid Guid = Guid.NewGuid();
    [SerializeField]
    private TravelInfo travelInfoPrefab = null;
    [SerializeField]
    private UIPanel panel;
    [SerializeField]
    private UITable table;

    private List<TravelInfo> travelInfoList = new List<TravelInfo>();

    #endregion Protected Methods

    #region Private Methods
    private static readonly string prefabPath = "Prefabs/UI/Menus/TravelMenu";

    /// <summary>
    /// Creates an instance of the TravelMenu.
    /// </summary>
    /// <returns>An instance of the TravelMenu or null if anything failed.</returns>
    public static TravelMenu Create()
    {
        TravelMenu menu = (TravelMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);

        if (menu)
        {
            return menu;
        }

        // Get the prefab
        TravelMenu menuPrefab = (TravelMenu)Resources.Load(prefabPath, typeof(TravelMenu));
        if (!menuPrefab)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }

        menu = Instantiate(menuPrefab);
        // The menu is placed inside the phone's panel so that it renders as a phone screen. If the
        // phone menu is missing, the menu stays unparented.
        PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if(phoneMenu)
        {
            menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
            menu.transform.localScale = Vector3.one;
            menu.transform.localPosition = Vector3.zero;
            menu.transform.localRotation = Quaternion.identity;
        }
        else
        {
            gtLogger.LogError("Couldn't find phone menu. It should exist!");
        }


        menu.Init();

        return menu;
    }

    public void Init()
    {
        gtSingleton<MenuManager>.Instance.RegisterMenu(this);
        // Starts hidden; the menu is only shown through Open.
        gameObject.SetActive(false);
        IsInitialized = true;
    }
    #endregion

    #region MonoBehaviour Core Methods

    /// <summary>
    /// Virtual method for Awake. This method exists to ensure that all setup done BEFORE activation of the menu, such as 
    /// scale changes, rotational changes, or other setup params, do not result in the menu being initialized again. It is also
    /// useful to prevent accidentally removing essential setup from the prefab, since it works off of null checks.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // The back button both closes the menu and destroys it, so the next Create builds a new
        // instance.
        EventDelegate.Add(backBtn.onClick, new EventDelegate(() =>
        {
            gtSingleton<MenuManager>.Instance.CloseMenu(this);
            Destroy();
        }));
    }

    #endregion

    #region PUBLIC METHODS

    /// <summary>
    /// Descendents must override this method to move onstage, if not already in that state.
    /// The descendent, if successful, should then call the base method, to register the menu as open.
    /// Instantiate the correct instance of the object, if not preinstantiated in the editor.
    /// </summary>
    /// <returns>Returns true if successful (currently Offstage, with no other requests) and FALSE otherwise.</returns>
    public override bool Open() // show all the stuff
    {
        // Activate this game object
        base.Open();

        gameObject.SetActive(true);

        // Increment our depth
        var panel = GetComponent<UIPanel>();
        if(panel)
        {
            // Depth goes up by one on every Open and is never lowered here, so repeated opens keep
            // stacking the panel higher.
            panel.depth++;
        }

        // Push this view onto the phone menu
        PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if(phoneMenu)
        {
            phoneMenu.PushSubMenu(this);
        }

        // The list is built in a coroutine, so it is not filled until the end of the frame after
        // Open returns.
        StartCoroutine(BuildLocationsList());

        if(PhoneNotificationManager.Instance.GetNotificationCount(PhoneNotificationManager.AppType.Travel) > 0)
        {
            PhoneNotificationManager.Instance.ClearNotifications(PhoneNotificationManager.AppType.Travel);
        }

        return true;
    }

    /// <summary>
    /// Descendents must override this method when they already know they are OnStage, and they wish to go 
    /// Offstage.
    /// The descendent should also have themselves removed from the open menu list.
    /// </summary>
    /// <returns>Returns true if successful (currently Open and publically accessible) and FALSE otherwise.</returns>
    public override bool Close() // turn off the menu
    {
        base.Close();

        PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        // Pops only when this menu is on top, so it never removes another sub-menu from the
        // phone's stack. This assumes the phone menu exists, since it is not null-checked here.
        if (phoneMenu.TopSubMenu == (Menu)this)
        {
            phoneMenu.PopSubMenu(this);
        }

        this.gameObject.SetActive(false);

        return true;
    }

    /// <summary>
    /// When the manager calls for this menu to be inactive, it should remove from its active list and call this method.
    /// This method should perform any necessary cleanup to leave the menu in a 'paused' state. All root objects should
    /// remain intact, but subelements should Stop() and become inactive. This minimizes the cost of resuming from the pause
    /// when required.
    /// </summary>
    /// <returns>Returns true if successful (previously active and not paused) and FALSE otherwise.</returns>
    public override bool Pause()
    {
        base.Pause();

        PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu != null)
        {
            // Pausing this sub-menu hides the whole phone root as well; UnPause shows it again and
            // pushes this menu back onto the stack.
            phoneMenu.Root.SetActive(false);
        }

        return true;
    }

    /// <summary>
    /// When the manager adds this menu again to the active list (from the pause list), it should then
    /// call this method to allow the menu a chance to handle any details.
    /// </summary>
    /// <returns>Returns true if successful (currently paused) and FALSE otherwise.</returns>
    public override bool UnPause()
    {
        base.UnPause();

        PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);

        if (phoneMenu != null)
        {
            phoneMenu.Root.SetActive(true);
            phoneMenu.PushSubMenu(this);
        }

        return true;
    }

    /// <summary>
    /// Gets the unique identifier for this menu.
    /// </summary>
    /// <returns>The ID for this menu</returns>
    public override Guid GetGuid()
    {
        return Guid;
    }

    #endregion

    #region PRIVATE METHODS

    private IEnumerator BuildLocationsList()
    {

        // Waits for the end of the frame so the table is built after the menu and its parents are
        // active.
        yield return new WaitForEndOfFrame();

        List<AppProtos.Location> locationList = pellaNo.GameSystems.Location.GetAllRootLocations();

        int i = 0;
        // Existing entries are reused for the first locations; only the shortfall is instantiated,
        // and any surplus entries are destroyed.
        for (; i < travelInfoList.Count && i < locationList.Count; ++i)
        {
            travelInfoList[i].AssignLocation(locationList[i], CreateBtnDel(locationList[i]));
            travelInfoList[i].transform.localPosition = Vector3.zero + new Vector3(0f, 140f, 0f);
        }

        if (i < locationList.Count)
        {
            while (i < locationList.Count)
            {
                GameObject go = CreateLocationInfo(locationList[i]);
                go.transform.SetParent(table.transform);
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                BoxCollider boxCol = go.GetComponent<BoxCollider>();
                if (boxCol != null)
                {
                    // Grows the collider by the table padding on both sides and shifts its centre
                    // down by one padding, so a padding of 10 adds 20 to the height and moves the
                    // centre down by 10.
                    boxCol.size = new Vector3(boxCol.size.x, boxCol.size.y + table.padding.y * 2, boxCol.size.z);
                    boxCol.center = new Vector3(boxCol.center.x, boxCol.center.y - table.padding.y, boxCol.center.z);
                }
                ++i;

            }
        }
        else
        {
            List<TravelInfo> dangling = new List<TravelInfo>();
            while (i < (travelInfoList.Count))
            {
                dangling.Add(travelInfoList[i]);
                ++i;
            }

            for (int j = 0; j < dangling.Count; ++j)
            {
                travelInfoList.Remove(dangling[j]);
                Destroy(dangling[j].gameObject);
            }
        }

        // Must run after every entry is added or removed so that the table's layout matches the
        // current list.
        table.Reposition();
        if (WELBEREXTutorialManager.Instance.IsPointingOutTravelApp())
            WELBEREXTutorialManager.Instance.PointOutWeHo();

        yield break;
    }

    // Creates a unity object with all info in it from the passed in message
    private GameObject CreateLocationInfo(AppProtos.Location loc)
    {
        TravelInfo travelInfo = Instantiate(travelInfoPrefab);
        travelInfo.AssignLocation(loc, CreateBtnDel(loc));
        travelInfoList.Add(travelInfo);
        travelInfo.gameObject.name = "TravelInfo" + loc.locationId;
        return travelInfo.gameObject;
    }

    private void ChosenLocation(AppProtos.Location loc)
    {
        HudManager hm = pellaNo.Objects.gtSingleton<HudManager>.Instance;
        hm.ProgressHud.SetSettingsEnabled(true);
        if (WELBEREXTutorialManager.Instance.IsPointingOutWeHo() && loc.asset == "WestHollywood_Exterior_normal")
            WELBEREXTutorialManager.Instance.GoToWeHo();
        pellaNo.Manager.gtGameManager.StartSceneTransition(loc.asset);
    }

    private EventDelegate CreateBtnDel(AppProtos.Location loc)
    {
        EventDelegate eventDel = new EventDelegate();
        eventDel.target = this;
        // Looked up by name through reflection, so renaming ChosenLocation silently breaks the
        // location buttons.
        eventDel.methodName = "ChosenLocation";
        eventDel.parameters[0].expectedType = typeof(AppProtos.Location);
        eventDel.parameters[0].value = loc;
        return eventDel;
    }

    #endregion
}
