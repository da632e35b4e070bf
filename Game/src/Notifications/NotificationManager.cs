/*
 * Keeps a stored map from caller-chosen string keys to the ids that a native Android plugin
 * returns for local notifications, so a notification can be replaced or cancelled later by key,
 * even in a later session. The Instance getter creates the single manager on first access. Its
 * constructor fetches the plugin object and reloads the map from PlayerPrefs JSON. Schedule,
 * Cancel and CancelAll each call the plugin first and then rewrite the whole map under one
 * PlayerPrefs key, so the stored copy follows every change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Notifications
{
    #region NotificationManager

    public class NotificationManager
    {
        #region Constructors
        /// <summary>
        /// Private, so the only instance is the one built by Instance.
        /// </summary>
        private NotificationManager()
        {
            using (AndroidJavaClass cls = new AndroidJavaClass("com.dravavik.NotificationLocal"))
            {
                // The plugin object comes from the Java class's static "instance" method and is
                // kept after the using block disposes the class wrapper.
                _plugin = cls.CallStatic<AndroidJavaObject>("instance");
            }

            string stored = PlayerPrefs.GetString(_notificationKey, "");
            _notifications = JSONHelper.ToObject<Dictionary<string, object>>(stored);
            // When nothing is stored, or parsing gives null, the map starts empty so later
            // ContainsKey calls have a dictionary to work on.
            if (_notifications == null)
                _notifications = new Dictionary<string, object>();
        }
        #endregion Constructors

        #region Properties
        public static NotificationManager Instance
        {
            get
            {
                if(_instance == null)
                {
                    _instance = new NotificationManager();
                    // A driver GameObject is created along with the first instance and marked
                    // DontDestroyOnLoad, so it outlives scene changes.
                    var driverObj = new GameObject("NotificationManagerDriver");
                    GameObject.DontDestroyOnLoad(driverObj);
                    _driver = driverObj.AddComponent<NotificationManagerDriver>();
                }
                return _instance;
            }
        }
        private static NotificationManager _instance = null;
        private static NotificationManagerDriver _driver = null;
        #endregion Properties

        #region Public Methods
        public void Schedule(string key, DateTime when, string title, string text, string data)
        {
            // The delay is measured against the local clock, and the cast below drops the
            // fraction: 90.7 seconds becomes 90.
            TimeSpan delay = when - DateTime.Now;
            // Reusing a key cancels the earlier notification first, so each key maps to at most
            // one scheduled id.
            if (_notifications.ContainsKey(key))
                Cancel(key);

            int notificationId = _plugin.Call<int>("scheduleNotification", (long)delay.TotalSeconds, title, string.Empty, text, data);
            if (_notifications.ContainsKey(key))
                _notifications[key] = notificationId;
            else
                _notifications.Add(key, notificationId);
            string updatedData = JSONHelper.ToJson(_notifications);
            PlayerPrefs.SetString(_notificationKey, updatedData);
        }

        /// <summary>
        /// An unknown key only logs a warning; the plugin is not called and nothing is saved.
        /// </summary>
        public void Cancel(string key)
        {
            if (_notifications.ContainsKey(key))
            {
                int notificationId = (int)_notifications[key];
                _plugin.Call("cancelNotification", notificationId);
                _notifications.Remove(key);
                PlayerPrefs.SetString(_notificationKey, JSONHelper.ToJson(_notifications));
            }
            else
            {
                gtLogger.LogWarning("Trying to cancel notification [" + key + "] was not present in stored data");
            }
        }

        public void CancelAll()
        {
            // The plugin's cancel-all call is made whatever the map holds, and then the map is
            // emptied and saved.
            _plugin.Call("cancelNotificationAll");
            _notifications.Clear();
            PlayerPrefs.SetString(_notificationKey, JSONHelper.ToJson(_notifications));
        }
        #endregion Public Methods

        #region Private Members
        /// <summary>
        /// PlayerPrefs key under which the key-to-id map is stored as JSON.
        /// </summary>
        const string _notificationKey = "NotificationsIDs";
        static AndroidJavaObject _plugin;
        /// <summary>
        /// Values are plugin notification ids, read back with an int cast in Cancel.
        /// </summary>
        Dictionary<string, object> _notifications;
        #endregion Private Members
    }
    #endregion NotificationManager
    #region NotificationManagerDriver
    internal sealed class NotificationManagerDriver : MonoBehaviour
    {
    }
    #endregion NotificationManagerDriver
}
