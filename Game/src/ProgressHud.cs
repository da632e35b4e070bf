/*
 * Keeps the top HUD bar's experience, energy and two currency counters in step with the player
 * held by the game manager, and wires its buttons to the options menu, phone chat, store and
 * Helpshift FAQ. Each Update method reads the player's values, builds a display string and a fill
 * fraction, and passes both to UpdateHudObjectView. Pieces are shown or hidden by enum value
 * through SetHudPiece, and ForceDisableHud sets a flag that EnableHudPieces checks first. The
 * Helpshift badge is set from a count query at wake and at session end, and from counts pushed by
 * a static event in between.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using pellaNo;
using pellaNo.Objects;

/// <summary>
/// Top bar with experience, energy, both currencies, settings, chat and Helpshift support.
/// ForceDisableHud hides every piece and blocks EnableHudPieces until it is lifted.
/// </summary>
public class ProgressHud : Hud {
    /// <summary>
    /// Total is a count only; SetHudPiece ignores it.
    /// </summary>
    public enum e_ProgressHuds {
        /// <summary>
        /// Only the first two values are explicit and the rest follow in order, so SoftCurrency is
        /// 2, Chat is 6 and Total is 7, the number of pieces.
        /// </summary>
        Experience = 0,
        Energy = 1,
        SoftCurrency,
        HardCurrency,
        Settings,
        Help,
        Chat,

        Total,
    };

    /// <summary>
    /// These two are switched through isEnabled by EnableChat and SetSettingsEnabled, which leaves
    /// their GameObjects active; SetHudPiece instead deactivates the GameObjects below.
    /// </summary>
    [SerializeField] private UIButton settingsBtn;
    [SerializeField] private UIButton chatBtn;

    /// <summary>
    /// Counter widgets that take a text and a progress fill through UpdateHudObjectView; Start
    /// gives energy and both currencies a tap callback that opens the store.
    /// </summary>
    [SerializeField] private ProgressHudObject experienceHudObject;
    [SerializeField] private ProgressHudObject energyHudObject;
    [SerializeField] private ProgressHudObject softCurrencyHudObject;
    [SerializeField] private ProgressHudObject hardCurrencyHudObject;
    [SerializeField] private GameObject settingsGo;
    [SerializeField] private GameObject chatGo;
    [SerializeField] private GameObject helpGo;

    /// <summary>
    /// Helpshift badge, active only while the last known notification count is above zero.
    /// </summary>
    [SerializeField] private GameObject helpShiftNotificationGo;
    [SerializeField] private UIButton btnHelpShift;

    /// <summary>
    /// Refill countdown, visible only while energy is below 7; its text is set from outside through
    /// UpdateEnergyCountdown.
    /// </summary>
    [SerializeField] private UILabel energyTimerLbl;

    public UIButton btnDebug;

    /// <summary>
    /// Written only by ForceDisableHud; while true, EnableHudPieces returns without changing
    /// anything.
    /// </summary>
    private bool _forceDisableHud = false;
    private int _countDebug = 0;

    protected override void Awake() {
        base.Awake();

        // Sets the badge from the current count before the handlers are attached, so it is correct
        // even if no notification event ever arrives.
        ShowHideHSNotification();
        
        // Static events; OnDestroy removes these handlers so a destroyed HUD is not called.
        HelpshiftManager.HSSessionEnded += OnSessionEnded;
        HelpshiftManager.HSDidReceiveInAppNotificationCount += OnReceivedInAppNotification;

        // The fade shown here is hidden again in OnSessionEnded when the Helpshift session ends.
        EventDelegate.Add(btnHelpShift.onClick, new EventDelegate(() => {
            FadeManager.Instance.ShowFadeObject();
            ShowHelpShift();
        }));

        // An options menu that is already open is reopened rather than a second one being created.
        EventDelegate.Add(settingsBtn.onClick, new EventDelegate
            (() => {
                Menu menu = MenuManager.Instance.GetMenu(OptionsMenu.Guid);
                if (menu == null) {
                    menu = OptionsMenu.Create();
                }
                MenuManager.Instance.OpenMenu(menu);
            }));

        EventDelegate.Add(chatBtn.onClick, new EventDelegate
            (() => {
                // Same modal and camera guard as the phone icon, so chat cannot open over a modal.
                if ((MenuManager.Instance.GetTopMenu() != null && MenuManager.Instance.GetTopMenu().IsModal) ||
                    (NotificationManager.Instance.GetTopNotification() != null &&
                     NotificationManager.Instance.GetTopNotification().IsModal) ||
                     WELBEREXGameManager.Instance.SceneCamera.constrainX) {
                    gtLogger.Log("game", "Modal window is open!");
                    return;
                }
                // An already open PhoneMenu is reused and switched to chat with no incoming call.
                PhoneMenu phoneMenu = (PhoneMenu)MenuManager.Instance.GetMenu(PhoneMenu.Guid);

                if (!phoneMenu) {
                    phoneMenu = PhoneMenu.Create();
                }
                // Always false here, unlike the phone icon, which passes its incoming-call flag
                // into HasPhoneCall.
                phoneMenu.HasPhoneCall = false;
                phoneMenu.OpenChat = true;
                MenuManager.Instance.OpenMenu(phoneMenu);
            }));
    }


    protected override void Start() {
        base.Start();

        // Chat is turned back on whenever Start runs; EnableChat can switch it off afterwards.
        chatBtn.isEnabled = true;

        // The three callbacks differ only in the store category, which LoadStore sets as
        // defaultCategory.
        energyHudObject.SetButtonCallback(new EventDelegate(() => {
            LoadStore(OrderPackageContent.Type.Energy);
        }));

        softCurrencyHudObject.SetButtonCallback(new EventDelegate(() => {
            LoadStore(OrderPackageContent.Type.SoftCurrency);
        }));

        hardCurrencyHudObject.SetButtonCallback(new EventDelegate(() => {
            LoadStore(OrderPackageContent.Type.HardCurrency);
        }));
    }

    public void OnShowDebugClicked(System.Action argCallback) {
    }

    private void OnDebugMenuClose() {
        // Closes whichever notification is on top at the time, not one chosen by reference.
        NotificationManager.Instance.CloseNotification(NotificationManager.Instance.GetTopNotification());
    }

    public override bool Enable() {
        if (base.Enable())
            return true;
        
        return false;
    }

    public override bool Disable() {
        if (base.Disable())
            return true;

        return false;
    }

    /// <summary>
    /// The debug button's collider is enabled exactly while the HUD is force-disabled.
    /// </summary>
    public void ForceDisableHud(bool argDisable) {
        // The flag is stored before the branch, so when lifting the disable, EnableHudPieces sees
        // false and restores all seven pieces.
        _forceDisableHud = argDisable;

        btnDebug.GetComponent<Collider>().enabled = argDisable;
        if (_forceDisableHud) {
            // Every piece except Total is listed; each is set on its own, so the order has no
            // effect.
            DisableHudPieces(e_ProgressHuds.Experience, e_ProgressHuds.Energy,
                                e_ProgressHuds.Settings, e_ProgressHuds.Help,
                                e_ProgressHuds.HardCurrency, e_ProgressHuds.SoftCurrency, e_ProgressHuds.Chat);

        } else {
            EnableHudPieces(e_ProgressHuds.Experience, e_ProgressHuds.Energy,
                                e_ProgressHuds.Settings, e_ProgressHuds.Help,
                                e_ProgressHuds.HardCurrency, e_ProgressHuds.SoftCurrency, e_ProgressHuds.Chat);

        }
    }

    /// <summary>
    /// Ignored while the HUD is force-disabled, so other code cannot bring pieces back during that
    /// time.
    /// </summary>
    public void EnableHudPieces(params e_ProgressHuds [] enumArgs) {
        if (_forceDisableHud)
            return;

        // An empty argument list changes nothing.
        for (int i = 0; i < enumArgs.Length; ++i) {
            SetHudPiece(enumArgs[i], true);
        }
    }

    public void DisableHudPieces(params e_ProgressHuds [] enumArgs) {
        for (int i = 0; i < enumArgs.Length; ++i) {
            SetHudPiece(enumArgs[i], false);
        }
    }

    /// <summary>
    /// A value with no case, such as Total, matches nothing and leaves every piece as it was.
    /// </summary>
    private void SetHudPiece(e_ProgressHuds eHud, bool state) {
        switch (eHud) {
            case e_ProgressHuds.Experience: {
                experienceHudObject.gameObject.SetActive(state);
                break;
            }
            case e_ProgressHuds.Energy: {
                energyHudObject.gameObject.SetActive(state);
                break;
            }
            case e_ProgressHuds.SoftCurrency: {
                softCurrencyHudObject.gameObject.SetActive(state);
                break;
            }
            case e_ProgressHuds.HardCurrency: {
                hardCurrencyHudObject.gameObject.SetActive(state);
                break;
            }
            case e_ProgressHuds.Settings: {
                settingsGo.SetActive(state);
                break;
            }
            case e_ProgressHuds.Chat: {
                chatGo.SetActive(state);
                break;
            }
            case e_ProgressHuds.Help: {
                helpGo.SetActive(state);
                break;
            }
        }
    }

    public void UpdateExperience() {
        long curExperience = WELBEREXGameManager.Instance.Player.CurExperience;
        long minExperience = WELBEREXGameManager.Instance.Player.MinExperience;
        long maxExperience = WELBEREXGameManager.Instance.Player.MaxExperience;

        // The level text comes from the variable table, not from the three experience values read
        // above.
        string displayText = gtVariableTable.FillInString(Localization.Get("LOC_UI_HUD_LEVEL"));

        // Where min equals max the bar shows full, which avoids dividing by zero.
        float progress = 1f;
        if (maxExperience != minExperience) {
            // Example: min 100, max 300, cur 250 gives 150/200 = 0.75.
            progress = (float)(curExperience - minExperience) / (float)(maxExperience - minExperience);
        }

        UpdateHudObjectView(experienceHudObject, displayText, progress);
    }

    public void UpdateEnergy() {
        int curEnergy = WELBEREXGameManager.Instance.Player.CurEnergy;
        int maxEnergy = WELBEREXGameManager.Instance.Player.MaxEnergy;

        // Only the current energy is shown as text; the maximum appears only through the fill
        // fraction.
        string displayText = curEnergy.ToString();

        // maxEnergy must not be zero. Energy above max is clamped to a full bar, e.g. 12/10 shows
        // 1.
        float progress = (float)curEnergy / (float)maxEnergy;
        if (progress > 1f)
            progress = 1f;

        UpdateHudObjectView(energyHudObject, displayText, progress);

        // Below 7 energy the refill timer shows and the text moves left to make room for it.
        if (curEnergy < 7) {
            ShowEnergyTimer(true);
        } else {
            ShowEnergyTimer(false);
        }
    }

    public void UpdateSoftCurrency() {
        long longAmount = WELBEREXGameManager.Instance.Player.CurSoftCurrency;

        string displayText = longAmount.ToString();

        // Currency counters always get a fill of 0, so only their text carries the amount.
        float progress = 0f;

        UpdateHudObjectView(softCurrencyHudObject, displayText, progress);
    }

    public void UpdateHardCurrency() {
        long longAmount = WELBEREXGameManager.Instance.Player.CurHardCurrency;

        string displayText = longAmount.ToString();

        float progress = 0f;

        UpdateHudObjectView(hardCurrencyHudObject, displayText, progress);
    }

    public void UpdateEnergyCountdown(int minutes, int seconds) {
        // Seconds are zero-padded: 4 minutes 5 seconds shows as "4:05".
        energyTimerLbl.text = string.Format("{0}:{1:D2}", minutes, seconds);
    }

    public void EnableChat(bool enable) {
        chatBtn.isEnabled = (enable);
    }

    public void SetSettingsEnabled(bool active) {
        settingsBtn.isEnabled = active;
    }

    /// <summary>
    /// Text is aligned left while the timer label is visible and centred otherwise, so the two
    /// never overlap.
    /// </summary>
    private void ShowEnergyTimer(bool show) {
        energyTimerLbl.cachedGameObject.SetActive(show);
        if (show) {
            energyHudObject.DisplayText.alignment = NGUIText.Alignment.Left;
        } else {

            energyHudObject.DisplayText.alignment = NGUIText.Alignment.Center;
        }
    }

    private void UpdateHudObjectView(ProgressHudObject obj, string displayText, float progress) {
        // A missing widget is logged as an error instead of throwing, so one unset reference does
        // not stop the other counters from updating.
        if (obj) {
            obj.SetDisplayText(displayText);
            obj.SetProgress(progress);
        } else {
            gtLogger.LogError("Could not update hud display since the object is null!");
        }
    }

    private void LoadStore(OrderPackageContent.Type categoryType) {
        Menu topMenu = MenuManager.Instance.GetTopMenu();
        // Does nothing when the store is already the top menu, so repeated taps do not stack
        // stores or log extra clicks.
        if (topMenu == null || topMenu.GetGuid() != StoreMenu.Guid) {
            // The click is logged with the category's enum name, for example "Energy", before the
            // store is created.
            WELBEREXGameManager.Instance.LogAddCurrencyClicked(categoryType.ToString());
            StoreMenu menu = null;
                menu = StoreMenu.Create();

            // If StoreMenu.Create returns nothing, the click has already been logged but no menu
            // opens.
            if (menu) {
                menu.defaultCategory = categoryType;
                MenuManager.Instance.OpenMenu(menu);
            }
        }
    }

    void OnDestroy() {
        HelpshiftManager.HSDidReceiveInAppNotificationCount -= OnReceivedInAppNotification;
        HelpshiftManager.HSSessionEnded -= OnSessionEnded;
    }

    void ShowHelpShift() {
        List<string> txList = new List<string>();
        // Built from the player on each tap; firstDay is always true and the pending transaction
        // list is always empty here.
        HelpshiftUserInfo info = new HelpshiftUserInfo {
            firstDay = true,
            pendingTransactions = txList,
            ltv = WELBEREXGameManager.Instance.Player.PurchaseScore,
            tier = "tier" + ((int)WELBEREXGameManager.Instance.Player.PurchaseScoreTier - 1),
            userId = WELBEREXGameManager.Instance.Player.UserId,
            userName = WELBEREXGameManager.Instance.Player.Username
        };

        HelpshiftManager.Instance.ShowFAQ(info);
    }

    void OnReceivedInAppNotification(string msg) {
        int count = 0;
        // A message that parses as a positive integer shows the badge; ShowHideHSNotification
        // rechecks the count when the session ends.
        if (int.TryParse(msg, out count)) {
            // A count of zero hides the badge, and a message that does not parse leaves it
            // unchanged.
            helpShiftNotificationGo.SetActive(count > 0);
        }
    }

    void OnSessionEnded(bool state) {
        pellaNo.Manager.gtGameManager.instance.HideFadeObject();
        // Asks Helpshift for the count again instead of relying on the last count pushed through
        // the event.
        ShowHideHSNotification();
    }

    void ShowHideHSNotification() {
        // The badge shows for any count above zero and hides for zero or a negative count.
        int count = HelpshiftManager.Instance.GetNotificationCount(false);
        if (count > 0) {
            helpShiftNotificationGo.SetActive(true);
        } else {
            helpShiftNotificationGo.SetActive(false);
        }
    }
}
