/*
 * Runs the game's per-frame loop, its player energy regeneration, its currency checks and
 * spending, its scene transitions and its analytics event logging, on top of gtGameManager's
 * lifecycle hooks. Startup, focus changes and scene changes reach it through overrides such as
 * OnFirstTimeStartup, OnGainFocus, OnLoseFocus, BeginSceneTransition and PreSceneChange. Each
 * frame, Update and OnUpdate tick the energy timer, the task and command managers, and the
 * two-second feed and phone polls. Network replies come back through callbacks that refresh the
 * user, claim news-feed rewards or offer a restart. The static analytics helpers share gaConfig,
 * inSession and state kept in PlayerPrefs, so InitAnalytics must run before any Log method reads
 * gaConfig.appName.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using pellaNo;
using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Web;
using AppProtos;
using Cost = AppProtos.Cost;
using Notifications;
using gtObjects = pellaNo.Objects;


/// <summary>
/// This is the main gameplay manager that is used to run the gameplay of the game in Unity.
/// </summary>
[ExecuteInEditMode]
public class WELBEREXGameManager : gtGameManager
{
    ///
    /// Data Members
    ///
    public const int ENERGY_AMT_SHOW_TIMER = 7;
    /// <summary>
    /// While true, Update does not award energy even when the award time has passed, and the
    /// countdown keeps running below zero.
    /// </summary>
    public bool regenPaused = false;
    /// <summary>
    /// Set by InitEnergy so that the first server energy value sets the regen timer once and later
    /// calls do nothing.
    /// </summary>
    private bool energyInitialized = false;
    public string startupScene = "start_screen";
    public static readonly string kCommandName_RestVar = "reset_var";
    public static readonly string kCommandName_AddThreshold = "add_threshold";
    public static readonly string kCommandName_AddRole = "add_role";
    /// <summary>
    /// Read by BeginSceneTransition to pick which scene suffix to load, and reset to false by
    /// OnRestart.
    /// </summary>
    private bool bPlayerInPrivomexVision = false;
    /// <summary>
    /// Set up by m_commandManager.Init() in OnFirstTimeStartup.
    /// </summary>
    private WELBEREXDebugCommandManager m_commandManager = new WELBEREXDebugCommandManager();

    /// <summary>
    /// The player.
    /// </summary>
    public Player Player { get; set; }
    /// <summary>
    /// Read by TogglePrivomexVision, where constrainX being set blocks the toggle.
    /// </summary>
    public gtObjects.SceneCamera SceneCamera { get; set; }

    /// <summary>
    /// BeginSceneTransition swaps one suffix for the other at the end of a scene name to pick the
    /// normal or the vision version of the same location.
    /// </summary>
    private static readonly string sceneSuffix_normal = "_normal";
    private static readonly string sceneSuffix_privomexVision = "_katyvision";
    
    // Message Testing
    public bool DisableClientMessenging = false;
    /// <summary>
    /// News-feed rewards waiting to be claimed. FeedMessagePoll only looks at index 0 and reads
    /// Count without a null check, so the list must be set before phone-call locations poll.
    /// </summary>
    public List<UserNewsfeedData> pendingFeedMessages;
    /// <summary>
    /// The feed entry whose claim request is in flight. While it is non-null FeedMessagePoll starts
    /// no other claim, and RestClaimFeedSuccess clears it on every path.
    /// </summary>
    private UserNewsfeedData showingFeedMessage = null;
    /// <summary>
    /// Filled by GetSceneNPCs after each scene load. It keeps every found character, including the
    /// ones it deactivates.
    /// </summary>
    public CharacterFactoryComponent[] sceneNPCs;


    ///
    /// Serialized Data
    ///
    [Serializable]
    public class SSaveData
    {
        /// <summary>
        /// Scene to resume in. PreSceneChange writes it unless the target scene has saving disabled
        /// or is on the blacklist.
        /// </summary>
        public string lastLocation = null;
        /// <summary>
        /// The scene that was active before the last change. LoadPreviousLocation goes back to it.
        /// </summary>
        public string previousLocation = null;
    }
    /// <summary>
    /// Filled by RegisterSerializedData in OnFirstTimeStartup. It stays null if no serialization
    /// manager exists, which LoadPreviousLocation checks for.
    /// </summary>
    SSaveData m_saveData = null;

    /// <summary>
    /// Seconds between message checks. MessageCheckCb adds it to the current time to set
    /// m_nextMessageCheck.
    /// </summary>
    private uint m_messageCheckDelay = 10;
    private uint m_nextMessageCheck = 0;
    
    // Client messaging stuff
    private gtMessengerClient m_msgClientPlayer = null;
    /// <summary>
    /// Created by SetupMessageTesting together with m_msgClientPlayer. UpdateMessageTesting does
    /// nothing while either is null.
    /// </summary>
    private gtMessengerClient m_msgClientDevice = null;



    /// <summary>
    /// Seconds-since-1970 moment after which OnGainFocus may send a user refresh.
    /// SetUserRefreshTimer sets it.
    /// </summary>
    private uint m_userRefreshTimer = 0;
    /// <summary>
    /// The quit confirmation currently queued by the back key, or null. CheckBackKey uses it to
    /// toggle the box open and closed.
    /// </summary>
    private DecisionConfirmationBox ExitBox = null;
    private uint m_checkPhoneTimer = 0;
    /// <summary>
    /// UTC moment of the next energy award. Update compares it with the clock each frame, and
    /// UpdateTimer and UpdateEnergy move it forward.
    /// </summary>
    private DateTime timeToAwardEnergy = gtHelpers.GetUTCTime();
    /// <summary>
    /// Time left until timeToAwardEnergy, refreshed each frame. It goes negative once the award is
    /// due.
    /// </summary>
    private TimeSpan delta = new TimeSpan();

    /// <summary>
    /// Project recorded by LogProjectStarted when a quest goal matches. LogSessionStop reports it
    /// as failed if the app closes while it is still running.
    /// </summary>
    private static ProjectInstance lastStartedProject = null;
    /// <summary>
    /// Next UTC moments at which FeedMessagePoll and PhoneCallPoll may run. Each poll pushes its
    /// own timer two seconds ahead.
    /// </summary>
    private DateTime feedTimer;
    private DateTime phoneTimer;

    /// <summary>
    /// Shared by every Log method. Each one checks appName before logging, so this must be built by
    /// InitAnalytics first.
    /// </summary>
    static ZenmetorAnalyticsConfig gaConfig;
    /// <summary>
    /// Scene that was loaded when lastStartedProject began. It is matched against the project's
    /// working-stage scenes on session stop.
    /// </summary>
    static string lastStartedProjectLevel = string.Empty;
    /// <summary>
    /// True while a quest-complete dialog is open. It is cleared in that dialog's close callback.
    /// </summary>
    private bool collectOpen = false;
    /// <summary>
    /// Guards LogSessionStart and LogSessionStop so that repeated focus events log one start per
    /// stop.
    /// </summary>
    static bool inSession = false;

    ///
    /// Public Functions
    ///
    public static WELBEREXGameManager Instance { get { return (WELBEREXGameManager)gtGameManager.instance; } }
    /// <summary>
    /// The setter stores the given time plus one regen interval, so assigning now means an award
    /// one interval later. The getter returns the stored time as is.
    /// </summary>
    public DateTime TimeToAwardEnergy
    {
        get { return timeToAwardEnergy; }
        set { timeToAwardEnergy = value.AddMinutes(StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes); }
    }
    /// <summary>
    /// Play-time clock. currentStartSeconds is when the current unsaved stretch began, and
    /// savedSeconds holds the total already written to PlayerPrefs.
    /// </summary>
    private uint currentStartSeconds = 0;
    private uint savedSeconds = 0;

    /// <summary>
    /// Runs only in play mode once the HUD exists. It awards energy when the award time has passed
    /// and shows the countdown while energy is low.
    /// </summary>
    private void Update()
    {
        // Keeps the base manager's frame work running before the energy logic.
        base.Update();
        // Because of ExecuteInEditMode this also runs in the editor, so the isPlaying check keeps
        // energy logic out of edit mode.
        if (Application.isPlaying && gtObjects.gtSingleton<HudManager>.Exists())
        {
            delta = timeToAwardEnergy - gtHelpers.GetUTCTime();
            // A negative delta means at least one award is due. UpdateEnergy works out how many
            // intervals passed and moves the timer forward.
            if (delta < TimeSpan.Zero)
            {
                if (regenPaused == false)
                {
                    UpdateEnergy(delta);
                }
            }

            // The countdown is shown only while energy is below ENERGY_AMT_SHOW_TIMER (7). It
            // passes the minute and second parts of the time left.
            if (Player.CurEnergy < ENERGY_AMT_SHOW_TIMER)
            {
                // Update UI for energy
                gtObjects.gtSingleton<HudManager>.Instance.ProgressHud.UpdateEnergyCountdown(delta.Minutes, delta.Seconds);
            }
        }
    }

    /// <summary>
    /// Clears every scheduled local notification, then, when the app is being left, schedules
    /// return reminders and energy, project and feed alerts. With exitedApp false it only cancels.
    /// Any exception is logged with the flag instead of being thrown.
    /// </summary>
    private void UpdateLocalNotifications(bool exitedApp)
    {
        try
        {
            // Cancelling first means each exit starts with a fresh set and a resume removes alerts
            // that are no longer wanted.
            Notifications.NotificationManager.Instance.CancelAll();

            // Reminders at 1, 3, 7, 14 and 30 days after leaving, each with its own id and
            // localized title and body.
            if (exitedApp)
            {
                //notification._1_Day
                var day1 = DateTime.Now;
                day1 = day1.AddDays(1);
                Notifications.NotificationManager.Instance.Schedule("1_day", day1, Localization.Get("LOC_NOTIFICATION_1_DAY_TITLE"), Localization.Get("LOC_NOTIFICATION_1_DAY_BODY"), null);

                //notification._3_Day
                var day3 = DateTime.Now;
                day3 = day3.AddDays(3);
                Notifications.NotificationManager.Instance.Schedule("3_day", day3, Localization.Get("LOC_NOTIFICATION_3_DAY_TITLE"), Localization.Get("LOC_NOTIFICATION_3_DAY_BODY"), null);

                //notification._7_Day
                var day7 = DateTime.Now;
                day7 = day7.AddDays(7);
                Notifications.NotificationManager.Instance.Schedule("7_day", day7, Localization.Get("LOC_NOTIFICATION_7_DAY_TITLE"), Localization.Get("LOC_NOTIFICATION_7_DAY_BODY"), null);

                //notification._14_Day
                var day14 = DateTime.Now;
                day14 = day14.AddDays(14);
                Notifications.NotificationManager.Instance.Schedule("14_day", day14, Localization.Get("LOC_NOTIFICATION_14_DAY_TITLE"), Localization.Get("LOC_NOTIFICATION_14_DAY_BODY"), null);

                //notification._30_Day
                var day30 = DateTime.Now;
                day30 = day30.AddDays(30);
                Notifications.NotificationManager.Instance.Schedule("30_day", day30, Localization.Get("LOC_NOTIFICATION_30_DAY_TITLE"), Localization.Get("LOC_NOTIFICATION_30_DAY_BODY"), null);

                // Schedules a "full energy" alert only when energy is below max.
                int energyDifference = Player.MaxEnergy - Player.CurEnergy;
                if (energyDifference > 0)
                {
                    delta = timeToAwardEnergy - gtHelpers.GetUTCTime();
                    var energy = DateTime.Now;
                    // The fire time is the next award time plus one interval for each further
                    // point. Example: max 20, current 17, interval 5 minutes, 2 minutes to the
                    // next award gives difference 3, which becomes 2, so addTime is 10 and the
                    // alert fires in 12 minutes.
                    energy = energy.Add(delta);
                    energyDifference--;
                    double addTime = (energyDifference * StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes);
                    energy = energy.AddMinutes(addTime);
                    // Skips the alert when the total offset is not positive, which means energy
                    // would already be full.
                    if (addTime + delta.TotalMinutes > 0)
                    {
                        Notifications.NotificationManager.Instance.Schedule("energy", energy, Localization.Get("LOC_NOTIFICATION_ENERGY_TITLE"), Localization.Get("LOC_NOTIFICATION_ENERGY_BODY"), null);
                    }
                }

                //FEATURE: Recording Project
                if (ProjectManager.Instance != null)
                {
                    ProjectInstance project = ProjectManager.Instance.CurrActiveProject;
                    // Project alerts apply only once the active project has reached the Working
                    // stage.
                    if (project != null && project.basicData.stage >= (int)EProjectStage.Working)
                    {
                        double timeEnd = project.basicData.stageStartedTime + project.basicData.workingStageDuration;
                        // Seconds left in the working stage, taken from its start time plus its
                        // duration.
                        double timeLeft = timeEnd - gtTimer.CurrentRealTime;

                        // A "10 minutes left" alert is scheduled only when more than 600 seconds
                        // remain. It fires at now plus timeLeft minus 600.
                        if (timeLeft > 600)
                        {
                            double time10Minutes = timeLeft - 600;
                            DateTime time10MinutesDate = DateTime.Now;
                            time10MinutesDate = time10MinutesDate.AddSeconds(time10Minutes);

                            string notificationBody = Localization.Get("LOC_NOTIFICATION_10_MINUTE_MARK_BODY");
                            Notifications.NotificationManager.Instance.Schedule("10_minute_mark", time10MinutesDate, Localization.Get("LOC_NOTIFICATION_10_MINUTE_MARK_TITLE"), notificationBody, null);
                        }

                        // Half-way alerts are only for working stages of at least 7200 seconds,
                        // and only while the half-way point is still ahead. Example: duration
                        // 7200, 1000 seconds in, timeLeft 6200, half 3600, so the alert fires in
                        // 2600 seconds.
                        if (project.basicData.workingStageDuration >= 7200)
                        {
                            double halfWayPoint = project.basicData.workingStageDuration / 2;
                            if (halfWayPoint < timeLeft)
                            {
                                double timeHalfWay = timeLeft - halfWayPoint;
                                DateTime timeHalfWayDate = DateTime.Now;
                                timeHalfWayDate = timeHalfWayDate.AddSeconds(timeHalfWay);

                                string notificationBody = Localization.Get("LOC_NOTIFICATION_HALF_WAY_MARK_BODY");
                                Notifications.NotificationManager.Instance.Schedule("half_way_mark", timeHalfWayDate, Localization.Get("LOC_NOTIFICATION_HALF_WAY_MARK_TITLE"), notificationBody, null);
                            }
                        }
                    }
                }

                if (Instance.pendingFeedMessages != null && Instance.pendingFeedMessages.Count > 0)
                {
                    // One alert per pending feed entry that carries fame, keyed by project id so
                    // entries for different projects do not replace each other.
                    for (int i = 0; i < Instance.pendingFeedMessages.Count; i++)
                    {
                        if (Instance.pendingFeedMessages[i].fame > 0)
                        {
                            // dateClaimable and CurrentRealTimeInMilliseconds are both
                            // milliseconds, so their difference is the wait until the reward can
                            // be claimed.
                            DateTime claimableTime = System.DateTime.Now.AddMilliseconds(Instance.pendingFeedMessages[i].dateClaimable - gtTimer.CurrentRealTimeInMilliseconds);
                            string notificationBody = Localization.Get("LOC_NOTIFICATION_GAINED_FANS_FROM_PROJECT");
                            Notifications.NotificationManager.Instance.Schedule("gained_fans_project_" + Instance.pendingFeedMessages[i].projectId, claimableTime, Localization.Get("LOC_NOTIFICATION_GAINED_FANS_FROM_PROJECT_TITLE"), notificationBody, null);
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            gtLogger.LogError("Notification Exception:" + e + " exitedApp:" + exitedApp);
        }
    }


    /// <summary>
    /// Applies the first server energy value through UpdateTimer and ignores later calls.
    /// OnFirstTimeStartup calls it with the login energy.
    /// </summary>
    public void InitEnergy(float energy)
    {
        if (!energyInitialized)
        {
            UpdateTimer(energy);
            energyInitialized = true;
        }
    }

    /// <summary>
    /// Update timer based on how much energy the player gets sent from the server.
    /// </summary>
    /// <param name="serverEnergy"></param>
    public void UpdateTimer(float serverEnergy)
    {
        // diff is how far the server's energy is ahead of the local value. A negative diff leaves
        // the timer alone.
        float diff = serverEnergy - Player.CurEnergy;
        if (diff >= 0)
        {
            // Each point of diff takes interval/perInterval minutes off the next award. Example:
            // interval 5, 1 per interval, diff 0 gives 5 minutes and diff 1 gives 0 minutes, so
            // the award is due at once.
            float timeToAdd = StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes - (diff * (StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes / (float)StaticDataManager.Instance.GameConstants.energyRegenerationRatePerInterval));
            timeToAwardEnergy = gtHelpers.GetUTCTime().AddMinutes(timeToAdd);
        }
    }

    /// <summary>
    /// Update the player's energy based on the timer and current energy.
    /// </summary>
    /// <param name="delta">Delta.</param>
    private void UpdateEnergy(TimeSpan delta)
    {
        // delta is negative here, so flooring it in whole intervals and negating counts the awards
        // due. Example: interval 5 and delta -7 minutes gives floor(-1.4) = -2, so 2 awards.
        int numIncrements = -1 * (int)Math.Floor((delta.TotalMinutes / (StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes)));

        // Adds energyRegenerationRatePerInterval for each interval that passed.
        int energyToUpdate = Player.CurEnergy + (numIncrements) * StaticDataManager.Instance.GameConstants.energyRegenerationRatePerInterval;

        //capping energy to max if we go over the max energy
        if (WELBEREXGameManager.Instance.Player.MoreThanMaxEnergy(energyToUpdate) == true)
        {
            // Caps the result at max. If energy is already above max, for example from a reward,
            // it is kept as it is and not lowered to the cap.
            if (WELBEREXGameManager.Instance.Player.MoreThanMaxEnergy(Player.CurEnergy) == false)
            {
                energyToUpdate = WELBEREXGameManager.Instance.Player.MaxEnergy;
            }
            else
            {
                energyToUpdate = Player.CurEnergy;
            }
        }

        // Only calls SetEnergy when the value actually changes.
        if (energyToUpdate != Player.CurEnergy)
        {
            Player.SetEnergy(energyToUpdate);
        }

        //update timer for next increment of energy
        double timeToAdd = StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes;
        // The time already past the due moment, taken modulo one interval, is subtracted so that
        // the next award keeps the original rhythm. Example: 7 minutes late with interval 5 leaves
        // 2 minutes, so the next award is in 3.
        if (delta.TotalSeconds < 0)
        {
            double secondsAfterNegativeIntervals = Math.Abs(delta.TotalSeconds);
            timeToAdd -= Mathf.Repeat((float)(secondsAfterNegativeIntervals / 60.0), (float)StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes);
        }
        timeToAwardEnergy = gtHelpers.GetUTCTime().AddMinutes(timeToAdd);
    }

    /// <summary>
    /// Swap between privomex vision state (heightened energy gain) and reality state
    /// </summary>
    public void TogglePrivomexVision()
    {
        // Flips the current vision state. Nothing happens during a scene transition.
        if (IsSceneTransition) { return; }

        TogglePrivomexVision(!bPlayerInPrivomexVision);
    }

    /// <summary>
    /// Sets vision on or off and reloads the current scene. BeginSceneTransition then picks the
    /// suffixed scene for the new state.
    /// </summary>
    public void TogglePrivomexVision(bool bEnable)
    {
        if (IsSceneTransition) { return; }

        // Refuses while a modal menu or modal notification is on top, or while the scene camera
        // has constrainX set, so the state and the scene stay in step.
        if ((gtObjects.gtSingleton<MenuManager>.Instance.GetTopMenu() != null && gtObjects.gtSingleton<MenuManager>.Instance.GetTopMenu().IsModal) ||
            (gtObjects.gtSingleton<NotificationManager>.Instance.GetTopNotification() != null && gtObjects.gtSingleton<NotificationManager>.Instance.GetTopNotification().IsModal) ||
            WELBEREXGameManager.Instance.SceneCamera.constrainX)
        {
            return;
        }

        bPlayerInPrivomexVision = bEnable;
        Player.SetPrivomexVision(bPlayerInPrivomexVision);

        // Reloads the loaded level by name. The suffix swap happens inside BeginSceneTransition,
        // not here.
        gtGameManager.StartSceneTransition(Application.loadedLevelName);
    }

    // This function is called to set the messageTesting object variables.
    public void SetupMessageTesting()
    {
        // Needs the network manager for the host path and does nothing without it.
        if (gtStaticComponent<gtNetworkManager>.Exists() == false) return;

        m_messageCheckDelay = 10;
        // The first message check may happen m_messageCheckDelay (10) seconds from now.
        m_nextMessageCheck = gtHelpers.SecondsSince1970() + m_messageCheckDelay;

        // Host and salts are static on gtMessengerClient and are shared by both clients created
        // below.
        gtMessengerClient.HostUrl = gtStaticComponent<gtNetworkManager>.Instance.HostPath;
        gtMessengerClient.GetSalt = "YOUR_MESSENGER_GET_SALT";
        gtMessengerClient.SendSalt = "YOUR_MESSENGER_SEND_SALT";
        gtMessengerClient.DeleteSalt = "YOUR_MESSENGER_DELETE_SALT";

        // Both clients share the same receive and triage callbacks, so their messages are handled
        // in the same way.
        m_msgClientPlayer = new gtMessengerClient("001", MessageCheckCb, triageCb);
        m_msgClientDevice = new gtMessengerClient("002", MessageCheckCb, triageCb);
    }


    // Must be called at regular intervals.
    private void UpdateMessageTesting()
    {
        // Skips polling when the network manager is missing, either client is missing, or
        // messaging is turned off for testing.
        if (gtStaticComponent<gtNetworkManager>.Exists() == false
            || m_msgClientPlayer == null || m_msgClientDevice == null
            || DisableClientMessenging == true)
        {
            return;
        }

        uint timestamp = gtHelpers.SecondsSince1970();

        // Periodically check for new messages.
        if (timestamp > m_nextMessageCheck)
        {
            // CODE HACK: FORCE NO MESSAGES CHECK
            m_nextMessageCheck = 1913921288;
        }
    }

    void MessageCheckCb(gtMessengerClient client, List<gtMessage> messages)
    {
        // Each reply sets the next check m_messageCheckDelay seconds later, even when the list is
        // null.
        m_nextMessageCheck = gtHelpers.SecondsSince1970() + m_messageCheckDelay;

        if (messages == null)
        {
            return;
        }

        foreach (gtMessage message in messages)
        {
            gtLogger.Log("WELBEREXGameManager", "Got message with type {0} from {1}.", message.MsgType, message.FromUuid);

            // Type 10 carries an item unlock. Only a non-empty item_name queues the unlock, and
            // the title and message are only logged.
            if (message.MsgType == 10)      // New Item Unlock
            {
                if (message.MsgData["item_name"] != null)
                {
                    string unlockName = (string)message.MsgData["item_name"];
                    if (!string.IsNullOrEmpty(unlockName))
                    {
                        string title = (string)message.MsgData["dialog_title"];
                        string msg = (string)message.MsgData["msg"];
                        if (!string.IsNullOrEmpty(title) && !string.IsNullOrEmpty(msg))
                        {
                            gtLogger.Log("WELBEREXGameManager", "{0} \n {1}", title, msg);
                        }

                        WELBEREXPlayerCharacterManager.QueneUnlock(unlockName);
                    }
                }
            }
        }
    }

    // Each message is inspected here to determine how to triage and handle the request.
    TriageResult triageCb(gtMessengerClient client, gtMessage message)
    {
        // Every message is marked for handling, whichever client or message it is.
        return TriageResult.Handle;
    }

    /// <summary>
    /// Compares the player's balance of the given cost type with the amount and shows the
    /// insufficient-funds dialog on a shortfall. Unknown cost types return false with no dialog.
    /// Example: soft currency 100 and cost 150 gives -50, so the dialog is shown and false
    /// returned.
    /// </summary>
    public override bool CheckCost(Cost.Type costType, int amount)
    {
        AwardableEnum currencyType = AwardableEnum.Cash;
        long playerAmount = 0;
        switch (costType)
        {
            case Cost.Type.SoftCurrency:
                playerAmount = Player.CurSoftCurrency;
                currencyType = AwardableEnum.Cash;
                break;
            case Cost.Type.HardCurrency:
                playerAmount = Player.CurHardCurrency;
                currencyType = AwardableEnum.Gems;
                break;
            case Cost.Type.Energy:
                playerAmount = Player.CurEnergy;
                currencyType = AwardableEnum.Energy;
                break;
            default:
                return false;
        }

        if (playerAmount - amount < 0)
        {
            DialogueBox.DisplayInsufficientFundsDialog(costType);

            return false;
        }

        return true;
    }

    /// <summary>
    /// Spends only after CheckCost passes, so a shortfall shows the dialog and changes nothing.
    /// Soft and hard currency spending is logged to analytics only when a task is given, and energy
    /// spending is never logged here.
    /// </summary>
    public override void SpendCost(Task task, Cost.Type costType, int amount)
    {
        if (CheckCost(costType, amount))
        {
            switch (costType)
            {
                case Cost.Type.SoftCurrency:
                    long softCurrency = Player.CurSoftCurrency - amount;
                    Player.SetSoftCurrency(softCurrency);
                    if (task != null)
                    {
                        LogSCExpenditure("", task.Definition.TaskId, amount, "Task", "");
                    }
                    break;
                case Cost.Type.HardCurrency:
                    long hardCurrency = Player.CurHardCurrency - amount;
                    Player.SetHardCurrency(hardCurrency);
                    if (task != null)
                    {
                        LogHCExpenditure("", task.Definition.TaskId, amount, "Task", "");
                    }
                    break;
                case Cost.Type.Energy:
                    int energy = Player.CurEnergy - amount;
                    Player.SetEnergy(energy);
                    break;
                default:
                    gtLogger.LogWarning("WELBEREXGameManager", "Can't find a matching cost type!");
                    break;
            }
        }
    }

    /// <summary>
    /// Set the player's currency to a final value. Used for double or nothing minigames
    /// </summary>
    /// <param name="costType">Cost type.</param>
    /// <param name="finalAmount">Final amount.</param>
    public override void SpendCostFinalAmount(Cost.Type costType, long finalAmount)
    {
        // diff is the current balance minus the target. An unknown type leaves it at 0, so nothing
        // is spent.
        long diff = 0;
        switch (costType)
        {
            case Cost.Type.SoftCurrency:
                diff = Player.CurSoftCurrency - finalAmount;
                break;
            case Cost.Type.HardCurrency:
                diff = Player.CurHardCurrency - finalAmount;
                break;
            case Cost.Type.Energy:
                diff = Player.CurEnergy - finalAmount;
                break;
            default:
                gtLogger.LogWarning("WELBEREXGameManager", "Can't find a matching cost type!");
                break;
        }

        // The assertions expect diff to fit in an int and not to be negative, because this method
        // can only lower a balance.
        CIEDebug.Assert(Int32.MinValue <= diff && diff <= Int32.MaxValue, "Over/Underflow converting currency value " + diff);
        CIEDebug.Assert(0 <= diff, string.Format("SpendCost trying to increase player '{0}' to '{1}'", costType.ToString(), finalAmount));

        // Only a positive diff is spent, through SpendCost with no task. Example: soft 500 and
        // target 200 spends 300. A target above the balance spends nothing.
        if (diff > 0)
        {
            SpendCost(null, costType, (int)diff);
        }
    }

    /// <summary>
    /// First-run setup in play mode: timers, command buffer controller, messaging, quest, dialogue
    /// and random-quest managers, save-data registration, energy, poll timers, notifications and
    /// the play-time clock.
    /// </summary>
    protected override void OnFirstTimeStartup()
    {
        // In edit mode ExecuteInEditMode would otherwise start gameplay systems in the editor.
        if (!Application.isPlaying) { return; }

        base.OnFirstTimeStartup();
        SetUserRefreshTimer();
        // The phone timer is set only when the HUD has a phone.
        if (HudManager.Instance.PhoneHud != null)
        {
            SetPhoneCheckTimer();
        }

        if (gtStaticComponent<gtCommandBufferManager>.Exists())
        {
            gtStaticComponent<gtCommandBufferManager>.Instance.SetController<GameCommandBufferController>();
        }

        // Messaging clients are made only when the network is enabled. Otherwise
        // UpdateMessageTesting keeps returning at once because the clients are null.
        if (gtGameManager.instance.disableNetwork == false)
        {
            SetupMessageTesting();
        }

        // A fresh gtPlayerBase takes its level from Player, so Player must already be set.
        PlayerData = new gtPlayerBase();
        PlayerData.Level = Player.Level;

        WELBEREXQuestUIManager.Instance.Initialize();

        WELBEREXDialogueUIManager.Create();

        WELBEREXRandomQuestManager.Create();

        // Create must come before Initialize because Instance is read right after it.
        WELBEREXRandomQuestManager.Instance.Initialize();

        AchievementLeaderboardData.Init();
        CustomizationMenu.notificationData.Init();
        WELBEREXUtilities.ProcessNewBodyItemsUnlocked();

		WELBEREXInterstitialAdManager.Instance.Initialize();

        m_commandManager.Init ();

        // Gameplay Save
        if( gtStaticComponent<gtSerializationManager>.Exists() )
        {
            // Binds m_saveData to the "GMSD" entry. PreSceneChange and LoadPreviousLocation read
            // it later.
            gtStaticComponent<gtSerializationManager>.Instance.RegisterSerializedData( "GMSD", "game_manager", 1, out m_saveData);
        }

        // Energy
        InitEnergy(PlayerLoginValues.Instance.ServerEnergy);
        // The first feed and phone polls wait two seconds after startup.
        feedTimer = gtHelpers.GetUTCTime().AddSeconds(2);
        phoneTimer = gtHelpers.GetUTCTime().AddSeconds(2);

        // This will instantiate the notification manager
        Notifications.NotificationManager.Instance.ToString();

        // Starts the play-time clock from the seconds saved in PlayerPrefs.
        InitPlaySeconds();
    }

    protected override void OnStart()
    {
        base.OnStart();
        if (gtStaticComponent<gtTaskManager>.Exists())
        {
            // Starts three quest task categories by hashed name, each with int.MaxValue as the
            // last argument.
            gtStaticComponent<gtTaskManager>.Instance.StartCategory(TaskTypes.Quest, gtHelpers.Hash("quest_task"), int.MaxValue);
            gtStaticComponent<gtTaskManager>.Instance.StartCategory(TaskTypes.Quest, gtHelpers.Hash("masteries_test"), int.MaxValue);
            gtStaticComponent<gtTaskManager>.Instance.StartCategory(TaskTypes.Quest, gtHelpers.Hash("add_task"), int.MaxValue);
        }
    }

    /// <summary>
    /// Per-frame gameplay work. The task manager and command buffer manager are used without an
    /// existence check, so both must exist before the first update.
    /// </summary>
    protected override void OnUpdate(bool isLoading)
    {
        base.OnUpdate(isLoading);

	ChatManager.Instance.Update();

        gtStaticComponent<gtTaskManager>.Instance.Update();

        // Command Buffer Playback
        gtStaticComponent<gtCommandBufferManager>.Instance.DoCommand();

        UpdateMessageTesting();

        // Feed and phone polling runs only in locations that allow phone calls.
        if (gtGameManager.currentLocation != null && gtGameManager.currentLocation.AllowsPhoneCalls)
        {
            FeedMessagePoll();
            PhoneCallPoll();
        }

        CheckQuestCompletion();
        CheckBackKey();
    }

    /// <summary>
    /// On resume it starts an analytics session, cancels pending local notifications and restarts
    /// the ad timer.
    /// </summary>
    protected override void OnGainFocus()
    {
        base.OnGainFocus();
        LogSessionStart();

        UpdateLocalNotifications(false);


        // On resume app, check if we should do a user refresh
        if (m_userRefreshTimer < gtHelpers.SecondsSince1970() && NetworkRestCenter.Instance.FindActiveRequest(typeof(RestUserRefresh)) == null)
        {
            RestUserRefresh refreshRequest = new RestUserRefresh(ProcessUserRefreshResponse, RestFailureRestart);
            NetworkRestCenter.Instance.Execute(refreshRequest);
        }

        WELBEREXInterstitialAdManager.Instance.RestartTimer();
    }

    /// <summary>
    /// On pause it ends the analytics session, schedules return notifications and sends the batch
    /// of clicked tasks.
    /// </summary>
    protected override void OnLoseFocus()
    {
        base.OnLoseFocus();
        LogSessionStop();

        UpdateLocalNotifications(true);

        if (gtStaticComponent<gtTaskManager>.Instance != null)
        {
            gtStaticComponent<gtTaskManager>.Instance.SendTaskClickedBatch();
        }
    }

    /// <summary>
    /// App exit does the same session stop and notification scheduling as losing focus.
    /// </summary>
    protected override void OnAppExit()
    {
        base.OnAppExit();
        LogSessionStop();

        UpdateLocalNotifications(true);
    }

    /// <summary>
    /// The Escape key closes the topmost layer first: a notification, then a menu, then a picker.
    /// With nothing open it toggles a quit confirmation.
    /// </summary>
    private void CheckBackKey()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (gtObjects.gtSingleton<NotificationManager>.Instance.GetTopNotification() != null)
            {
                gtObjects.gtSingleton<NotificationManager>.Instance.GetTopNotification().Back();
                return;
            }

            if (gtObjects.gtSingleton<MenuManager>.Instance.GetTopMenu() != null)
            {
                gtObjects.gtSingleton<MenuManager>.Instance.GetTopMenu().Back();
                return;
            }

            if (gtObjects.gtSingleton<PickerManager>.Instance.GetCurPicker() != null)
            {
                gtObjects.gtSingleton<PickerManager>.Instance.GetCurPicker().Back();
                return;
            }


            // The first press queues a quit box. A second press while it exists closes it instead
            // of stacking another.
            if (ExitBox == null)
            {
                string title = Localization.Get("LOC_QUIT");
                string cancel = Localization.Get("LOC_CANCEL");
                string body = Localization.Get("LOC_UI_QUIT_APPLICATION_CONFIRMATION");
                ExitBox = DecisionConfirmationBox.Create(title, body, new EventDelegate(() =>
                {
                    Application.Quit();
                }), new EventDelegate(() =>
                {
                    // The cancel action closes the box and, once closing finishes, clears ExitBox
                    // so a later Escape creates a new one.
                    gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(ExitBox);

                    EventDelegate.Add(ExitBox.onCloseComplete, () =>
                    {
                        ExitBox = null;
                    });
                }), title, cancel);

                gtObjects.gtSingleton<NotificationManager>.Instance.QueueNotification(ExitBox);
            }
            else
            {
                gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(ExitBox);

                EventDelegate.Add(ExitBox.onCloseComplete, () =>
                {
                    ExitBox = null;
                });
            }
        }
    }

    /// <summary>
    /// Example: a 5-minute interval sets the timer 300 seconds from now.
    /// </summary>
    private void SetUserRefreshTimer()
    {
        m_userRefreshTimer = gtHelpers.SecondsSince1970() + StaticDataManager.Instance.GameConstants.userRefreshIntervalInMinutes * 60;
    }

    /// <summary>
    /// Resets the refresh timer. If the static data version differs from the server's, it asks for
    /// a restart. Otherwise it syncs server time and logs in again with the stored login and social
    /// ids.
    /// </summary>
    private void ProcessUserRefreshResponse(UserRefreshResponse response)
    {
        SetUserRefreshTimer();

        // Check versions and force a refresh if they don't match
        if (StaticDataManager.Instance.GetVersion() != response.staticVersion)
        {
            string title = Localization.Get("LOC_UI_RESTART");
            string body = Localization.Get("LOC_UI_RESTART_FOR_NEW_DATA");
            ConfirmationBox confirmBox = null;
            confirmBox = ConfirmationBox.Create(title, body, title, new EventDelegate(() => {
                gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
                Restart();
            }));
            gtObjects.gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox);
        }
        else
        {
            gtHelpers.SyncServerTime(response.serverTime);

            // A successful login goes on to SuccessLogin, and a failure offers a restart.
            RestLogin restLogin = new RestLogin(PlayerLoginValues.Instance.StoredLoginId, SocialManager.Instance.UserId, SocialManager.Instance.Facebook.FBAccessToken, UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked, SuccessLogin, RestFailureRestart);
            NetworkRestCenter.Instance.Execute(restLogin);
        }
    }

    /// <summary>
    /// Destroys the player character, clears assets and drops pending requests before asking the
    /// base manager to restart with destroyObject true.
    /// </summary>
    public void Restart()
    {
        Player.DestroyPlayerCharacter();
        AssetManager.Instance.ClearAllAssets();
        NetworkRestCenter.Instance.RemoveAllRequests();

        gtGameManager.instance.Restart(true);
    }

    /// <summary>
    /// On an existing or new user it processes the login and moves to the user's saved location.
    /// Any other status offers a restart.
    /// </summary>
    private void SuccessLogin(RestLogin restLogin)
    {
        //check if user was found
        switch (restLogin.PayloadReply.status)
        {
            case UserLoginResponse.Status.ExistingUserFound:
            case UserLoginResponse.Status.NewUserCreated:
                {
                    // Only the first user in the reply is used.
                    User user = restLogin.PayloadReply.users[0];
                    PlayerLoginValues.Instance.ProcessLoginRespone(restLogin.PayloadReply, user);

                    // LocationById is indexed directly, so the user's location id must exist in
                    // the static data.
                    AppProtos.Location loc = StaticDataManager.Instance.LocationById[(uint)user.locationId];
                    gtGameManager.StartSceneTransition(loc.asset);
                    break;
                }
            default:
                {
                    RestFailureRestart(null);
                    break;
                }
        }
    }

    /// <summary>
    /// The error is not read. Every failure shows the same restart prompt, and confirming it runs
    /// Restart.
    /// </summary>
    private void RestFailureRestart(Error error)
    {
        string title = Localization.Get("LOC_UI_RESTART");
        string body = Localization.Get("LOC_UI_RESTART_FOR_NEW_USER");
        ConfirmationBox confirmBox = null;
        confirmBox = ConfirmationBox.Create(title, body, title, new EventDelegate(() => {
            gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
            Restart();
        }));
        gtObjects.gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox);
    }

    /// <summary>
    /// Runs every two seconds. It forwards a new dialogue feed to the phone HUD and, when no claim
    /// is in flight, claims the oldest pending news-feed reward once its claim time has passed.
    /// </summary>
    private void FeedMessagePoll()
    {
        TimeSpan delta = (feedTimer - gtHelpers.GetUTCTime());
        if (delta < TimeSpan.Zero)
        {
            feedTimer = gtHelpers.GetUTCTime().AddSeconds(2);

            //Poll for new feed message
            DialogueNodeData feed = GetIncomingFeed();
            if (feed != null)
            {
				HudManager.Instance.PhoneHud.IncomingFeed(feed);
            }

            //Poll for new News Feed message
            if (showingFeedMessage == null)
            {
                // dateClaimable is compared in milliseconds since 1970.
                UInt64 timeNow = (UInt64)gtHelpers.MillisecondsSince1970();

                if (pendingFeedMessages.Count > 0)
                {
                    UserNewsfeedData messageData = pendingFeedMessages[0];

                    if (messageData.dateClaimable < timeNow)
                    {
                        SendClaimFeed(messageData);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks the message as showing before sending, so FeedMessagePoll starts no second claim while
    /// this one is pending.
    /// </summary>
    private void SendClaimFeed(UserNewsfeedData message)
    {
        showingFeedMessage = message;

        RestNewsfeedClaim restNewsfeedClaim = new RestNewsfeedClaim(message.projectId, RestClaimFeedSuccess, null);
        NetworkRestCenter.Instance.Execute(restNewsfeedClaim);
    }

    /// <summary>
    /// On a successful or already-made claim it builds and queues a feed popup, refreshes news-feed
    /// data and hands out the league award. A not-ready reply releases the claim for a later retry,
    /// and any other status is logged.
    /// </summary>
    private void RestClaimFeedSuccess(NewsfeedClaimResponse restNewsfeedClaim)
    {
        if (restNewsfeedClaim.status == NewsfeedClaimResponse.Status.SuccessClaimFame || restNewsfeedClaim.status == NewsfeedClaimResponse.Status.AlreadyClaimed)
        {
            FeedMessage feedMessage = new FeedMessage();
            feedMessage.messageTag = showingFeedMessage.message;
            NewsOutlet newsOutlet = StaticDataManager.Instance.NewsOutlet[showingFeedMessage.newsOutletId];
            feedMessage.socialMediaName = newsOutlet.displayName;
            feedMessage.feedName = newsOutlet.feedName;
            feedMessage.newsIconAsset = newsOutlet.imageUrl;
            feedMessage.newsIconAssetVersion = (int)newsOutlet.version;
            feedMessage.associatedSongName = showingFeedMessage.songTitleString;
            if (restNewsfeedClaim.leaderboardPosition != null)
            {
                // Fans gained is the server's fan count minus the player's current count. Example:
                // 1200 from the server and 1000 locally gives 200.
                feedMessage.numFansGained = (int)restNewsfeedClaim.leaderboardPosition.fanCount - (int)Player.NumFans;
                feedMessage.fame = restNewsfeedClaim.leaderboardPosition.fame;
            }
            feedMessage.type = showingFeedMessage.type;

            SocialMediaFeed feed = null;
            feed = SocialMediaFeed.Create(feedMessage, new EventDelegate(delegate
            {
                // Fame gained is logged as a TC acquisition only when the server's fame is higher
                // than the player's.
                if (WELBEREXGameManager.Instance.Player.CurFame < feedMessage.fame)
                {
                    int fameToAdd = feedMessage.fame - WELBEREXGameManager.Instance.Player.CurFame;
                    WELBEREXGameManager.Instance.LogTCAquisition("fame", fameToAdd, "fame", "game", "feed message");
                }

                // A reply without a leaderboard position leaves rank, fans and fame as they are.
                if (restNewsfeedClaim.leaderboardPosition != null)
                {
                    // Save leaderboard rank BEFORE award, since fan count/fame is sent back
                    WELBEREXGameManager.Instance.Player.SetArtistLeaderboardRank(restNewsfeedClaim.leaderboardPosition.rank);

                    WELBEREXGameManager.Instance.Player.IncNumFans(feedMessage.numFansGained);
                    WELBEREXGameManager.Instance.Player.SetFame(feedMessage.fame);
                }
                // The popup destroys itself once it finishes closing.
                EventDelegate.Add(feed.onCloseComplete, feed.Destroy);

                PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Charts, 1);
                LeaderboardUtils.SetLeaderboardNotificationOn(BtnLeaderboardTab.LeaderboardType.Artists, true);
                LeaderboardUtils.UpdateSongLeaderboard();

                gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(feed);
            }));
            gtObjects.gtSingleton<NotificationManager>.Instance.QueueNotification(feed);

            Player.SetupNewsFeedData(restNewsfeedClaim.newsfeedData);

            SProjectDef projectDef = ProjectManager.Instance.GetProjectDefById(showingFeedMessage.projectId);
            if (projectDef != null && projectDef.projectType == EProjectType.SongRecord)
            {
                // A recorded song adds one to the count of songs available for a music video.
                int count = gtVariableTable.GetValue("num_songs_available_for_mv");
                gtVariableTable.SetValue("num_songs_available_for_mv", ++count);
            }

            // General logging is turned on only for the reward handling and off again right after
            // it.
            LogCategory.General.SetEnabled(true);
            AwardHandler.Instance.HandleRewards(restNewsfeedClaim.leagueAward);
            LogCategory.General.SetEnabled(false);
        }
        else
        {
            if (restNewsfeedClaim.status == NewsfeedClaimResponse.Status.SuccessTimeLeft)
            {
                gtLogger.LogWarning("News feed was scheduled to be claimed now, but the server sent back that there are still " + restNewsfeedClaim.timeLeftInSeconds + " seconds left. Data has been updated, will try again later.");
                // A not-ready reply frees the poll to claim again later.
                showingFeedMessage = null;
                return;
            }
            gtLogger.LogWarning("News feed tried to be shown. Server returned the error: " + restNewsfeedClaim.status.ToString());
        }
        // Clears the in-flight claim after success and after error statuses.
        showingFeedMessage = null;
    }

    /// <summary>
    /// Returns the dialogue feed node only when it differs from the one the phone HUD already
    /// shows, so a feed is not announced twice.
    /// </summary>
    private DialogueNodeData GetIncomingFeed()
    {
        DialogueNodeData feedData = null;

        if (gtObjects.gtSingleton<DialogueDataManager>.Exists())
        {
            feedData = DialogueDataManager.Instance.GetDialogueNodeForFeed();
        }
        if (feedData == null || feedData == HudManager.Instance.PhoneHud.CurrentFeed)
            return null;
        else
            return feedData;
    }

    /// <summary>
    /// Every two seconds, while the phone HUD is enabled and not ringing, it looks for a new call
    /// and rings only when no modal window is open.
    /// </summary>
    private void PhoneCallPoll()
    {
        if (HudManager.Instance.PhoneHud != null &&
            HudManager.Instance.PhoneHud.IsEnabled == true &&
            HudManager.Instance.PhoneHud.IsDisplayingIncomingCall == false)
        {
            TimeSpan delta = (phoneTimer - gtHelpers.GetUTCTime());

            if (delta < TimeSpan.Zero)
            {
                phoneTimer = gtHelpers.GetUTCTime().AddSeconds(2);

                // Set new timer
                SetPhoneCheckTimer();

                // Poll for new phone calls
                DialogueNodeData call = GetIncomingPhoneCall();

                if (call != null && UiManager.Instance.IsModalWindowOpen() == false)
                {
                    HudManager.Instance.PhoneHud.IncomingPhoneCall(call);
                }
            }
        }
    }
    
    private void SetPhoneCheckTimer()
    {
        m_checkPhoneTimer = gtHelpers.SecondsSince1970() + 2;
    }

    /// <summary>
    /// Returns the call node only when it differs from the HUD's current call.
    /// </summary>
    private DialogueNodeData GetIncomingPhoneCall()
    {
        DialogueNodeData callData = null;
        
        if (gtObjects.gtSingleton<DialogueDataManager>.Exists())
        {
            callData = DialogueDataManager.Instance.GetDialogueNodeForCall();
        }
        if (callData == null || callData == HudManager.Instance.PhoneHud.CurrentCall)
            return null;
        else
            return callData;
    }

    /// <summary>
    /// While a call is ringing, checks that the dialogue data still offers that call. If not, it
    /// force-disconnects a call in progress through the call menu, or drops the ringing call from
    /// the HUD.
    /// </summary>
    public void CheckPhoneCallStillRelative()
    {
        if (HudManager.Instance.PhoneHud.IsDisplayingIncomingCall == true)
        {
            // Poll for new phone call
            DialogueNodeData callData = null;
            if (gtObjects.gtSingleton<DialogueDataManager>.Exists())
            {
                callData = DialogueDataManager.Instance.GetDialogueNodeForCall();
            }
            if (callData == null || callData != HudManager.Instance.PhoneHud.CurrentCall)
            {
                PhoneMenu phone = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);
                if (phone != null && phone.IsCallInProgress == true)
                {
                    PhoneCallMenu call = (PhoneCallMenu)MenuManager.Instance.GetMenu(PhoneCallMenu.Guid);
                    if (call != null)
                    {
                        call.ForcePhoneCallDisconnect();
                    }
                }
                else
                {
                    HudManager.Instance.PhoneHud.PhoneCallDisconnect();
                }
            }
        }
    }

    /// <summary>
    /// FindObjectsOfType only finds active objects. Characters with no dialogue window are turned
    /// off, so only talkable NPCs stay visible.
    /// </summary>
    private void GetSceneNPCs()
    {
        sceneNPCs = FindObjectsOfType<CharacterFactoryComponent>() as CharacterFactoryComponent[];
        for (int i = 0; i < sceneNPCs.Length; i++)
        {
            CharacterFactoryComponent c = sceneNPCs[i];
            if (c.gameObject.GetComponent<WELBEREXDialogueWindow>() == null)
            {
                c.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs each frame. It opens one quest-complete dialog at a time and cheers the player
    /// character when it does.
    /// </summary>
    private void CheckQuestCompletion()
    {
        pellaNo.Manager.ActiveQuest quest = WELBEREXQuestUIManager.Instance.GetNextCompletedQuest();
        // collectOpen allows only one quest-complete dialog at a time. It is cleared in the
        // dialog's close callback, and the next completed quest is shown on a later frame. The
        // tutorial holds the dialog back until it explains the phone.
        if (quest != null && !collectOpen && !WELBEREXTutorialManager.Instance.IsSuppressingQuestComplete())
        {
            collectOpen = true;
            QuestCompleteDialog(quest);
            if (WELBEREXGameManager.Instance.Player.PlayerCharacter != null)
            {
                GenericCharController player = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
                if (player != null)
                {
                    player.TriggerHappy();
                }
            }
        }
        else if (quest == null && !collectOpen && WELBEREXTutorialManager.Instance.IsExplainingQuestCompletion())
        {
            // Quest completion is explained once no finished quest waits to be collected.
            WELBEREXTutorialManager.Instance.OpenPhoneForClosetApp();
        }
    }

    /// <summary>
    /// Rewards are granted when the dialog is queued, not when it is closed. Closing collects the
    /// completed quest and clears collectOpen.
    /// </summary>
    private void QuestCompleteDialog(pellaNo.Manager.ActiveQuest quest)
    {
        AwardHandler.Instance.HandleRewards(quest.linkedQuest.successOutcome.outcomeRewards);

        QuestCompletedNotify notify = null;
        EventDelegate.Callback cb = new EventDelegate.Callback(() =>
        {
            // Looks up the next completed quest again when the dialog closes and collects it by id
            // hash if quest data exists.
            pellaNo.Manager.ActiveQuest completedQuest = WELBEREXQuestUIManager.Instance.GetNextCompletedQuest();
            if (completedQuest != null && gtObjects.gtSingleton<QuestDataManager>.Exists())
            {
                QuestDataManager.Instance.CollectQuest(completedQuest.idHash);
            }

            collectOpen = false;
            WELBEREXDialogueUIManager.Instance.RefreshDialogueWindows();
            gtObjects.gtSingleton<NotificationManager>.Instance.CloseNotification(notify);
        });

        // notify is assigned after the callback is made. The callback reads it only on close, when
        // it is already set.
        notify = QuestCompletedNotify.Create(quest, new EventDelegate(cb));
        // Drops a ringing call that the completed quest may have made stale before the dialog is
        // queued.
        CheckPhoneCallStillRelative();

        gtObjects.gtSingleton<NotificationManager>.Instance.QueueNotification(notify);
    }

    //////////////////////////////////////////////////////
    // METHODS RELATED TO LOADING/PRE-LOADING SCENES

    public override void MarkForSave(bool forceNextUpdate = false)
    {
        // Saving here only stores the play-time counter, whatever forceNextUpdate is.
        SavePlaySeconds();
    }


    /// <summary>
    /// Clears vision mode so a restart loads normal scenes, and names the scene to restart into.
    /// Dialogue UI is destroyed only when objects are destroyed.
    /// </summary>
    protected override string OnRestart(bool destroyObject)
    {
		if (destroyObject) {
			WELBEREXDialogueUIManager.Destroy ();
		}

        bPlayerInPrivomexVision = false;
        
        return "BootScene";
    }

    /// <summary>
    /// Swaps the scene suffix to match the vision state, but uses the swapped name only when static
    /// data has a location with that name.
    /// </summary>
    protected override void BeginSceneTransition(string sceneName)
    {
        // determine and replace scene name
        string effectiveSceneName = sceneName;

        // Example: with vision on, a name ending in "_normal" becomes the same name with the
        // vision suffix. Without a matching location the original name is loaded.
        if (bPlayerInPrivomexVision == true)
        {
            effectiveSceneName = WELBEREXUtilities.ReplaceSceneSuffix(sceneName, sceneSuffix_normal, sceneSuffix_privomexVision);
        }
        else
        {
            effectiveSceneName = WELBEREXUtilities.ReplaceSceneSuffix(sceneName, sceneSuffix_privomexVision, sceneSuffix_normal);
        }

        AppProtos.Location loc = StaticDataManager.Instance.LocationByName(effectiveSceneName);
        if (loc != null)
        {
            sceneName = effectiveSceneName;
        }

        base.BeginSceneTransition(sceneName);
    }


    /// <summary>
    /// Overriden to set save states for the player
    /// </summary>
    /// <param name="sceneName">Scene name.</param>
    protected override void PreSceneChange(string sceneName)
    {
        // Records the scene being left as previousLocation, or an empty string when there is none,
        // and records the target as lastLocation unless saving is disabled for it or it is
        // blacklisted.
        base.PreSceneChange(sceneName);
        if (gtGameManager.currentLocation == null)
        {
            Instance.m_saveData.previousLocation = string.Empty;
        }
        else
        {
            Instance.m_saveData.previousLocation = gtGameManager.currentLocation.SceneName;
        }
        
        //lookup the LocationData from scene name so we can see if the scene is blacklisted for saving
        pellaNo.GameSystems.LocationData locData = gtGameScenes.GetLocationDataFromSceneName(sceneName);
        // Scenes with no location data can still be saved. Only scenes whose data sets
        // sceneSaveDisabled are skipped here.
        if (locData == null || (locData != null && !locData.sceneSaveDisabled))
        {
            // check the Black List
            if (!SceneIsSaveBlackListed( sceneName ) )
            {
                Instance.m_saveData.lastLocation = sceneName;
            }
        }
    }

    /// <summary>
    /// Start, dressing-room and opening scenes are never recorded as the last location.
    /// </summary>
    private bool SceneIsSaveBlackListed( string sceneName )
    {
        return sceneName == "start_screen" ||
               sceneName == "DressingRoom" ||
               sceneName == "OpeningScene";
    }

    protected override void FinishSceneTransition()
    {
        // After a real scene load it refreshes the NPC list, and in every case it tells
        // ProjectManager which scene is current.
        base.FinishSceneTransition();
        if (gtGameManager.currentLocation != null)
        {
            // When the scene load was skipped, the NPC scan is skipped too.
            if( !Instance.isSkippingSceneLoad )
            {
                GetSceneNPCs();
            }

            ProjectManager.Instance.LoadedNewScene(gtGameManager.currentLocation.SceneName);
        }
    }

    protected override void OnFadeInComplete(gtEvent evnt)
    {
        base.OnFadeInComplete(evnt);

		// Ads are shown only after the new scene has finished fading in.
		WELBEREXInterstitialAdManager.Instance.DisplayAd();
    }

    /// <summary>
    /// Chooses the resume scene from the server's location id, not from m_saveData. Id 0 goes to
    /// startupScene. Returns false only while loading.
    /// </summary>
    public override bool LoadLastSaveLocation()
    {
        if (IsLoading) { return false; }

        // Read location Id from player login values
        uint lastLocationId = (uint)PlayerLoginValues.Instance.User.locationId;
        if (lastLocationId == 0)
        {
            gtGameManager.StartSceneTransition(startupScene);
        }
        else
        {
            // As in SuccessLogin, the id must exist in LocationById.
            AppProtos.Location loc = StaticDataManager.Instance.LocationById[lastLocationId];
            gtGameManager.StartSceneTransition(loc.asset);
        }

        return true;
    }

    public override bool LoadPreviousLocation()
    {
        // Refuses while loading, before save data exists, or when no previous scene has been
        // recorded.
        if (IsLoading || m_saveData == null || string.IsNullOrEmpty(m_saveData.previousLocation)) { return false; }

        gtGameManager.StartSceneTransition(m_saveData.previousLocation);

        return true;
    }

    private void OnSave(gtEvent pEvent)
    {
        // Re-arms a 5000 ms timer keyed by the hash of "save_timer" with this method as its
        // handler.
        gtTimer.AddDelay(5000.0D, gtHelpers.Hash("save_timer"), this, OnSave, null, 5000.0D, false);
    }

    ///
    /// Save Data
    ///
    const string INT_SAVED_PLAYER_SECONDS = "savedplayerseconds";
    /// <summary>
    /// PlayerPrefs keys for the analytics state. GetPlayerState and GetGameProgression read them
    /// back.
    /// </summary>
    const string STR_LAST_SAVED_MISSION = "lastmissionid";
	const string STR_LAST_SAVED_STORY_MISSION = "laststorymissionid";
    const string STR_LAST_SAVED_MISSION_TYPE = "lastmissiontype";
    const string FLT_PROJECT_NOTES = "lastprojectnotes";
    const string STR_LAST_SAVED_MISSION_TIER = "lastmissiontier";

    const string STR_LAST_TUTORIAL_STEP_COMPLETED = "lasttutorialstepcompleted";
    const string STR_LAST_CLICKED_TASK = "lastclickedtask";
    const string STR_LAST_PROJECT = "lastproject";

    /// <summary>
    /// True from a matched LogProjectStarted until that project is logged as completed or failed.
    /// </summary>
    public static bool DidStartProject()
    {
        return (lastStartedProject != null);
    }

    public void InitPlaySeconds()
    {
        currentStartSeconds = gtHelpers.SecondsSince1970();
        // Seconds saved in earlier runs. GetInt returns 0 when the key does not exist.
        savedSeconds = (uint)PlayerPrefs.GetInt(INT_SAVED_PLAYER_SECONDS);
    }

    public uint GetTotalPlaySeconds()
    {
        // Example: 3600 seconds saved and 120 seconds since the clock started gives 3720.
        uint currentSeconds = gtHelpers.SecondsSince1970() - currentStartSeconds;
        return currentSeconds + savedSeconds;
    }

    public void SavePlaySeconds()
    {
        uint currSeconds = gtHelpers.SecondsSince1970();
        // Folds the unsaved stretch into savedSeconds and restarts the stretch, so saving again
        // does not count the same seconds twice.
        savedSeconds += currSeconds - currentStartSeconds;
        currentStartSeconds = currSeconds;

        PlayerPrefs.SetInt(INT_SAVED_PLAYER_SECONDS, (int)savedSeconds);
    }

    public void SaveCurrentProjectNotes(float notes)
    {
        PlayerPrefs.SetFloat(FLT_PROJECT_NOTES, notes);
    }

    public void SaveLastMissionTier()
    {
        string sceneName = Application.loadedLevelName.ToLower();
        // The tier is the lower-cased scene name up to its first underscore. Example:
        // "Club_normal" gives "club". A name with no underscore gives an empty tier.
        int i = sceneName.IndexOf('_');
        if (i < 0) { i = 0; }

        string currentMissionTier = sceneName.Substring(0, i);

        PlayerPrefs.SetString(STR_LAST_SAVED_MISSION_TIER, currentMissionTier);
    }

    static private void SaveCurrentMissionID(string currentMissionID)
    {
        PlayerPrefs.SetString(STR_LAST_SAVED_MISSION, currentMissionID);
    }

    static private string GetCurrentMissionID()
    {
        // An empty or missing value becomes a readable placeholder for analytics.
        string currentMissionID = PlayerPrefs.GetString(STR_LAST_SAVED_MISSION);
        if (string.IsNullOrEmpty(currentMissionID))
        {
            currentMissionID = "No mission started";
        }
        return currentMissionID;
    }

    static private void SaveCurrentStoryMissionID(string currentStoryMissionID)
    {
        PlayerPrefs.SetString(STR_LAST_SAVED_STORY_MISSION, currentStoryMissionID);
    }

    static private string GetCurrentStoryMissionID()
    {
        string currentStoryMissionID = PlayerPrefs.GetString(STR_LAST_SAVED_STORY_MISSION);
        if (string.IsNullOrEmpty(currentStoryMissionID))
        {
            currentStoryMissionID = "No story mission started";
        }
        return currentStoryMissionID;
    }

    static private void SaveCurrentMissionType(string currentMissionType)
    {
        PlayerPrefs.SetString(STR_LAST_SAVED_MISSION_TYPE, currentMissionType);
    }

    static private string GetCurrentMissionType()
    {
        string currentMissionType = PlayerPrefs.GetString(STR_LAST_SAVED_MISSION_TYPE);
        if (string.IsNullOrEmpty(currentMissionType))
        {
            currentMissionType = "No mission started";
        }
        return currentMissionType;
    }

    static private string GetCurrentMissionTier()
    {
        return PlayerPrefs.GetString(STR_LAST_SAVED_MISSION_TIER, string.Empty);
    }

    static private float GetCurrentProjectNotes()
    {
        float notes = PlayerPrefs.GetFloat(FLT_PROJECT_NOTES, 0.0f);
        return notes;
    }

    public static void SaveLastTutorialStepCompleted(string tutorialStep)
    {
        PlayerPrefs.SetString(STR_LAST_TUTORIAL_STEP_COMPLETED, tutorialStep);
    }

    static private string GetLastTutorialStepCompleted()
    {
        string lastTutorialStepCompleted = PlayerPrefs.GetString(STR_LAST_TUTORIAL_STEP_COMPLETED, string.Empty);
        return lastTutorialStepCompleted;
    }

    public static void SaveLastClickedTask(string taskID)
    {
        PlayerPrefs.SetString(STR_LAST_CLICKED_TASK, taskID);
    }

    public static string GetLastClickedTask()
    {
        return PlayerPrefs.GetString(STR_LAST_CLICKED_TASK, string.Empty);
    }

    public static void SaveLastProject(string projectID)
    {
        PlayerPrefs.SetString(STR_LAST_PROJECT, projectID);
    }

    public static string GetLastProject()
    {
        return PlayerPrefs.GetString(STR_LAST_PROJECT, string.Empty);
    }
    
    static private bool HasCompletedTutorialProgress()
    {
        // Progress counts only when a non-empty step name has been saved.
        string str = PlayerPrefs.GetString(STR_LAST_TUTORIAL_STEP_COMPLETED, null);
        return !string.IsNullOrEmpty(str);
    }

	/// <summary>
	/// Deletes seven analytics keys. The last clicked task and last project keys are kept.
	/// </summary>
	public static void ClearAnalyticsSave()
	{
		PlayerPrefs.DeleteKey(INT_SAVED_PLAYER_SECONDS);
        PlayerPrefs.DeleteKey(STR_LAST_SAVED_MISSION);
		PlayerPrefs.DeleteKey(STR_LAST_SAVED_STORY_MISSION);
        PlayerPrefs.DeleteKey(STR_LAST_SAVED_MISSION_TYPE);
        PlayerPrefs.DeleteKey(FLT_PROJECT_NOTES);
        PlayerPrefs.DeleteKey(STR_LAST_SAVED_MISSION_TIER);

        PlayerPrefs.DeleteKey(STR_LAST_TUTORIAL_STEP_COMPLETED);
    }

    /// <summary>
    /// Builds the shared analytics config, initializes the analytics and Adjust managers and starts
    /// a session. It must run before other Log methods, which read gaConfig.
    /// </summary>
    public static void InitAnalytics()
    {
        gaConfig = new ZenmetorAnalyticsConfig();

        gaConfig.development = false;

        gaConfig.appName = "YOUR_ANALYTICS_APP_NAME";

        gaConfig.buildTag = "beta";
        // The user id starts as the stored "playerId". LogLogin replaces it with the logged-in
        // user's id.
        gaConfig.userID = PlayerPrefs.GetString("playerId");

        if (gaConfig.appName != null)
        {
            ZenmetorAnalyticsManager.Instance.Init(gaConfig);

            string adjustKey = string.Empty;
            adjustKey = "YOUR_ADJUST_APP_TOKEN";
            AdjustManager.Instance.Init(adjustKey);
        }
        LogSessionStart();
    }

    /// <summary>
    /// Logs a session start only when no session is open, and marks one open even if nothing was
    /// logged.
    /// </summary>
    public static void LogSessionStart()
    {
        if (!inSession)
        {
            if (gaConfig.appName != null)
            {
                MultiLog("APP", "SESSION_START", string.Empty, "SESSION_START", plst: true, ver: true);
            }
            inSession = true;
        }
    }

    /// <summary>
    /// Ends an open session. A project started in a scene that is one of its working-stage scenes
    /// is logged as failed with "close app" before the stop event.
    /// </summary>
    public static void LogSessionStop()
    {
        if (inSession)
        {
            if (lastStartedProject != null)
            {
                List<SProjectStageScene> scenes = lastStartedProject.projectDef.workingStage.scenes;
                for (int i = 0; i < scenes.Count; i++)
                {
                    if (scenes[i].name == lastStartedProjectLevel)
                    {
                        Instance.LogProjectFailed(lastStartedProject, "close app");
                        break;
                    }
                }
            }
            if (gaConfig.appName != null)
            {
                MultiLog("APP", "SESSION_STOP", string.Empty, "SESSION_STOP", plst: true, ver: true);
            }
            inSession = false;
        }
    }

    /// <summary>
    /// Snapshot of the player sent with most events: currencies, level, energy, mission ids, fame
    /// and rank, play time, friend count, gender, name and a skills line.
    /// </summary>
    static Dictionary<string, object> GetPlayerState()
    {
        Dictionary<string, object> playerState = new Dictionary<string, object>();

        int f = Instance.Player.GetFriendCount();
        playerState.Add("hm", WELBEREXInterstitialAdManager.Instance.HasPlayerMonetized ? "1" : "0");
        playerState.Add("hc", Instance.Player.CurHardCurrency.ToString());
        playerState.Add("sc", Instance.Player.CurSoftCurrency.ToString());
        playerState.Add("pl", Instance.Player.Level.ToString());
        playerState.Add("en_cur", Instance.Player.CurEnergy.ToString());
        playerState.Add("mid", GetCurrentMissionID());
        playerState.Add("mt", GetCurrentMissionType());
        playerState.Add("tier", GetCurrentMissionTier());
        playerState.Add("fame", Instance.Player.CurFame.ToString());
        playerState.Add("fame_rank", WELBEREXUtilities.GetRankFromFame(Instance.Player.CurFame).type.ToString());
        playerState.Add("tig", Instance.GetTotalPlaySeconds().ToString());
        playerState.Add("gf", f.ToString());
		playerState.Add("csbm", GetCurrentStoryMissionID());
		playerState.Add("gen", Instance.Player.Gender.ToString());
		playerState.Add("name", Instance.Player.Username);

        Dictionary<string, int> skills = new Dictionary<string, int>();
        List<UserSkill> playerSkills = Instance.Player.Skills;
        // Maps each known skill's display name to its current level index. Skills missing from
        // static data are skipped.
        for (int i = 0; i < playerSkills.Count; i++)
        {
            AppProtos.Skill skill = null;
            StaticDataManager.Instance.Skills.TryGetValue(playerSkills[i].skillId, out skill);
            if (skill != null)
            {
                skills.Add(skill.displayName, Instance.Player.GetCurrentSkillLevelIndex(playerSkills[i].skillId, playerSkills[i].points));
            }
        }

        // The skills line is always the same thirteen named skills in a fixed order, joined by
        // commas, so positions stay comparable between events.
        string skillsString = skills.Get("Vocals") + ","
            + skills.Get("Guitar") + ","
            + skills.Get("Bass") + ","
            + skills.Get("Keyboard") + ","
            + skills.Get("Spotlight") + ","
            + skills.Get("Socialite") + ","
            + skills.Get("Fashionista") + ","
            + skills.Get("Got Moves") + ","
            + skills.Get("Foodie") + ","
            + skills.Get("Deep Pockets") + ","
            + skills.Get("Fitness") + ","
            + skills.Get("Creativity") + ","
            + skills.Get("Crazy Straw");
        playerState.Add("skills", skillsString);
        
        return playerState;
    }


    /// <summary>
    /// Economy fields for one currency or item event. The amount is stored as a string.
    /// </summary>
    static Dictionary<string, object> GetEconomy(string src, string type, string item, string itemCategory, string currencyType, int amount, string itemCategory2)
    {
        Dictionary<string, object> econData = new Dictionary<string, object>()
        {
            {"source", src}, {"source_type", type}, {"item", item}, {"item_category", itemCategory}, {"item_category2", itemCategory2}, {"cur", currencyType}, {"amt", amount.ToString()}
        };

        return econData;
    }

    static Dictionary<string, object> GetSkillLevelUp(string levelupType, int level)
    {
        Dictionary<string, object> levelData = new Dictionary<string, object>()
        {
            {"skill_name", levelupType}, {"skill_level", level.ToString()}
        };

        return levelData;
    }

    static Dictionary<string, object> GetGameProgression()
    {
        Dictionary<string, object> gameData = new Dictionary<string, object>();
        string energy = "0";
        if (Instance != null && Instance.Player != null)
        {
            energy = Instance.Player.EnergySpentOnCurrentMission.ToString();
        }

        gameData.Add("tid", GetLastTutorialStepCompleted());
        gameData.Add("en_spent", energy);
        gameData.Add("stars", GetCurrentProjectNotes().ToString());
        gameData.Add("puid", GetCurrentMissionID());
        gameData.Add("p_id", GetLastProject());
        gameData.Add("t_id", GetLastClickedTask());
        return gameData;
    }
    
    static string GetVersion()
    {
        return "1107684";
    }

    static Dictionary<string, object> GetAdData(string adType, string campaignID, string conversionAward)
    {
        Dictionary<string, object> adData = new Dictionary<string, object>()
        {
            {"ad_type", adType}, {"campaign_id", campaignID}, {"conversion_award", conversionAward}
        };

        return adData;
    }

    /// <summary>
    /// Copies entries, ignoring any key already present, so the first source added keeps its value.
    /// </summary>
    static void AppendDictionary(Dictionary<string, object> destination, Dictionary<string, object> source)
    {
        foreach (KeyValuePair<string, object> d in source)
        {
            try
            {
                destination.Add(d.Key, d.Value);
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Prints the pairs as a brace-wrapped, quoted key:value list with Debug.Log.
    /// </summary>
    static void DebugMultiLog(Dictionary<string, string> dictionary)
    {
        string jsonString = "{";
        foreach (KeyValuePair<string, string> kvp in dictionary)
        {
            jsonString += "\"" + kvp.Key + "\":\"" + kvp.Value + "\",";
        }
        jsonString += "}";
        Debug.Log("DebugMultiLog: " + jsonString);
    }

    /// <summary>
    /// Builds one analytics event from the category strings, the name, optional value and level,
    /// and the data sections asked for. IAP_SUCCESS events go to the purchase API and all others go
    /// to LogEvent.
    /// </summary>
    static void MultiLog(string s1, string s2, string s3, string name, int? value = null, byte? level = null, bool plst = false, bool ver = false, Dictionary<string, object> economy = null, bool gameProg = false, Dictionary<string, object> levelUp = null, Dictionary<string, object> ad = null, bool iap = false)
    {
        Dictionary<string, object> data = new Dictionary<string, object>();

        // Data sections are added only when one of plst, ver, economy, gameProg or levelUp is set.
        // The ad section is merged only inside this block.
        if (plst || ver || economy != null || gameProg || levelUp != null)
        {
            // Player state is added only while a manager instance and its player exist.
            if (plst && Instance != null && Instance.Player != null)
            {
                AppendDictionary(data, GetPlayerState());
            }

            if (ver)
            {
                data.Add("ver", GetVersion());
            }

            if (economy != null)
            {
                AppendDictionary(data, economy);
            }

            if (gameProg)
            {
                AppendDictionary(data, GetGameProgression());
            }

            if (levelUp != null)
            {
                AppendDictionary(data, levelUp);
            }

            if (ad != null)
            {
                AppendDictionary(data, ad);
            }
        }

        // Iterates over a copy because removing from the dictionary while enumerating it would
        // throw.
        foreach (KeyValuePair<string, object> pair in new List<KeyValuePair<string, object>>(data))
        {
            if (pair.Value == null)
            {
                data.Remove(pair.Key);
            }
        }

        Zenmetor.Plugins.AStats.EventData myEvent = new Zenmetor.Plugins.AStats.EventData();
        myEvent.St1 = s1;
        myEvent.St2 = s2;
        myEvent.St3 = s3;
        myEvent.Name = name;
        myEvent.V = value;
        // The byte level is widened to a nullable int. No level stays null.
        myEvent.L = (level.HasValue) ? (int?)level : null;
        myEvent.Data = data;

        Dictionary<string, string> eventDictionary = new Dictionary<string, string>();
        eventDictionary.Add("st1", s1);
        eventDictionary.Add("st2", s2);
        eventDictionary.Add("st3", s3);
        eventDictionary.Add("v", value.ToString());
        eventDictionary.Add("l", level.ToString());
        string dataString = "{}";
        if (data.Count != 0)
        {
            dataString = data.JSONString();
        }
        eventDictionary.Add("data", dataString);

        foreach (KeyValuePair<string, string> pair in eventDictionary)
        {
            if (string.IsNullOrEmpty(pair.Value))
            {
                data.Remove(pair.Key);
            }
        }

        // For purchases the value is in cents. Example: 499 is sent as 4.99 USD, with mission,
        // currency and play-time context.
        int val = value ?? 0;
        if (s2 == "IAP_SUCCESS")
        {
            ZenmetorAnalyticsManager.Instance.LogIAPurchaseInUSD(val / 100.0m, name, GetCurrentMissionID(), GetCurrentMissionType(), GetCurrentMissionTier(), (int)Instance.Player.CurHardCurrency, (int)Instance.Player.CurSoftCurrency, (int)Instance.GetTotalPlaySeconds(), data);
        }
        else
        {
            ZenmetorAnalyticsManager.Instance.LogEvent(myEvent);
        }
    }

    ////////////////
    /// 6.3 Events
    ////////////////

    public static void LogApplicationStart()
    {
        // Logs only the version, without player state, because the player may not exist yet at app
        // start.
        if (gaConfig.appName != null)
        {
            MultiLog("APP", "APP_START", string.Empty, "APP_START", ver: true);
        }
    }

    public static void LogApplicationCrash(string errorType)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("APP", "APP_CRASH", string.Empty, errorType, plst: true, ver: true);
        }
    }

    public void LogLogin(User loggedInUser)
    {
        if (gaConfig.appName != null)
        {
            // Stores the logged-in id in the shared config and passes it to the analytics manager.
            // No event is logged.
            gaConfig.userID = loggedInUser.id;
            ZenmetorAnalyticsManager.Instance.SetUserID(gaConfig.userID);
        }
    }

    public void LogABGroupAssigned(string testName, int testGroup)
    {
        if (gaConfig.appName != null)
        {
            // The group number goes in the event's value and the test name in its name.
            MultiLog("APP", "AB_TEST", string.Empty, testName, testGroup);
        }
    }

    public static bool HasUserID()
    {
        // Reads the "firstboot" flag, which counts as set when it is non-zero.
        int userIDAssigned = UnityEngine.PlayerPrefs.GetInt("firstboot");
        return (userIDAssigned != 0);
    }

    public static void LogStepComplete(bool tutorialStep, string stepName, int analyticsID)
    {
        // The step id is zero-padded to three digits. Example: id 7 and "intro" give "007_intro",
        // so the name is never empty after this.
        stepName = analyticsID.ToString("000") + "_" + stepName;

        string nameOfEvent;

        if (tutorialStep)
        {
            nameOfEvent = "TUTORIAL_STEP_COMPLETED";
        }
        else
        {
            nameOfEvent = "STEP_COMPLETED";
        }

        if (gaConfig.appName != null && stepName != string.Empty)
        {
            int timeSecs = 0;
            if (Instance != null)
            {
                timeSecs = (int)Instance.GetTotalPlaySeconds();
            }
            // The step is saved before logging so that GetGameProgression sends it as tid.
            SaveLastTutorialStepCompleted(stepName);
            // The level is analyticsID cast to a byte, so only ids 0 to 255 pass through
            // unchanged.
            MultiLog("PROG", nameOfEvent, string.Empty, stepName, level: (byte)analyticsID, plst: true, ver: true, gameProg: true);

            // Adjust Calls
            if (analyticsID == 100)
            {
                string eventToken = string.Empty;
                eventToken = "YOUR_ADJUST_EVENT_TOKEN";
                AdjustManager.Instance.LogGenericEvent(eventToken);
            }
        }
    }

    public void LogLevelUp(string skill, int newLevel)
    {
        if (gaConfig.appName != null)
        {
            // The new level is sent as a byte, along with the skill name and level-up data.
            MultiLog("PROG", "LEVEL_UP", skill, "LEVEL_UP", level: (byte)newLevel, plst: true, ver: true, gameProg: true, levelUp: GetSkillLevelUp(skill, newLevel));
        }
    }

    public void LogSocialEvent(string type)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("SOC", type, string.Empty, type, plst: true, ver: true);
        }
    }

    public void LogChatSent(string type)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("SOC", "CHAT_SENT", type, string.Empty, plst: true, ver: true);
        }
    }

    public void LogTieredSpender(string type)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("PROG", "TS", type, string.Empty, plst: true, ver: true);
        }
    }

    public void LogAdEvent(string eventType, string partner, string adType, string award)
    {
        if (gaConfig.appName != null)
        {
            // The partner is the event name and also the campaign id in the ad data.
            MultiLog("AD", eventType, string.Empty, partner, plst: true, ver: true, ad: GetAdData(adType, partner, award));
        }
    }

    /// <summary>
    /// Returns "sidequest" unless the quest file name contains "tutorial" or "mainline". Then it
    /// returns its first eight characters in lower case, for example "mainline_02" gives
    /// "mainline". Containing either word means the name has at least eight characters.
    /// </summary>
    private string GetQuestType(pellaNo.Manager.ActiveQuest activeQuest)
    {
        string questType = "sidequest";
        if (!string.IsNullOrEmpty(activeQuest.linkedQuest.filename))
        {
            if (activeQuest.linkedQuest.filename.Contains("tutorial") || activeQuest.linkedQuest.filename.Contains("mainline"))
            {
                questType = activeQuest.linkedQuest.filename.Substring(0, 8).ToLower();
            }
        }

        return questType;
    }

    /// <summary>
    /// Builds a mission id from a 5-digit quest id, a 3-digit goal id and the goal's hash value.
    /// Example: 42, 3 and "talk" give "00042_003_talk". It saves that id as both the current and
    /// the story mission, with the type and tier, before logging the start.
    /// </summary>
    public void LogStartQuestGoal(pellaNo.Manager.ActiveQuest activeQuest, pellaNo.Manager.ActiveGoal activeGoal)
    {
        if (gaConfig.appName != null)
        {
            string currentMissionID = "No active mission";
            string currentMissionType = "No active mission type";
            string questID = activeQuest.linkedQuest.id.ToString("00000");
            string goalID = activeGoal.linkedGoal.goalId.ToString("000");
            string goalType = activeGoal.linkedGoal.goalHashValue1;
            currentMissionID = questID + "_" + goalID + "_" + goalType;
            currentMissionType = activeGoal.linkedGoal.goalTypeName;
            SaveCurrentMissionID(currentMissionID);
			SaveCurrentStoryMissionID(currentMissionID);
            SaveCurrentMissionType(currentMissionType);
            SaveLastMissionTier();
            MultiLog("PROG", "MISSION_STARTED", string.Empty, "MISSION_STARTED", plst: true, ver: true, gameProg: true);
        }
    }

    public void LogEndQuestGoal(pellaNo.Manager.ActiveQuest activeQuest, pellaNo.Manager.ActiveGoal activeGoal, string reason)
    {
        if (gaConfig.appName != null)
        {
            string currentMissionID = "No active mission";
            string currentMissionType = "No active mission type";
            string questID = activeQuest.linkedQuest.id.ToString("00000");
            string goalID = activeGoal.linkedGoal.goalId.ToString("000");
            string goalType = activeGoal.linkedGoal.goalHashValue1;
            currentMissionID = questID + "_" + goalID + "_" + goalType;
            currentMissionType = activeGoal.linkedGoal.goalTypeName;
            SaveCurrentMissionID(currentMissionID);
			SaveCurrentStoryMissionID(currentMissionID);
            SaveCurrentMissionType(currentMissionType);
            SaveLastMissionTier();
            // Only the "success" reason logs completion. Any other reason is logged as a failure,
            // with the reason as the event name.
            if (reason == "success")
            {
                MultiLog("PROG", "MISSION_COMPLETED", string.Empty, "MISSION_COMPLETED", plst: true, ver: true, gameProg: true);
            }
            else
            {
                MultiLog("PROG", "MISSION_FAILED", string.Empty, reason, plst: true, ver: true, gameProg: true);
            }
        }
    }

    /// <summary>
    /// Works only when the project belongs to an active quest goal. It then saves a mission id with
    /// "_project_" between the goal id and the hash value and remembers the project and scene for
    /// LogSessionStop. The story mission id is not changed.
    /// </summary>
    public void LogProjectStarted(ProjectInstance projectInstance, string startType)
    {
        if (gaConfig.appName != null)
        {
            // The last project name is saved even when no quest goal matches.
            SaveLastProject(projectInstance.projectDef.name);
            pellaNo.Manager.ActiveQuest activeQuest = null;
            pellaNo.Manager.ActiveGoal activeGoal = null;
            QuestDataManager.Instance.GetActiveQuestGoalByProjectName(projectInstance.projectDef.name, out activeGoal, out activeQuest);
            if (activeGoal != null && activeQuest != null)
            {
                string currentMissionID = "No active mission";
                string currentMissionType = "No active mission type";
                string questID = activeQuest.linkedQuest.id.ToString("00000");
                string goalID = activeGoal.linkedGoal.goalId.ToString("000");
                string goalType = activeGoal.linkedGoal.goalHashValue1;
                currentMissionID = questID + "_" + goalID + "_project_" + goalType;
                currentMissionType = activeGoal.linkedGoal.goalTypeName;
                SaveCurrentMissionID(currentMissionID);
                SaveCurrentMissionType(currentMissionType);
                SaveLastMissionTier();
                MultiLog("PROG", "MISSION_STARTED", startType, "MISSION_STARTED", plst: true, ver: true, gameProg: true);
                lastStartedProject = projectInstance;
                lastStartedProjectLevel = Application.loadedLevelName;
            }
        }
    }

    /// <summary>
    /// Logs completion with the cause and then forgets the started project and resets saved notes,
    /// but only when a matching quest goal is still active.
    /// </summary>
    public void LogProjectCompleted(ProjectInstance projectInstance, string cause)
    {
        if (gaConfig.appName != null)
        {
            pellaNo.Manager.ActiveQuest activeQuest = null;
            pellaNo.Manager.ActiveGoal activeGoal = null;
            QuestDataManager.Instance.GetActiveQuestGoalByProjectName(projectInstance.projectDef.name, out activeGoal, out activeQuest);
            if (activeGoal != null && activeQuest != null)
            {
                string currentMissionID = "No active mission";
                string currentMissionType = "No active mission type";
                string questID = activeQuest.linkedQuest.id.ToString("00000");
                string goalID = activeGoal.linkedGoal.goalId.ToString("000");
                string goalType = activeGoal.linkedGoal.goalHashValue1;
                currentMissionID = questID + "_" + goalID + "_project_" + goalType;
                currentMissionType = activeGoal.linkedGoal.goalTypeName;
                SaveCurrentMissionID(currentMissionID);
                SaveCurrentMissionType(currentMissionType);
                SaveLastMissionTier();
                MultiLog("PROG", "MISSION_COMPLETED", cause, "MISSION_COMPLETED", plst: true, ver: true, gameProg: true);
                SaveCurrentProjectNotes(0.0f);
                lastStartedProject = null;
                lastStartedProjectLevel = string.Empty;
            }
        }
    }

    /// <summary>
    /// Like LogProjectCompleted, but logs a failure with the cause as the event name.
    /// </summary>
    public void LogProjectFailed(ProjectInstance projectInstance, string cause)
    {
        if (gaConfig.appName != null)
        {
            pellaNo.Manager.ActiveQuest activeQuest = null;
            pellaNo.Manager.ActiveGoal activeGoal = null;
            QuestDataManager.Instance.GetActiveQuestGoalByProjectName(projectInstance.projectDef.name, out activeGoal, out activeQuest);
            if (activeGoal != null && activeQuest != null)
            {
                string currentMissionID = "No active mission";
                string currentMissionType = "No active mission type";
                string questID = activeQuest.linkedQuest.id.ToString("00000");
                string goalID = activeGoal.linkedGoal.goalId.ToString("000");
                string goalType = activeGoal.linkedGoal.goalHashValue1;
                currentMissionID = questID + "_" + goalID + "_project_" + goalType;
                currentMissionType = activeGoal.linkedGoal.goalTypeName;
                SaveCurrentMissionID(currentMissionID);
                SaveCurrentMissionType(currentMissionType);
                SaveLastMissionTier();
                MultiLog("PROG", "MISSION_FAILED", string.Empty, cause, plst: true, ver: true, gameProg: true);
                SaveCurrentProjectNotes(0.0f);
                lastStartedProject = null;
                lastStartedProjectLevel = string.Empty;
            }
        }
    }

    public void LogAddCurrencyClicked(string screenName)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("IAP", "IAP_CURRENCY_CLICKED", string.Empty, screenName, plst: true, ver: true);
        }
    }
    
    /// <summary>
    /// cents goes in the event value. MultiLog turns it into USD when eventType is "IAP_SUCCESS".
    /// </summary>
    public void LogIAPEvent(string eventType, string itemName, int cents, bool itemPurchased)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("IAP", eventType, string.Empty, itemName, cents, plst: true, ver: true, iap: itemPurchased);
        }
    }

    /// <summary>
    /// Converts the USD price to cents for the event, for example 4.99 to 499, and sends the
    /// purchase to Adjust. A null purchase sends empty token and order ids.
    /// </summary>
    public void LogIAP(IAP.Purchase purchase, IAP.SkuInfo skuInfo, OrderPackage orderPackage)
    {
        if (gaConfig.appName != null)
        {
            decimal unitPrice = (decimal)orderPackage.usdCost;
            string itemName = skuInfo.sku;
            string missionID = GetCurrentMissionID();
            string currentMissionType = GetCurrentMissionType();
            string currentMissionTier = GetCurrentMissionTier();
            int hardCurrency = (int)Player.CurHardCurrency;
            int softCurrency = (int)Player.CurSoftCurrency;
            int tig = (int)GetTotalPlaySeconds();

            LogIAPEvent("IAP_SUCCESS", itemName, (int)(unitPrice * 100), true);

            string token = purchase == null ? string.Empty : purchase.token;
            string txID = purchase == null ? string.Empty : purchase.orderId;

            string eventToken = string.Empty;
            eventToken = "YOUR_ADJUST_PURCHASE_EVENT_TOKEN";
            AdjustManager.Instance.LogIAPurchaseEvent(eventToken, (double)unitPrice, "USD", token, txID);
        }
    }

    /// <summary>
    /// Only "sc" and "hc" currency types are logged. Any other type logs nothing.
    /// </summary>
    public void LogCurrencyAquisition(int amount, string currencyType, string sourceType, string currencySource)
    {
        if (gaConfig.appName != null)
        {
            int val = amount;
            string cur = currencyType;
            string src = currencySource;
            string missionId = GetCurrentMissionID();
            string currentMissionType = GetCurrentMissionType();
            string currentMissionTier = GetCurrentMissionTier();
            int hardCurrency = (int)Player.CurHardCurrency;
            int softCurrency = (int)Player.CurSoftCurrency;
            int tig = (int)GetTotalPlaySeconds();

            if (currencyType == "sc")
            {
                LogSCAquisition(sourceType, currencySource, amount);
            }
            if (currencyType == "hc")
            {
                LogHCAquisition(sourceType, currencySource, amount);
            }
        }
    }

    public void LogHCAquisition(string sourceType, string source, int quantity)
    {
        if (gaConfig.appName != null)
        {
            // The source goes in the event name and economy data, and the quantity in the event
            // value.
            MultiLog("ECO", "HC_SOURCE", string.Empty, source, quantity, plst: true, ver: true, economy: GetEconomy(source, sourceType, string.Empty, string.Empty, "hc", quantity, string.Empty));
        }
    }

    public void LogHCExpenditure(string payerType, string itemName, int quantity, string itemParentID, string itemCategory)
    {
        if (gaConfig.appName != null)
        {
            // The payer type goes in the third category string and the item's parent id in
            // item_category.
            MultiLog("ECO", "HC_SINK", payerType, itemName, quantity, plst: true, ver: true, economy: GetEconomy(string.Empty, string.Empty, itemName, itemParentID, "hc", quantity, itemCategory));
        }
    }
    
    public void LogSCAquisition(string sourceType, string source, int quantity)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "SC_SOURCE", string.Empty, source, quantity, plst: true, ver: true, economy: GetEconomy(source, sourceType, string.Empty, string.Empty, "sc", quantity, string.Empty));
        }
    }

    public void LogSCExpenditure(string payerType, string itemName, int quantity, string itemParentID, string itemCategory)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "SC_SINK", payerType, itemName, quantity, plst: true, ver: true, economy: GetEconomy(string.Empty, string.Empty, itemName, itemParentID, "sc", quantity, itemCategory));
        }
    }

    public void LogTCAquisition(string tcType, int amount, string currencyType, string sourceType, string source)
    {
        if (gaConfig.appName != null)
        {
            // Used for other currencies such as fame. tcType names the event and currencyType
            // fills the economy data.
            MultiLog("ECO", "TC_SOURCE", string.Empty, tcType, amount, plst: true, ver: true, economy: GetEconomy(source, sourceType, string.Empty, string.Empty, currencyType, amount, string.Empty));
        }
    }

    public void LogTCExpenditure(string tcType, int amount)
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "TC_SINK", string.Empty, tcType, amount, plst: true, ver: true);
        }
    }

    public void LogItemRecommendation()
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "ITEM_RECOMMEND", string.Empty, string.Empty, plst: true, ver: true);
        }
    }

    public void LogItemRecommendationClick()
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "ITEM_RECOMMEND_CLICKED", string.Empty, string.Empty, plst: true, ver: true);
        }
    }

    public void LogItemAquisition()
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "ITEM_SOURCE", string.Empty, string.Empty, plst: true, ver: true);
        }
    }
    
    public void LogItemExpenditure()
    {
        if (gaConfig.appName != null)
        {
            MultiLog("ECO", "ITEM_SINK", string.Empty, string.Empty, plst: true, ver: true);
        }
    }

    public void LogItemEquip(string itemType, string itemName, string itemParentID, string itemCategory)
    {
        if (gaConfig.appName != null)
        {
            // Equips always record an amount of 1 and no currency type.
            MultiLog("ECO", "ITEM_EQUIP", itemType, string.Empty, plst: true, ver: true, economy: GetEconomy(string.Empty, itemType, itemName, itemParentID, string.Empty, 1, itemCategory));
        }
    }

    public void LogNavigation()
    {
        if (gaConfig.appName != null)
        {
            // Sends player state and version under a fixed NAVIGATION name.
            MultiLog("NAV", "NAVIGATION", string.Empty, "NAVIGATION", plst: true, ver: true);
        }
    }
}
