/*
 * Keeps unread notification counts for each phone app plus a running total, saves each change to
 * PlayerPrefs, and shows or hides the badge icons on the HUD phone button and in the phone menu.
 * The single instance is created during static initialization, and its constructor loads the saved
 * counts. AddNotification, RemoveNotification and ClearNotifications each change the counts in
 * memory, refresh the icons, and then write both the app's key and the total key. The total is
 * stored on its own and is never recomputed from the per-app array, so the two can drift apart
 * after ClearTotalNotificationCount.
 */
using pellaNo.Objects;
using UnityEngine;

public class PhoneNotificationManager
{
    public enum AppType
    {
        Closet = 0,
        Quest,
        Travel,
        Contacts,
        Charts,
        RealEstate,
        /// <summary>
        /// This is not an app: it sizes the count array and bounds the load and refresh loops, so
        /// any new app must be added before it.
        /// </summary>
        AppTypeCount
    }

    private const string PLAYER_PREFS_PHONE_TOTAL_NOTIFICATION_COUNT = "PhoneTotalNotificationCount";
    /// <summary>
    /// The app's integer index is appended to this key, so Quest is stored under
    /// "PhoneNotificationCount1".
    /// </summary>
    private const string PLAYER_PREFS_PHONE_NOTIFICATION_COUNT       = "PhoneNotificationCount";

    
    /// <summary>
    /// Changed only by the methods below; the removal paths clamp it at zero.
    /// </summary>
    private int _totalNotificiationCount = 0;
    private int[] _notificationCount     = new int[(int)AppType.AppTypeCount];


    private PhoneNotificationManager() 
    {
        LoadTotalNotificationCount();
        LoadNotificationCount();
    }

    /// <summary>
    /// Eager initialization means the saved counts are read from PlayerPrefs when the class is
    /// first used.
    /// </summary>
    private static PhoneNotificationManager _instance = new PhoneNotificationManager();
    public static PhoneNotificationManager Instance
    {
        get
        {
            return _instance;
        }
    }

    public void AddNotification(AppType appType, int count)
    {
        // Negative counts are not checked here.
        _totalNotificiationCount += count;
        // An appType outside 0 to 5 throws here, after the total has already been increased.
        _notificationCount[(int)appType] += count;
        UpdateNotificationIcon(appType);
        SaveNotificationCount(appType);
        SaveTotalNotificationCount();
    }

    public void RemoveNotification(AppType appType, int count)
    {
        // Example: the total is 3 and Quest is 5 (possible after ClearTotalNotificationCount);
        // removing 4 clamps the total to 0 and leaves Quest at 1.
        _totalNotificiationCount -= count;
        if (_totalNotificiationCount < 0)
        {
            _totalNotificiationCount = 0;
        }

        _notificationCount[(int)appType] -= count;
        if (_notificationCount[(int)appType] < 0)
        {
            _notificationCount[(int)appType] = 0;
        }

        UpdateNotificationIcon(appType);
        SaveNotificationCount(appType);
        SaveTotalNotificationCount();
    }

    public void ClearNotifications(AppType appType)
    {
        // Subtracting the app's own count keeps the total in step, and the clamp covers a total
        // that was already zeroed.
        _totalNotificiationCount -= _notificationCount[(int)appType];
        if (_totalNotificiationCount < 0)
        {
            _totalNotificiationCount = 0;
        }

        _notificationCount[(int)appType] = 0;
        UpdateNotificationIcon(appType);
        SaveNotificationCount(appType);
        SaveTotalNotificationCount();
    }

    /// <summary>
    /// Only the total and the HUD icon change here; per-app counts and the phone menu icons stay as
    /// they are.
    /// </summary>
    public void ClearTotalNotificationCount()
    {
        _totalNotificiationCount = 0;
        UpdatePhoneHudNotificationIcon();
        SaveTotalNotificationCount();
    }

    public int GetNotificationCount(AppType appType)
    {
        return _notificationCount[(int)appType];
    }

    public int GetTotalNotificationCount()
    {
        return _totalNotificiationCount;
    }

    public void UpdatePhoneHudNotificationIcon()
    {
        // Before the HUD exists this does nothing, but the counts are still saved, so
        // UpdateAllNotificationIcons can resync the icons later.
        if (gtSingleton<HudManager>.Exists() &&
            gtSingleton<HudManager>.Instance.PhoneHud != null)
        {
            gtSingleton<HudManager>.Instance.PhoneHud.SetNotificationIconActive(GetTotalNotificationCount() > 0);
        }
    }

    /// <summary>
    /// Refreshes the HUD icon and then the icon for every app, for use when the menu has been
    /// created after the counts changed.
    /// </summary>
    public void UpdateAllNotificationIcons()
    {
        UpdatePhoneHudNotificationIcon();

        if (gtSingleton<MenuManager>.Exists())
        {
            PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
            if (phoneMenu != null)
            {
                for (int i = 0; i < (int)AppType.AppTypeCount; ++i)
                {
                    phoneMenu.SetNotificationIconActive((AppType)i, GetNotificationCount((AppType)i) > 0);
                }
            }
        }
    }

    private void UpdateNotificationIcon(AppType appType)
    {
        UpdatePhoneHudNotificationIcon();

        if (gtSingleton<MenuManager>.Exists())
        {
            PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
            if (phoneMenu != null)
            {
                phoneMenu.SetNotificationIconActive(appType, GetNotificationCount(appType) > 0);
            }
        }
    }


    private void LoadNotificationCount()
    {
        for (int i = 0; i < (int)AppType.AppTypeCount; ++i)
        {
            // Missing keys default to 0, so a fresh install starts with no badges.
            _notificationCount[i] = PlayerPrefs.GetInt(PLAYER_PREFS_PHONE_NOTIFICATION_COUNT + i, 0);
        }
    }

    private void SaveNotificationCount(AppType appType)
    {
        // Saves only the changed app's key rather than the whole array.
        PlayerPrefs.SetInt(PLAYER_PREFS_PHONE_NOTIFICATION_COUNT + (int)appType, _notificationCount[(int)appType]);
    }

    private void LoadTotalNotificationCount()
    {
        _totalNotificiationCount = PlayerPrefs.GetInt(PLAYER_PREFS_PHONE_TOTAL_NOTIFICATION_COUNT, 0);
    }

    private void SaveTotalNotificationCount()
    {
        PlayerPrefs.SetInt(PLAYER_PREFS_PHONE_TOTAL_NOTIFICATION_COUNT, _totalNotificiationCount);
    }
}
