/*
 * Manages the loading visuals: a regular loading menu, using the SD prefab on low-memory devices
 * and the HD prefab otherwise, and, when cinematicActive is set, a cinematic transition. Each is
 * instantiated under the UI window root once and re-initialized with the current AssetProcess on
 * later calls. Show and Hide act on one of the two depending on cinematicActive, toggle the game's
 * fade and transition objects, and hide a non-forced active notification while loading. Cinematic
 * mode ends itself once a Hide call finds its timer complete.
 */
using UnityEngine;
using pellaNo.Objects;
using pellaNo.Manager;

public class LoadingScreenManager : gtSingleton<LoadingScreenManager>
{
    LoadingScreenMenu _loadingScreenMenu = null;
    CinematicTransition _cinematicTransition = null;

    string loadingScreenPrefabPath = "Prefabs/UI/LoadingScreenSD";
    string loadingScreenPrefabPathHD = "Prefabs/UI/LoadingScreenHD";
    string cinematicTransitionPrefabPath = "Prefabs/UI/CinematicTransition";

    public const string defaultLoadingText = "Welcome to Privomex Pelrevan Pop!";

    public bool cinematicActive = false;

    private float _cinematicTransitionTime = 0f;
    public float defaultTransitionTime = 0f;
    /// <summary>
    /// Setting this also writes the game manager's transition duration, so it takes effect at once.
    /// </summary>
    public float cinematicTransitionTime
    {
        get { return _cinematicTransitionTime; }
        set 
        {
            gtGameManager.instance.transitionInfo.transitionDuration = value;
            _cinematicTransitionTime = value; 
        }
    }

    public void Initialize(AssetProcess argAp)
    {
        bool isLowMemDevice = DeviceTargetingUtil.DeviceHasLowMemory();

        // If the prefab fails to load, the menu stays null and Show and Hide skip it.
        if (_loadingScreenMenu == null)
        {
            GameObject obj = null;

            if (isLowMemDevice)
            {
                obj = Resources.Load(loadingScreenPrefabPath) as GameObject;
            }
            else
            {
                obj = Resources.Load(loadingScreenPrefabPathHD) as GameObject;
            }

            if (obj != null)
            {
                GameObject newObj = Object.Instantiate(obj) as GameObject;
                _loadingScreenMenu = newObj.GetComponent<LoadingScreenMenu>();
                _loadingScreenMenu.transform.parent = UiManager.Instance.WindowRoot;
                _loadingScreenMenu.transform.localScale = Vector3.one;
                _loadingScreenMenu.Initialize(argAp);
            }
        }
        else
        {
            _loadingScreenMenu.Initialize(argAp);
        }

        // The cinematic transition is created only if cinematicActive is already true when
        // Initialize runs; otherwise Show in cinematic mode finds no transition and does nothing.
        if (cinematicActive)
        {
            if (_cinematicTransition == null)
            {
                GameObject obj = null;

                obj = Resources.Load(cinematicTransitionPrefabPath) as GameObject;

                if (obj != null)
                {
                    GameObject newObj = Object.Instantiate(obj) as GameObject;
                    _cinematicTransition = newObj.GetComponent<CinematicTransition>();
                    _cinematicTransition.transform.parent = UiManager.Instance.WindowRoot;
                    _cinematicTransition.transform.localScale = Vector3.one;
                    _cinematicTransition.Initialize(argAp);
                }
            }
            else
            {
                _cinematicTransition.Initialize(argAp);
            }
        }
    }

    public void ShowLoadingScreen()
    {        
        if (!cinematicActive)
        {
            if (_loadingScreenMenu != null)
            {
                gtGameManager.instance.HideFadeObject();
                _loadingScreenMenu.ShowLoadingScreen();
            }
        }
        else
        {
            if (_cinematicTransition != null)
            {
                gtGameManager.instance.HideFadeObject();
                // In cinematic mode the regular menu is hidden, and the global transition duration
                // is set back to defaultTransitionTime.
                _loadingScreenMenu.HideLoadingScreen();
                _cinematicTransition.ShowLoadingScreen();
                gtGameManager.instance.transitionInfo.transitionDuration = defaultTransitionTime;
            }
        }

        // A non-forced notification window is disabled while loading and re-enabled in
        // HideLoadingScreen.
        if (NotificationManager.Instance.IsNotificationActive && NotificationManager.Instance.ActiveNotification != null && !NotificationManager.Instance.ActiveNotification.force)
        {
            NotificationManager.Instance.ActiveNotification.window.enabled = false;
        }
    }

    public void HideLoadingScreen()
    {
        if (!cinematicActive)
        {
            if (_loadingScreenMenu != null)
            {
                gtGameManager.instance.transitionInfo.transitionObject.gameObject.SetActive(true);
                _loadingScreenMenu.HideLoadingScreen();
            }
        }
        else
        {
            // Until the cinematic timer completes, Hide returns at once, leaving the transition
            // and the notification state as they are, so Hide must be called again later.
            if (_cinematicTransition != null && !_cinematicTransition.TimerComplete())
            {
                return;
            }
            if (_cinematicTransition != null && _cinematicTransition.TimerComplete())
            {
                gtGameManager.instance.transitionInfo.transitionObject.gameObject.SetActive(true);
                _cinematicTransition.HideLoadingScreen();
                // Clearing the flag makes the next load use the regular menu.
                cinematicActive = false;
            }
        }

        if (NotificationManager.Instance.IsNotificationActive && NotificationManager.Instance.ActiveNotification != null && !NotificationManager.Instance.ActiveNotification.force)
        {
            NotificationManager.Instance.ActiveNotification.window.enabled = true;
        }
    }

    public void SetLoadingProgress(float argPercent)
    {
        _loadingScreenMenu.SetLoadingProgress(argPercent);
    }
}
