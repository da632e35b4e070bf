using System;
using System.Collections.Generic;

using UnityEngine;

using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Objects;

public class ThemeMenu : Menu
{
    #region Protected Methods
    /// <summary>
    /// A fresh Guid is generated each run, so it only identifies the menu within one session and
    /// must not be saved or sent anywhere.
    /// </summary>
    public static readonly Guid Guid = Guid.NewGuid();

    private EventDelegate callback;
    [SerializeField]
    private UISprite background;
    [SerializeField]
    private List<BtnTheme> themes;
    [SerializeField]
    private List<UISprite> themeSplitters;
    private int baseBgHeight = -1;
    private Vector3 basePos;
    /// <summary>
    /// Where the tutorial's prompt and arrow point at the themes.
    /// </summary>
    [SerializeField]
    private TutorialMarker tutorialMarker;
    [SerializeField]
    private TutorialMarker tutorialArrowMarker;

    #endregion Protected Methods

    #region Private Methods
    private static readonly string prefabPath = "Prefabs/UI/Menus/ThemeMenu";

    public static ThemeMenu Create(EventDelegate themeChosenCB)
    {
        return Create(themeChosenCB, false);
    }
    /// <summary>
    /// Creates an instance of the ThemeMenu.
    /// </summary>
    /// <param name="themeChosenCB">EventDelegate for when the theme is selected.</param>
    /// <returns>An instance of the ThemeMenu or null if anything failed.</returns>
    public static ThemeMenu Create(EventDelegate themeChosenCB, bool resetCbIfExists)
    {
        // Only one ThemeMenu exists at a time; an already registered instance is returned instead
        // of loading the prefab again.
        ThemeMenu menu = (ThemeMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);

        if (menu)
        {
            // Without the reset flag, an existing menu keeps its first callback and the new
            // themeChosenCB is ignored.
            if (resetCbIfExists)
            {
                menu.callback = themeChosenCB;
            }

            return menu;
        }

        // Get the prefab
        ThemeMenu menuPrefab = (ThemeMenu)Resources.Load(prefabPath, typeof(ThemeMenu));
        if (!menuPrefab)
        {
            return null;
        }

        menu = Instantiate(menuPrefab);
        // The menu is parented under the shared menu root, and the scale is then reset to one so
        // the prefab is not stretched by the parent's scale.
        menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
        menu.transform.localScale = Vector3.one;

        menu.Init(themeChosenCB);

        return menu;
    }

    public void Init(EventDelegate themeChosenCB)
    {
        // Guards against a second Init re-registering the menu with MenuManager or replacing the
        // callback.
        if (!IsInitialized)
        {
            IsInitialized = true;
            this.callback = themeChosenCB;

            // The back button is hidden until SetBackBtnCb gives it a handler, so an inert button
            // is never shown.
            if (backBtn != null && backBtn.onClick.Count == 0)
            {
                backBtn.gameObject.SetActive(false);
            }
            gtSingleton<MenuManager>.Instance.RegisterMenu(this);
        }
    }
    #endregion

    #region MonoBehaviour Core Methods

    /// <summary>
    /// Virtual method for Awake. This method exists to ensure that all setup done BEFORE activation of the menu, such as 
    /// scale changes, rotational changes, or other setup params, do not result in the menu being initialized again. It is also
    /// useful to prevent accidentally removing essential setup from the prefab, since it works off of null checks.
    /// </summary>
    protected override void Awake() { }

    #endregion

    #region Public Methods

