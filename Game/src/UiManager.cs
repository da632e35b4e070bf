/*
 * A singleton owning the main 2D UI root. Its constructor loads and instantiates the root prefab,
 * keeps it across scene loads and looks up the Hud, Menus and Windows child transforms. Init then
 * creates the HUD, menu, notification, picker and loading-screen managers and subscribes to the
 * game manager's fade and scene-loaded events, and Cleanup reverses both. On each scene load it
 * finds the transform that level markers go under and turns off the scene camera's UICamera, which
 * stays off until the next fade-in finishes. Two helpers report whether a modal window, or any
 * window, is showing.
 */
using UnityEngine;
using pellaNo.Objects;
using pellaNo.Manager;

public class UiManager : gtSingleton<UiManager>
{
    public UIRoot UiRoot2d { get; private set; }

    public Transform HudRoot { get; private set; }
    public Transform MenuRoot { get; private set; }
    public Transform WindowRoot { get; private set; }
    public Transform LevelMarkersTrans { get; private set; }

    private UICamera levelCam;
    private static readonly string root2dUiPrefabPath = "Prefabs/UI/UiRoot";
    /// <summary>
    /// The loaded scene should contain this object; if it doesn't, the object named "Level" is used
    /// instead.
    /// </summary>
    public static readonly string uiParentGameObjectName = "Level/3 - Markers";

    public UiManager()
    {
        Setup2dUi();
    }

    protected override void Init()
    {
        base.Init();

        // Create and setup the specific HUD behind the scenes.
        gtSingleton<HudManager>.Create();
        // PostLoad runs only if Create produced an instance; the same pattern repeats for each
        // manager below.
        if (gtSingleton<HudManager>.Exists())
        {
            gtSingleton<HudManager>.PostLoad();
        }

        // Create the menu manager.
        gtSingleton<MenuManager>.Create();
        if (gtSingleton<MenuManager>.Exists())
        {
            gtSingleton<MenuManager>.PostLoad();
        }

        // Create the notification manager.
        gtSingleton<NotificationManager>.Create();
        if (gtSingleton<NotificationManager>.Exists())
        {
            gtSingleton<NotificationManager>.PostLoad();
        }

        // Create the picker manager
        gtSingleton<PickerManager>.Create();
        if (gtSingleton<PickerManager>.Exists())
        {
            gtSingleton<PickerManager>.PostLoad();
        }

        // Create the LoadingScreenManager
        gtSingleton<LoadingScreenManager>.Create();
        if (gtSingleton<LoadingScreenManager>.Exists())
        {
            gtSingleton<LoadingScreenManager>.PostLoad();
        }

        // Cleanup removes these same three handlers.
        gtGameManager.instance.OnFadeOutStart += FadeOutStartCb;
        gtGameManager.instance.OnFadeInDone += FadeInDoneCb;
        gtGameManager.instance.OnSceneLoaded += SceneLoadedCb;
    }

    public void HideHuds(bool state)
    {
        // Passing true hides the HUD and passing false shows it.
        HudRoot.gameObject.SetActive(!state);
    }

    void Setup2dUi()
    {
        UIRoot root = (UIRoot)Resources.Load(root2dUiPrefabPath, typeof(UIRoot));
        if (root)
        {
            this.UiRoot2d = (UIRoot)GameObject.Instantiate(root);
            GameObject.DontDestroyOnLoad(this.UiRoot2d.gameObject);
            // The prefab must have children named Hud, Menus and Windows; a missing child leaves
            // that property null.
            HudRoot = this.UiRoot2d.transform.FindChild("Hud");
            MenuRoot = this.UiRoot2d.transform.FindChild("Menus");
            WindowRoot = this.UiRoot2d.transform.FindChild("Windows");
        }
        else
        {
            gtLogger.LogError("Could not find a UiRoot2d prefab!");
        }
    }

    void SceneLoadedCb()
    {
        if (gtGameManager.currentLocation != null)
        {
            GameObject uiParentGO = GameObject.Find(uiParentGameObjectName);

            // do not log an error if we are in the start menu
            if (gtGameManager.currentLocation.SceneName != "start_screen" && gtGameManager.currentLocation.SceneName != "OpeningScene")
            {
                // The check above keeps these two scenes from raising this assertion when the
                // object is absent.
                CIEDebug.Assert((uiParentGO != null), string.Format("Level '{0}' :: Missing game object '{1}'", Application.loadedLevelName,
                                                                     uiParentGameObjectName));
            }

            if (uiParentGO == null)
            {
                // Falls back to the scene's Level object.
                uiParentGO = GameObject.Find("Level");
            }

            CIEDebug.Assert((uiParentGO != null), string.Format("Level '{0}' :: Missing game object '{1}'", Application.loadedLevelName,
                                                                "Level"));
            if (uiParentGO != null)
            {
                LevelMarkersTrans = uiParentGO.transform;
            }
            else
            {
                // Left null when neither object exists, so users of LevelMarkersTrans must handle
                // null.
                LevelMarkersTrans = null;
            }

            // disable level cameras
            UICamera cam = WELBEREXGameManager.Instance.SceneCamera.GetComponentInChildren<UICamera>();
            if (cam != null)
            {
                // Input on the level camera stays off until FadeInDoneCb enables it again.
                cam.enabled = false;
                levelCam = cam;
            }
        }
    }

    private void FadeOutStartCb()
    {
        SetCamsActive(false);
        // Dropping the reference keeps later fade callbacks from touching a camera from the scene
        // being left.
        levelCam = null;
    }

    private void FadeInDoneCb()
    {
        SetCamsActive(true);
    }

    private void SetCamsActive(bool state)
    {
        // Does nothing between a fade-out start and the next scene load, since levelCam is null
        // then.
        if (levelCam != null)
        {
            levelCam.enabled = state;
        }
    }

    protected override void Cleanup()
    {
        base.Cleanup();

        gtGameManager.instance.OnFadeOutStart -= FadeOutStartCb;
        gtGameManager.instance.OnFadeInDone -= FadeInDoneCb;
        gtGameManager.instance.OnSceneLoaded -= SceneLoadedCb;

        // Every manager created in Init is destroyed here.
        gtSingleton<HudManager>.Destroy();
        gtSingleton<MenuManager>.Destroy();
        gtSingleton<NotificationManager>.Destroy();
        gtSingleton<PickerManager>.Destroy();
        gtSingleton<LoadingScreenManager>.Destroy();

        // The root may be missing if the prefab failed to load in Setup2dUi.
        if (UiRoot2d)
            GameObject.Destroy(this.UiRoot2d.gameObject);
    }

    // Helper function to determine if UI is showing that would prevent player input.
    public bool IsModalWindowOpen()
    {
        // True only when the top menu or the top notification is modal; pickers are not checked
        // here.
        Menu menuWidget = gtSingleton<MenuManager>.Instance.GetTopMenu();
        if ((menuWidget != null && menuWidget.IsModal) ||
            (gtSingleton<NotificationManager>.Instance.GetTopNotification() != null && gtSingleton<NotificationManager>.Instance.GetTopNotification().IsModal))
        {
            return true;
        }

        return false;
    }

    // Helper function to determine if UI is showing that would prevent player input.
    public bool IsWindowOpen()
    {
        // Any top menu, top notification or current picker counts, modal or not.
        Menu menuWidget = gtSingleton<MenuManager>.Instance.GetTopMenu();
        if (menuWidget != null ||
            (gtSingleton<NotificationManager>.Instance.GetTopNotification() != null) ||
            (gtSingleton<PickerManager>.Instance.GetCurPicker() != null))
        {
            return true;
        }

        return false;
    }
}
