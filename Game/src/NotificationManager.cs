/*
 * Shows one notification window at a time from a FIFO queue whose head becomes the active
 * notification. QueueNotification appends a window and opens it at once only when the queue was
 * empty. ShowNextNotification opens the head without removing it, and CloseNotification removes it
 * and shows the next entry once the window finishes closing. Modal notifications lock the scene
 * camera while open, and the lock is released on close or Reset. Pausing, or an open store or
 * phone menu for unforced entries, leaves the head waiting until ShowNextNotification runs again.
 */
using System.Collections.Generic;

using UnityEngine;
using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Objects;

public class NotificationManager : gtSingleton<NotificationManager>
{
    #region PUBLIC METHODS

    #region CONSTRUCTION

    /// <summary>
    /// notification object
    /// </summary>
    public class NotificationObj
    {
        /// <summary>
        /// window
        /// </summary>
        public Window window;

        /// <summary>
        /// force
        /// </summary>
        public bool force;

        /// <summary>
        /// Pairs a window with its force flag; force lets ShowNextNotification open the window even
        /// while the store or phone menu is active.
        /// </summary>
        public NotificationObj(Window window, bool force)
        {
            this.window = window;
            this.force = force;
        }
    }

    #endregion CONSTRUCTION

    #region MUTATORS
    /// <summary>
    /// True from the moment the head is opened until it is closed or reset; a head left waiting by
    /// pause or by an open menu does not count.
    /// </summary>
    public bool IsNotificationActive
    {
        get{ return (curActiveNotification != null) && true; }
    }

    public NotificationObj ActiveNotification
    {
        get { return curActiveNotification; }
    }
    /// <summary>
    /// QueueNotification
    /// </summary>
    /// <param name="window"></param>
    public void QueueNotification(Window window)
    {
        QueueNotification(window, false);
    }

    public void QueueNotification(Window window, bool force)
    {
        // Null or uninitialized windows, and windows already in the queue, are logged and dropped,
        // so one window never holds two slots.
        if (window && window.IsInitialized)
        {
            if (!IsWindowQueued(window))
            {
                NotificationObj obj = new NotificationObj(window, force);
                queuedNotifications.Enqueue(obj);
                // A count of 1 means the queue was empty before this call, so the new entry is
                // shown now; later entries wait until the head ahead of them is closed.
                if (queuedNotifications.Count == 1)
                {
                    ShowNextNotification();
                }
            }
            else
            {
                gtLogger.LogError("Could not queue the window since it is already open");
            }
        }
        else
        {
            gtLogger.LogError("Could not queue the window!");
        }
    }

    /// <summary>
    /// Tears down every pending notification. The camera lock of an open modal one is released
    /// first, then each queued window, the active head included, is closed, dequeued and destroyed.
    /// </summary>
    public void Reset()
    {
        if (curActiveNotification != null)
        {
            if (curActiveNotification.window != null && curActiveNotification.window.IsModal && WELBEREXGameManager.Instance.SceneCamera != null)
            {
                WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
            }
            curActiveNotification = null;
        }

        while (queuedNotifications.Count > 0)
        {
            // Entries are cleared; the active notification and camera lock were released above.
            NotificationObj obj = queuedNotifications.Peek();
            obj.window.Close();
            queuedNotifications.Dequeue();

            if (obj.window != null)
            {
                obj.window.Destroy();
            }
        }
    }

    /// <summary>
    /// CloseNotification 
    /// </summary>
    /// <param name="window"></param>
    public bool CloseNotification(Window window)
    {
        if (queuedNotifications.Count < 0)
        {
            gtLogger.LogError("There are no notifications currently active. Cannot close what isn't active.");
            return false;
        }

        if (window && IsWindowQueued(window))
        {
            // Only the active notification, which is the queue head, can be closed here; a window
            // queued behind it logs an error and returns false.
            if (curActiveNotification != null && window == curActiveNotification.window)
            {
                // The handler is registered before Close is called and runs on onCloseComplete: it
                // unlocks the camera for a modal window, then shows the next queued notification.
                EventDelegate.Add(window.onCloseComplete, new EventDelegate(delegate()
                {
                    if(window.IsModal && WELBEREXGameManager.Instance.SceneCamera != null)
                    {
                        WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
                    }
                    ShowNextNotification();
                }));

                // The head is dequeued and the active slot cleared before closing, so the
                // ShowNextNotification in the handler above peeks the following entry rather than
                // this one.
                queuedNotifications.Dequeue();
                curActiveNotification = null;

                window.Close();

                return true;
            }
            else if (curActiveNotification == null)
            {
                gtLogger.LogError("You're trying to close window: " + window.name + ", but there is not active notification right now.");
            }
            else
            {
                gtLogger.LogError("Cannot close window: " + window.name + ". Window: " + curActiveNotification.window.name + "is currently the active window.");
            }
        }

        return false;
    }
    #endregion MUTATORS

    #region ACCESSORS