    /// <summary>
    /// Descendents must override this method to move onstage, if not already in that state.
    /// The descendent, if successful, should then call the base method, to register the menu as open.
    /// Instantiate the correct instance of the object, if not preinstantiated in the editor.
    /// </summary>
    /// <returns>Returns true if successful (currently Offstage, with no other requests) and FALSE otherwise.</returns>
    public override bool Open() // show all the stuff
    {
        if (base.Open())
        {

            gameObject.SetActive(true);

            // Buttons are rebuilt on every open because the scene list comes from the player's
            // current project, which can change between opens.
            SetupThemeBtns();
            WELBEREXTutorialManager.Instance.SetConcertThemeMarker(tutorialMarker);
            WELBEREXTutorialManager.Instance.SetConcertThemeArrowMarker(tutorialArrowMarker);
            if (WELBEREXTutorialManager.Instance.DidArriveAtSantaBarbara())
                WELBEREXTutorialManager.Instance.ExplainConcertTheme();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Descendents must override this method when they already know they are OnStage, and they wish to go 
    /// Offstage.
    /// The descendent should also have themselves removed from the open menu list.
    /// </summary>
    /// <returns>Returns true if successful (currently Open and publically accessible) and FALSE otherwise.</returns>
    public override bool Close() // turn off the menu
    {
        if (base.Close())
        {
            gameObject.SetActive(false);
            return true;
        }

        return false;
    }

    /// <summary>
    /// When the manager adds this menu again to the active list (from the pause list), it should then
    /// call this method to allow the menu a chance to handle any details.
    /// </summary>
    /// <returns>Returns true if successful (currently paused) and FALSE otherwise.</returns>
    public override bool UnPause()
    {
        if (base.UnPause())
        {
            gameObject.SetActive(true);
            return true;
        }

        return false;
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
        if (base.Pause())
        {
            gameObject.SetActive(false);
            return true;
        }

        return false;
    }

    public override Guid GetGuid()
    {
        return Guid;
    }

    public void SetBackBtnCb(EventDelegate cb)
    {
        if (null != backBtn)
        {
            // EventDelegate.Add appends, so each call adds another handler rather than replacing
            // the previous one.
            EventDelegate.Add(backBtn.onClick, cb);
            backBtn.gameObject.SetActive(true);
        }
        else
        {
            gtLogger.LogWarning("The backBtn reference is null!");
        }
    }

    #endregion Public Methods

    #region Private Methods

    private void SetupThemeBtns()
    {
        List<SProjectStageScene> themeChoices = WELBEREXGameManager.Instance.Player.CurProject.projectDef.workingStage.scenes;
        int i = 0;
        // Fills only as many buttons as there are both scenes and button slots; extra scenes
        // beyond the slot count get no button.
        for(; i < themeChoices.Count && i < themes.Count; ++i)
        {
            themes[i].gameObject.SetActive(true);
            if (i > 0) themeSplitters[i-1].gameObject.SetActive(true);
            themes[i].SetInfo(themeChoices[i], CreateBtnDel(themeChoices[i]));
        }

        if (baseBgHeight < 0)
        {
            baseBgHeight = background.height;
            basePos = gameObject.transform.localPosition;
        }
        background.height = baseBgHeight;
        gameObject.transform.localPosition = basePos;
        // Each slot's share of the background height, excluding the header. For example, a
        // background of 400 with a header of 100 and 3 slots gives 100 per slot.
        float bgHeight = ((background.height - headerLabel.height)/themes.Count);
        Vector3 pos = gameObject.transform.localPosition;
        // Each unused slot removes one slot's height from the background and moves the menu down
        // by half of that height, which keeps the remaining buttons visually centred.
        for(; i < themes.Count; ++i)
        {
            themes[i].gameObject.SetActive(false);
            // Assumes the splitter above slot i sits at index i-1; slot 0 has no splitter above it.
            if (i > 0) themeSplitters[i-1].gameObject.SetActive(false);
            int newHeight = (int)(background.height - bgHeight);
            background.height = newHeight;
            pos.y -= (bgHeight/2f);
            gameObject.transform.localPosition = pos;
        }
    }

    private void ChosenTheme(SProjectStageScene themeInfo)
    {
        if(themeInfo != null)
        {
            WELBEREXAnalyticsManager.Instance.ChooseTheme(themeInfo.id);
        }
        if (WELBEREXTutorialManager.Instance.IsExplainingConcertTheme())
            WELBEREXTutorialManager.Instance.ChooseTheme();

        if(callback != null)
        {
            // The chosen scene overwrites the caller's first parameter, so the callback must
            // declare a parameter of type SProjectStageScene.
            callback.parameters[0].value = themeInfo;
            callback.Execute();
        }
    }

    private EventDelegate CreateBtnDel(SProjectStageScene themeInfo)
    {
        EventDelegate eventDel = new EventDelegate();
        eventDel.target = this;
        // NGUI resolves the method by name through reflection, so renaming ChosenTheme breaks
        // every theme button without a compile error.
        eventDel.methodName = "ChosenTheme";
        eventDel.parameters[0].expectedType = typeof(SProjectStageScene);
        eventDel.parameters[0].value = themeInfo;
        return eventDel;
    }
    #endregion
}