    public Window GetTopNotification()
    {
        return curActiveNotification != null ? curActiveNotification.window : null;
    }
    #endregion ACCESSORS

    /// <summary>
    /// Show the next notification in the queue (sets it to active)
    /// </summary>
    public void ShowNextNotification()
    {
        // Don't allow the notification to be opened if we're in paused mode.
        if(notificationsPaused)
            return;

        // The head is only peeked; it leaves the queue only through CloseNotification or Reset.
        if (queuedNotifications.Count > 0)
        {
            NotificationObj obj = queuedNotifications.Peek();
            // Do not show while the phone or store menu is active, unless forced.
            bool storeMenuIsActive = gtSingleton<MenuManager>.Instance.InActiveMenus(StoreMenu.Guid);
            bool phoneMenuIsActive = gtSingleton<MenuManager>.Instance.InActiveMenus(PhoneMenu.Guid);
            // This reads as (no store menu and no phone menu) or force. A forced entry opens over
            // either menu, while an unforced one stays at the head unopened.
            if(!storeMenuIsActive && !phoneMenuIsActive || obj.force)
      {
        curActiveNotification = obj;
        // Panel depths are shifted before Open, so they already hold their new values when the
        // window appears.
        SetDepthToTop(obj);
        obj.window.Open();
        if(obj.window.IsModal && WELBEREXGameManager.Instance.SceneCamera != null)
        {
          WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(true);
        }
      }
        }
    else if(WELBEREXGameManager.Instance.SceneCamera != null && gtSingleton<MenuManager>.Instance.GetTopMenu() != null)
    {
      // With nothing queued, the camera lock follows the top menu's modality; for example, a modal
      // top menu keeps the camera locked after the last notification closes.
      WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(gtSingleton<MenuManager>.Instance.GetTopMenu().IsModal);
    }
  }

    /// <summary>
    /// Raises the depth of the given window's panels by the base depth of the window root
    /// </summary>
    /// <param name="obj"></param>
    private void SetDepthToTop(NotificationObj obj)
    {
        if (queuedNotifications.Count > 0)
        {
            NotificationObj nextObj = null;
            nextObj = queuedNotifications.Peek();
            if (nextObj != null)
            {
                // Adds baseDepth to every UIPanel under the window, inactive ones included, so
                // with a root depth of 10, panel depths 0 and 1 become 10 and 11.
                // ShowNextNotification calls this while obj is still queued, so the count check
                // passes there.
                UIPanel[] panels = obj.window.GetComponentsInChildren<UIPanel>(true);
                if (panels != null)
                {
                    for (int i = 0; i < panels.Length; ++i)
                    {
                        panels[i].depth += baseDepth;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks to see if the window given is already in the queue of notifications
    /// </summary>
    /// <param name="window"></param>
    /// <returns>Returns true if window is queued</returns>
    private bool IsWindowQueued(Window window)
    {
        // Compares by reference against a copy of the queue, the active head included.
        NotificationObj[] arr = queuedNotifications.ToArray();
        for (int i = 0; i < arr.Length; ++i)
        {
            if (arr[i].window == window)
            {
                return true;
            }
        }

        return false;
    }

    public void PauseNotifications(bool argPauseNotifications)
    {
        // Unpausing with a queued entry and nothing active shows the head at once; pausing leaves
        // an already open notification open.
        notificationsPaused = argPauseNotifications;

        // If we are allowing the notifications, and we have nothing active, show the next notification.
        if(!notificationsPaused && !IsNotificationActive && queuedNotifications.Count > 0)
            ShowNextNotification();
    }
    #endregion PUBLIC METHODS

    #region CONSTRUCTOR
    /// <summary>
    /// Construction. 
    /// </summary>
    public NotificationManager()
    {
        // baseDepth is read once, from the UIPanel on UiManager's window root. If that root or
        // panel is missing, it stays 0 and SetDepthToTop leaves depths unchanged.
        if (gtSingleton<UiManager>.Instance.WindowRoot != null)
        {
            UIPanel rootPanel = gtSingleton<UiManager>.Instance.WindowRoot.GetComponent<UIPanel>();
            if (rootPanel)
            {
                baseDepth = rootPanel.depth;
                curHighestDepth = baseDepth;
            }
        }

    }

    #endregion CONSTRUCTOR

    #region PRIVATE MEMBERS

    /// <summary>
    /// Entries are removed only in CloseNotification and Reset.
    /// </summary>
    private Queue<NotificationObj> queuedNotifications = new Queue<NotificationObj>();
    /// <summary>
    /// Set by ShowNextNotification, cleared by CloseNotification and Reset; it stays null while the
    /// head is waiting to be shown.
    /// </summary>
    private NotificationObj curActiveNotification = null;

    // base dpeth per window
    private int baseDepth = 0;

    // current highest depth
    private int curHighestDepth = 0;
    private bool notificationsPaused = false;

    #endregion PRIVATE MEMBERS
}
