/*
 * Runs a tabbed options screen with sound, music and notification switches saved in PlayerPrefs,
 * an about tab, a language picker, and account linking to Facebook and a platform social service.
 * Create reuses the instance that MenuManager holds under Guid, or builds one from a Resources
 * prefab and calls Init, which must run before Open. Open and StartMenuClose drive the header and
 * body panel animations in opposite orders through one shared coroutine. Social linking runs as a
 * chain of callbacks: login, then a server update request, then either a friend fetch and server
 * friend sync, or a SaveGameConflictBox when another account already owns the link. A language
 * change is saved to prefs and takes effect by restarting the game.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class OptionsMenu : Menu
{
    // --- Variables ---
    // Public Variables (Inspector)
    public UISprite      sprAchievementIcon;
    public UISprite      sprLeaderboardIcon;

    // Header
    public UIPanel       panelHeader;
    public Animation     headerAnim;
    public Animation     closeButtonAnim;

    // Body
    public UIPanel       panelBody;
    public Animation     bodyAnim;

    // Header Buttons
    public OptionsHeaderButton       btnSettings;
    public OptionsHeaderButton       btnAbout;
    public OptionsHeaderButton       btnSocial;
    public OptionsHeaderButton       btnLanguage;

    // Settings
    public UILabelButton btnFBLogin;
    public BoxCollider   colliderAchievements;
    public UIButton      btnAchievements;
    public BoxCollider   colliderLeaderboards;
    public UIButton      btnLeaderboards;
    public UISprite      sprGameCenterIcon;
    public UILabelButton btnGameCenter;
    
    // About
    public UILabel       lblSocialEnv;
    public UILabel       lblAboutVersion;

    // Music
    public UIToggle      toggleMusic;
    public UILabel       lblMusicOn;
    public UILabel       lblMusicOff;
    public UISprite      sprMusicBg;
    public Animation     musicBgAnim;
    private Color       _toggleOffBgColor   = new Color32(39, 39, 39, 255);
    private Color       _toggleOnBgColor    = new Color32(128, 209, 200, 255);

    // Sound
    public UIToggle      toggleSound;
    public UILabel       lblSoundOn;
    public UILabel       lblSoundOff;
    public UISprite      sprSoundBg;
    public Animation     soundBgAnim;

    // Notifications
    public UIToggle      toggleNotifications;
    public UILabel       lblNotifOn;
    public UILabel       lblNotifOff;
    public UISprite      sprNotifBg;
    public Animation     notifBgAnim;

    // Bottom Buttons
    public UIButton      btnPrivacyPolicy;
    public UIButton      btnTermsAndCond;

    // Language
    public LanguageSelectItem            languageSelectPrefab;
    public UIGrid                        gridLanguages;
    public UIScrollView                  scrollviewLanguages;
    public UIButton                      btnChangeLanguage;
    public UILabel                       lblChangeLangBtnTExt;
    public Collider                      colliderChangLang;

    // Settings
    private OptionsHeaderButton       _currentHeader;
    /// <summary>
    /// Language-change confirmation box. It is kept so that the decline and cancel handlers can
    /// close the same instance they opened.
    /// </summary>
    private DecisionConfirmationBox   _decisionPopup;
    private List<OptionsPlayVideoItem> _videoList;

    /// <summary>
    /// Grey at half alpha, used to dim the social service icon while this account is not linked to
    /// it.
    /// </summary>
    private static readonly Color DISABLED_BUTTON_ICON_COLOR    = new Color(0.4f, 0.4f, 0.4f, 0.5f);

    // Language
    private LanguageSelectItem      _currentLanguage;
    /// <summary>
    /// Language read from player prefs at Init. CheckLanguageSelect compares the highlighted item
    /// against this value.
    /// </summary>
    private string                  _currentSetLanguageString;
    private int                     _countDebug;

    /// <summary>
    /// Most recent account-conflict box. UserSelectedCb and CancelUserSelectionCb close this same
    /// instance.
    /// </summary>
    SaveGameConflictBox             _conflictBox;
    /// <summary>
    /// Authentication state captured when the app loses focus. It is compared after focus returns
    /// to detect a sign-in that dropped in the meantime.
    /// </summary>
    bool                            _isAuthenticated = false;

    public DebugMenu _debugMenu;

    // --- Static Functions ---
    public static readonly Guid Guid = Guid.NewGuid();
    /// <summary>
    /// Resources path, relative to a Resources folder, of the prefab whose root carries this
    /// component.
    /// </summary>
    private static readonly string prefabPath = "Prefabs/UI/Menus/OptionsMenu";

    /// <summary>
    /// Returns the existing registered menu if there is one. Otherwise it loads the prefab, parents
    /// a copy under the UI menu root, anchors it and runs Init. It returns null only when the
    /// prefab cannot be loaded.
    /// </summary>
    public static OptionsMenu Create()
    {
        MenuManager manager = pellaNo.Objects.gtSingleton<MenuManager>.Instance;
        OptionsMenu menu = (OptionsMenu)manager.GetMenu(Guid);

        // Unity's overloaded bool test treats a destroyed menu the same as a missing one, so a
        // destroyed menu is rebuilt.
        if (menu)
        {
            return menu;
        }

        OptionsMenu menuPrefab = (OptionsMenu)Resources.Load(prefabPath, typeof(OptionsMenu));
        if (!menuPrefab)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }
        // The transform is reparented and its scale reset to 1, because reparenting can leave the
        // world scale baked into the local scale.
        menu = Object.Instantiate(menuPrefab);
        menu.transform.parent = pellaNo.Objects.gtSingleton<UiManager>.Instance.MenuRoot;
        menu.transform.localScale = Vector3.one;

        UIWidget menuWidget = menu.GetComponent<UIWidget>();
        menuWidget.updateAnchors = UIRect.AnchorUpdate.OnEnable;
        // The anchors are sampled on enable only, so the menu re-lays out each time Open activates
        // it. The bottom and top edges sit 100 units inside the root's bottom and top.
        menuWidget.SetAnchor(pellaNo.Objects.gtSingleton<UiManager>.Instance.MenuRoot.gameObject, 150, 100, -400, -100);
        // This overrides the horizontal edges from SetAnchor. Both are measured from the root's
        // left side (relative 0), at +100 and +1550, so the menu is always 1450 units wide
        // whatever the root's width.
        menuWidget.leftAnchor.Set(pellaNo.Objects.gtSingleton<UiManager>.Instance.MenuRoot, 0f, 100);
        menuWidget.rightAnchor.Set(pellaNo.Objects.gtSingleton<UiManager>.Instance.MenuRoot, 0f, 1550);
        menuWidget.ResetAndUpdateAnchors();

        // Init registers the menu with MenuManager, which is what lets the lookup above find it on
        // the next call.
        menu.Init();
        return menu;
    }

    // --- Functions ---
    public void Init()
    {
        // Register with Menu Manager.
        pellaNo.Objects.gtSingleton<MenuManager>.Instance.RegisterMenu(this);

        _countDebug = 0;

        // Init Video List
        _videoList = new List<OptionsPlayVideoItem>();

        // Get current language string being used
        _currentSetLanguageString = GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();

        // Init Languages
        InitLanguage();

        // Set to Settings Tab.
        gameObject.SetActive(false);
        // The object stays inactive until Open. Both panels start disabled so that
        // AnimateOptionsHeader enables each one only when its clip begins.
        panelHeader.enabled = false;
        panelBody.enabled = false;
        btnSettings.SetSelected(true);
        _currentHeader = btnSettings;

        // Reset
        btnAbout.SetSelected(false);
        btnSocial.SetSelected(false);
        btnLanguage.SetSelected(false);
        
        // Init Notification Values
        toggleNotifications.value = (PlayerPrefs.GetInt("notifications", 1) == 1) ? true : false;
        // Together with the notifications line above, this seeds each toggle from its stored pref.
        // A missing key defaults to 1, so every switch starts on for a new player.
        toggleSound.value = (PlayerPrefs.GetInt("sfx", 1) == 1) ? true : false;
        toggleMusic.value = (PlayerPrefs.GetInt("music", 1) == 1) ? true : false;

        // This flag is set last, after tabs, language items and toggles are all prepared.
        IsInitialized = true;
    }

    /// <summary>
    /// This reverses the opening sequence: the body animates out first, then the header.
    /// MenuManager is asked to close the menu only when both clips have finished.
    /// </summary>
    public void StartMenuClose()
    {
        StartCoroutine(AnimateOptionsHeader(panelBody, bodyAnim, panelHeader, headerAnim, true, CloseMenu));
    }

    private void CloseMenu()
    {
        pellaNo.Objects.gtSingleton<MenuManager>.Instance.CloseMenu(this);
    }

    // --- Unity Function ---
    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Opens this instance of the popup window.
    /// </summary>
    public override bool Open()
    {
        base.Open();

        gameObject.SetActive(true);

        // The header animates in first and the body follows once the header clip stops. The object
        // must be active before the coroutine starts, because coroutines cannot run on an inactive
        // object.
        StartCoroutine(AnimateOptionsHeader(panelHeader, headerAnim, panelBody, bodyAnim));
        
        return true;
    }

    /// <summary>
    /// Closes this instance of the popup window.
    /// </summary>
    public override bool Close()
    {
        base.Close();

        // Deactivating the object also stops any animation coroutine still running on it.
        gameObject.SetActive(false);

        return true;
    }

    /// <summary>
    /// Pauses this instance of the popup window.
    /// </summary>
    public override bool Pause()
    {
        base.Pause();

        return true;
    }

    /// <summary>
    /// Unpauses this instance of the popup window.
    /// </summary>
    public override bool UnPause()
    {
        base.UnPause();

        return true;
    }
    
    /// <summary>
    /// On losing focus it only snapshots the sign-in state. On regaining focus it refreshes the
    /// social tab after a short delay. The handler runs whether or not the Social tab is showing.
    /// </summary>
    public void OnApplicationFocus(bool focusStatus)
    {
        if(!focusStatus)
        {
            _isAuthenticated = SocialManager.Instance.IsAuthenticated();
            return;
        }
        
        // A coroutine is used so the check can wait before querying SocialManager.
        StartCoroutine(CallSetupSocialPage());
    }

    /// <summary>
    /// Waits half a second and then rebuilds the social tab. If the player was signed in before
    /// focus was lost and is no longer, it marks the authentication as cancelled.
    /// </summary>
    IEnumerator CallSetupSocialPage()
    {
        yield return new WaitForSeconds(0.5f);
        SetupSocialPage ();

        // This is a super hack to make sure this checks only after Game Center has a chance to Initialize and cancel.
        if (!SocialManager.Instance.IsAuthenticated () && _isAuthenticated)
        {
            SocialManager.Instance.DidCancelAuthentication = true;
        }
    }

    // --- Inherited Methods ---
    public override Guid GetGuid()
    {
        return Guid;
    }

    // --- Custom Event Handlers ---
    public void OnPrivacyPressed()
    {
        Application.OpenURL("http://www.studio.example/legal");
    }

    public void OnTermsPressed()
    {
        Application.OpenURL("http://www.studio.example/attributions#game");
    }

    /// <summary>
    /// Shows the matching on or off label and plays the background clip backward for on and forward
    /// for off. It then switches sound effects in AudioManager and saves the choice.
    /// </summary>
    public void OnSoundToggle()
    {
        lblSoundOn.enabled = toggleSound.value;
        lblSoundOff.enabled = !toggleSound.value;

        if (toggleSound.value)
        {
            // Only the speed is set, not normalizedTime, so the clip runs from wherever its state
            // currently sits.
            soundBgAnim[soundBgAnim.clip.name].speed = -1.0f;
            soundBgAnim.Play();

            pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.SFXOn();
        }
        else
        {
            soundBgAnim[soundBgAnim.clip.name].speed = 1.0f;
            soundBgAnim.Play();

            pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.SFXOff();
        }

        // Store Settings
        PlayerPrefs.SetInt("sfx", Convert.ToInt32(toggleSound.value));
        // Convert.ToInt32 stores true as 1 and false as 0, which matches the == 1 test and the
        // default of 1 in Init. Save writes the prefs at once, so they survive a crash.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Same pattern as OnSoundToggle, applied to music and the "music" pref.
    /// </summary>
    public void OnMusicToggle()
    {
        lblMusicOn.enabled = toggleMusic.value;
        lblMusicOff.enabled = !toggleMusic.value;

        if (toggleMusic.value)
        {
            musicBgAnim[musicBgAnim.clip.name].speed = -1.0f;
            musicBgAnim.Play();

            pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.MusicOn();
        }
        else
        {
            musicBgAnim[musicBgAnim.clip.name].speed = 1.0f;
            musicBgAnim.Play();

            pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.MusicOff();
        }

        // Store Settings
        PlayerPrefs.SetInt("music", Convert.ToInt32(toggleMusic.value));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Plays two panel animations one after the other, enabling each panel just before its clip.
    /// With argIsReverse both clips run from end to start. argFinishCallback, when given, runs
    /// after the second clip ends.
    /// </summary>
    private IEnumerator AnimateOptionsHeader(UIPanel argFirstPanel, Animation argFirstAnim, UIPanel argSecondPanel, Animation argSecondAnim, bool argIsReverse = false, System.Action argFinishCallback = null)
    {
        // When opening, this snaps the close button to its first frame before anything renders, so
        // it cannot show the pose left from the previous close.
        if(!argIsReverse)
            closeButtonAnim.clip.SampleAnimation(closeButtonAnim.gameObject, 0.0f);

        argFirstPanel.enabled = true;
        SetAnimation(argFirstAnim, argIsReverse);
        argFirstAnim.Play();
        // The close button animates only on open. On close it keeps its final pose while the
        // panels play out.
        if (!argIsReverse)
        {
            SetAnimation(closeButtonAnim, argIsReverse);
            closeButtonAnim.Play();
        }
        // SetDirty is called each frame while the clip plays, so the panel rebuilds its draw calls
        // as animated widgets move. The yield ties each check to the end of a rendered frame.
        while (argFirstAnim.isPlaying)
        {
            argFirstPanel.SetDirty();
            yield return new WaitForEndOfFrame();
        }

        argSecondPanel.enabled = true;
        SetAnimation(argSecondAnim, argIsReverse);
        argSecondAnim.Play();
        while (argSecondAnim.isPlaying)
        {
            argSecondPanel.SetDirty();
            yield return new WaitForEndOfFrame();
        }
        
        // Runs only after both clips have stopped. StartMenuClose uses it to hand the menu to
        // MenuManager.
        if (argFinishCallback != null)
            argFinishCallback();
    }

    /// <summary>
    /// Sets the clip's state to play backward from its end (speed -1, normalizedTime 1) or forward
    /// from its start (speed 1, normalizedTime 0). The caller is expected to call Play afterwards.
    /// </summary>
    private void SetAnimation(Animation argAnim, bool argIsReverse)
    {
        if (argIsReverse)
        {
            argAnim[argAnim.clip.name].speed = -1.0f;
            argAnim[argAnim.clip.name].normalizedTime = 1.0f;
        }
        else
        {
            argAnim[argAnim.clip.name].speed = 1.0f;
            argAnim[argAnim.clip.name].normalizedTime = 0.0f;
        }
    }

    /// <summary>
    /// Updates the labels and animation like the other toggles and saves the "notifications" pref.
    /// Nothing else is switched here.
    /// </summary>
    public void OnNotificationsToggle()
    {
        lblNotifOn.enabled = toggleNotifications.value;
        lblNotifOff.enabled = !toggleNotifications.value;

        if (toggleNotifications.value)
        {
            notifBgAnim[notifBgAnim.clip.name].speed = -1.0f;
            notifBgAnim.Play();
        }
        else
        {
            notifBgAnim[notifBgAnim.clip.name].speed = 1.0f;
            notifBgAnim.Play();
        }

        // Store Settings
        PlayerPrefs.SetInt("notifications", Convert.ToInt32(toggleNotifications.value));
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Closes the language confirmation box if one was created. Otherwise it does nothing.
    /// </summary>
    void OnRestartCancel()
    {
        if (_decisionPopup != null)
        {
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(_decisionPopup);
        }
    }

    public void OnSettingsPressed()
    {
        CheckCurrentHeader();
        _currentHeader = btnSettings;
        btnSettings.SetSelected(true);
    }

    /// <summary>
    /// Deselects the old tab and then selects the one for argType. The About tab also fills in the
    /// version label, and the Social tab rebuilds its buttons from the current sign-in state.
    /// </summary>
    public void OnHeaderSelected(OptionsHeaderButton.OptionsHeaderType argType)
    {
        CheckCurrentHeader();

        switch (argType)
        {
            case OptionsHeaderButton.OptionsHeaderType.Settings:
                _currentHeader = btnSettings;
                break;
            case OptionsHeaderButton.OptionsHeaderType.About:
                _currentHeader = btnAbout;
                lblAboutVersion.text = "v1.1.0 [ 1107684 ]";
                break;
            case OptionsHeaderButton.OptionsHeaderType.Social:
                _currentHeader = btnSocial;
                SetupSocialPage();
                break;
            case OptionsHeaderButton.OptionsHeaderType.Language:
                _currentHeader = btnLanguage;
                break;
        }

        // If argType matches no case, _currentHeader still holds the previous tab, so that tab is
        // simply reselected.
        _currentHeader.SetSelected(true);
    }

    /// <summary>
    /// Null only before Init assigns a tab.
    /// </summary>
    private void CheckCurrentHeader()
    {
        if (_currentHeader != null)
        {
            _currentHeader.SetSelected(false);
        }
    }
    #region Language

    /// <summary>
    /// Called by name through the delegate given to each list item. It moves the highlight to
    /// argLanguageItem and then updates the change button.
    /// </summary>
    void OnLanguageSelected(LanguageSelectItem argLanguageItem)
    {
        if (_currentLanguage != null)
        {
            _currentLanguage.SetSelected(false);
        }

        _currentLanguage = argLanguageItem;
        _currentLanguage.SetSelected(true);

        CheckLanguageSelect();
    }

    /// <summary>
    /// NGUI's EventDelegate finds the method by name on this object, so renaming any handler passed
    /// here as a string breaks the link without a compile error.
    /// </summary>
    EventDelegate CreateLanguageCallback(string argCallbackName)
    {
        return new EventDelegate(this, argCallbackName);
    }

    /// <summary>
    /// Does nothing until a language is highlighted. The confirmation box gets Restart and Cancel
    /// buttons wired by name to the confirm and decline handlers.
    /// </summary>
    public void OnChangeLanguageClicked()
    {
        if (_currentLanguage != null)
        {
            // Both text keys are suffixed with the highlighted language's locKey, so the warning
            // is shown in the language being chosen. For example, a locKey of FR reads
            // WARNING_IN_FR.
            _decisionPopup = DecisionConfirmationBox.Create(
             Localization.Get("WARNING_IN_" + _currentLanguage.LanguageData.locKey),
             Localization.Get("LANGUAGE_SWITCH_MSG_IN_" + _currentLanguage.LanguageData.locKey),
                CreateLanguageCallback("OnLanguageSelectConfirm"),
                CreateLanguageCallback("OnLanguageSelectDecline"),
                "Restart", "Cancel");

            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_decisionPopup);
        }
    }

    /// <summary>
    /// The new language is saved before the restart, so the restart reads it from prefs.
    /// </summary>
    void OnLanguageSelectConfirm()
    {
        GALSAZOLanguageSelection.SharedInstance.SetPlayerPrefLanguage(_currentLanguage.LanguageData.internalName);

        WELBEREXGameManager.Instance.Restart();
    }

    void OnLanguageSelectDecline()
    {
        pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(_decisionPopup);
    }

    /// <summary>
    /// Creates one item under the grid for each supported language, in list order. The item whose
    /// internal name equals the saved language is marked as both selected and current.
    /// </summary>
    void InitLanguage()
    {
        AppProtos.SupportedLanguage data;
        LanguageSelectItem language;

        // Init Languages
        for (int i = 0; i < StaticDataManager.Instance.SupportedLanguages.Count; i++)
        {
            data = StaticDataManager.Instance.SupportedLanguages[i];

            // Create Prefab
            language = Instantiate(languageSelectPrefab);
            language.transform.parent = gridLanguages.transform;
            language.transform.localScale = Vector3.one;

            // Look for current language
            language.Init(data, CreateLanguageCallback("OnLanguageSelected"));

            // Only an exact string match marks the current language. If nothing matches, no item
            // starts selected.
            if (_currentSetLanguageString == data.internalName)
            {
                _currentLanguage = language;
                _currentLanguage.SetSelected(true);
                _currentLanguage.SetCurrentLanguage(true);
            }
        }

        // The grid is repositioned only after all items are parented, so it lays them out in one
        // pass.
        CheckLanguageSelect();
        gridLanguages.Reposition();
    }

    /// <summary>
    /// The change button and its collider are enabled only when the highlighted language differs
    /// from the saved one. For example, with "en" saved, picking "fr" enables the button and
    /// picking "en" again disables it. With no highlight, the button is left as it is.
    /// </summary>
    void CheckLanguageSelect()
    {
        if (_currentLanguage != null)
        {
            if (_currentLanguage.LanguageData.internalName != _currentSetLanguageString)
            {
                btnChangeLanguage.SetState(UIButtonColor.State.Normal, true);
                colliderChangLang.enabled = true;

                lblChangeLangBtnTExt.color = new Color32(0x04, 0x00, 0x3C, 0xFF);
            }
            else
            {
                btnChangeLanguage.SetState(UIButtonColor.State.Disabled, true);
                colliderChangLang.enabled = false;

                lblChangeLangBtnTExt.color = Color.black;
            }
        }
    }
    #endregion Language

    #region Debug Menu

    public void OnDebugMenuClicked()
    {
        pellaNo.gtDebug.gtDebugConsole.Display();
    }

    void CloseDebugMenu()
    {
    }

    #endregion Debug Menu

    /// <summary>
    /// Rebuilds the Social tab from live SocialManager state. The checks compare linked ids with
    /// the signed-in ids, so a sign-in under a different account than the one linked on the server
    /// shows as logged out.
    /// </summary>
    void SetupSocialPage()
    {
        if(SocialManager.Instance.Facebook != null)
        {
            // The Facebook button is hidden only when the session is live and its user id is the
            // one linked on the server.
            if(SocialManager.Instance.Facebook.IsLoggedIn() && SocialManager.Instance.LinkedFacebookId == SocialManager.Instance.Facebook.UserId)
            {
                btnFBLogin.HideButton();
                btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGGED_IN");
            }
            else
            {
                btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGIN_BUT");
            }
        }
        else
        {
            btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGIN_BUT");
        }

        sprGameCenterIcon.spriteName = "icn_GPGS";
        lblSocialEnv.text = Localization.Get("LOC_UI_GOOGLE_PLAY_GAMES_SERVICES");

        // When signed in and linked, the service button offers logout and the icon is shown at
        // full colour. Otherwise it offers login with a dimmed icon.
        if(SocialManager.Instance.IsAuthenticated() && SocialManager.Instance.LinkedSocialId == SocialManager.Instance.UserId)
        {
            btnGameCenter.lblBtnText.text = Localization.Get("LOC_UI_LOGOUT_BUT");
            sprGameCenterIcon.color = Color.white;
        }
        else
        {
            btnGameCenter.lblBtnText.text = Localization.Get("LOC_UI_LOGIN_BUT");
            sprGameCenterIcon.color = DISABLED_BUTTON_ICON_COLOR;
        }

        // This repeats the test above to gate achievements and leaderboards. The colliders are
        // switched along with the visual state, so disabled buttons receive no clicks.
        if (SocialManager.Instance.IsAuthenticated() && SocialManager.Instance.LinkedSocialId == SocialManager.Instance.UserId)
        {
            colliderAchievements.enabled = true;
            colliderLeaderboards.enabled = true;

            btnAchievements.SetState(UIButtonColor.State.Normal, true);
            btnLeaderboards.SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            colliderAchievements.enabled = false;
            colliderLeaderboards.enabled = false;

            btnAchievements.SetState(UIButtonColor.State.Disabled, true);
            btnLeaderboards.SetState(UIButtonColor.State.Disabled, true);
        }    
    }

    /// <summary>
    /// Callback for InitFacebook. It continues straight into login once the SDK wrapper exists.
    /// </summary>
    void OnFacebookInitialized()
    {
        SocialManager.Instance.Facebook.Login(OnFacebookConnect);
    }

    /// <summary>
    /// The SDK wrapper is created lazily. The first click initializes it and logs in from the
    /// callback, and later clicks log in directly.
    /// </summary>
    public void OnFBConnectClicked()
    {
        if (SocialManager.Instance.Facebook == null)
        {
            SocialManager.Instance.InitFacebook(OnFacebookInitialized);
        }
        else
        {
            SocialManager.Instance.Facebook.Login(OnFacebookConnect);
        }
    }

    /// <summary>
    /// Only LoginComplete and LoginFailure are handled, and any other response type is ignored.
    /// </summary>
    void OnFacebookConnect(pellaNo.Social.gtFacebook.EFBResponseType type, Facebook.Unity.IResult result)
    {
        if (type == pellaNo.Social.gtFacebook.EFBResponseType.LoginComplete)
        {
            // The first link attempt uses LinkIfNoOtherUserIsLinked, so if another account already
            // holds this Facebook id the server reports a conflict instead of relinking.
            var facebook = new RestFacebookUpdate(SocialManager.Instance.Facebook.FBAccessToken, AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked,
                                                    OnFacebookUpdateSuccess, OnFacebookUpdateFailure);
            NetworkRestCenter.Instance.Execute(facebook);
        }
        else if (type == pellaNo.Social.gtFacebook.EFBResponseType.LoginFailure)
        {
            // A failed login also clears the wrapper's session.
            SocialManager.Instance.Facebook.Logout();
        }
    }

    /// <summary>
    /// Reply to a forced relink chosen in the conflict box. On success it records the link, starts
    /// a friend sync that ends in a restart, and refreshes the tab. A second conflict opens a new
    /// box.
    /// </summary>
    void OnFacebookConflictUpdateSuccess(RestFacebookUpdate argResponse)
    {
        if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
        {
            SocialManager.Instance.LinkedFacebookId = SocialManager.Instance.Facebook.UserId;
            SocialManager.Instance.Facebook.GetFriends(OnGetFriendsAfterOnFacebookConflictUpdateSuccess);

            SetupSocialPage();
        }
        else if (argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
        {
            // The server's conflicting user comes first and the local user, if any, second.
            List<AppProtos.User> users = new List<AppProtos.User>() { argResponse.PayloadReply.user };
            if(PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }
                
            // The lambda fixes argIsFB to true, so the choice resends a Facebook update.
            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, true), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

    /// <summary>
    /// Facebook ids go in the second argument and the first stays null. The platform friend paths
    /// use the opposite order.
    /// </summary>
    void OnGetFriendsAfterOnFacebookConflictUpdateSuccess(List<string> facebookIds)
    {
        var friendsAdd = new RestFriendsSocialNetworkAdd(null, facebookIds, OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookConflictUpdateSuccess, null);
        NetworkRestCenter.Instance.Execute(friendsAdd);
    }

    /// <summary>
    /// The restart runs whether or not the friend sync succeeded, so the game reloads under the
    /// account just linked.
    /// </summary>
    void OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookConflictUpdateSuccess(AppProtos.GetSocialDataResponse socialDataResponse)
    {
        if (socialDataResponse.status == AppProtos.GetSocialDataResponse.Status.Success)
        {
            WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
        }

        WELBEREXGameManager.Instance.Restart();
    }

    /// <summary>
    /// Handles the first link attempt and the keep-this-account choice. Success links the id and
    /// syncs friends without restarting, while a conflict opens the selection box. Other statuses
    /// are ignored.
    /// </summary>
    void OnFacebookUpdateSuccess(RestFacebookUpdate argResponse)
    {
        if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
        {
            SocialManager.Instance.LinkedFacebookId = SocialManager.Instance.Facebook.UserId;
            SocialManager.Instance.Facebook.GetFriends(OnGetFriendsAfterOnFacebookUpdateSuccess);

            SetupSocialPage();
        }
        else if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
        {
            List<AppProtos.User> users = new List<AppProtos.User>() { argResponse.PayloadReply.user };
            if(PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }
            
            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, true), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

    void OnGetFriendsAfterOnFacebookUpdateSuccess(List<string> facebookIds)
    {
        var friendsAdd = new RestFriendsSocialNetworkAdd(null, facebookIds, OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookUpdateSuccess, null);
        NetworkRestCenter.Instance.Execute(friendsAdd);
    }

    void OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookUpdateSuccess(AppProtos.GetSocialDataResponse socialDataResponse)
    {
        if (socialDataResponse.status == AppProtos.GetSocialDataResponse.Status.Success)
        {
            WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
        }
    }

    /// <summary>
    /// Reads users[0], so it needs at least one user in the reply. A status other than
    /// ExistingUserFound is logged, but processing continues.
    /// </summary>
    void SuccessLogin(RestLogin restLogin)
    {
        PlayerLoginValues.Instance.ProcessLoginRespone(restLogin.PayloadReply, restLogin.PayloadReply.users[0]);

        if(restLogin.PayloadReply.status != AppProtos.UserLoginResponse.Status.ExistingUserFound)
        {
            gtLogger.LogError(">> Something went wrong with login and userId [" + restLogin.PayloadReply.payloadSecurity.userId);
        }

        // The ad system is initialized with the first returned user's id.
        CreateAdSettingsData(restLogin.PayloadReply.users[0].id);
    }

    void CreateAdSettingsData(string argUserId)
    {
        var settings = new AdSettings();
        settings.userID 						= argUserId;
        settings.fyberAppID 					= "YOUR_FYBER_APP_ID";
        settings.fyberOwCurrencyName 			= "gems";
        settings.fyberSecurityToken 			= "YOUR_FYBER_SECURITY_TOKEN";
        settings.fyberVideoCurrencyName 		= "video_reward";
        settings.mopubInterstitialAppID_Phone 	= "YOUR_MOPUB_PHONE_AD_UNIT_ID";
        settings.mopubInterstitialAppID_Tablet 	= "YOUR_MOPUB_TABLET_AD_UNIT_ID";
        AdManager.Instance.Init(settings);
    }

    /// <summary>
    /// A null error gives an empty message. Either way the player object is rebuilt from the
    /// current login values, so play can continue.
    /// </summary>
    void FailureLogin(AppProtos.Error error)
    {
        string errorMsg = string.Empty;

        if (error != null)
        {
            errorMsg = error.message.ToString();
        }

        gtLogger.LogError("Error", ">>> FAIL - call to server login returned with an error {0}", errorMsg);
        WELBEREXGameManager.Instance.Player = new Player(PlayerLoginValues.Instance);
    }

    /// <summary>
    /// Handles the conflict-box choice. Choosing the account already on this device sends CLIENT
    /// sync with the normal success handlers, which do not restart. Choosing the other account
    /// sends USER sync with the conflict handlers, which restart after syncing friends.
    /// With no local user, the choice is treated as the other account.
    /// </summary>
    void UserSelectedCb(AppProtos.User argUser, bool argIsFB = false)
    {
        // Destroy is deferred to the close animation's completion, so the box is not removed while
        // it is still animating out.
        if (_conflictBox != null)
        {
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(_conflictBox);
            EventDelegate.Add(_conflictBox.onCloseComplete, delegate() { _conflictBox.Destroy(); } );
        }

        AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType userSyncType = AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked;
        RestFacebookUpdate.Success fbSuccess = null;
        RestGooglePlayUpdate.Success gpSuccess = null;

        // Compares by id, not by reference, with the local login user. When there is no local
        // user, the else branch is taken.
        if(PlayerLoginValues.Instance.User != null && argUser.id == PlayerLoginValues.Instance.User.id)
        {
            userSyncType = AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser;
            fbSuccess = OnFacebookUpdateSuccess;
            gpSuccess = OnGooglePlayUpdateSuccess;
        }
        else
        {
            userSyncType = AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser;
            fbSuccess = OnFacebookConflictUpdateSuccess;
            gpSuccess = OnGooglePlayConflictUpdateSuccess;
        }

        // The chosen user is set before the request is sent, so the reply handlers run with the
        // chosen user already active.
        PlayerLoginValues.Instance.SetUser(argUser);

        // argIsFB picks the network to relink. false resends the platform update with the
        // service's current user id and name.
        if(argIsFB)
        {
            var fbUpdate = new RestFacebookUpdate(SocialManager.Instance.Facebook.FBAccessToken, userSyncType,
                                                        fbSuccess, OnFacebookUpdateFailure);
            NetworkRestCenter.Instance.Execute(fbUpdate);
        }
        else
        {
            var gpUpdate = new RestGooglePlayUpdate(SocialManager.Instance.UserId, SocialManager.Instance.UserName, userSyncType, 
                                                        gpSuccess, OnGooglePlayUpdateFailure);
            NetworkRestCenter.Instance.Execute(gpUpdate);
        }
    }

	/// <summary>
	/// Same pattern as OnGooglePlayConflictUpdateSuccess, for a RestGameCenterUpdate reply. Success
	/// links the id, syncs friends with a restart at the end, re-checks achievements and refreshes
	/// the tab.
	/// </summary>
	void OnGameCenterConflictUpdateSuccess(RestGameCenterUpdate argResp)
	{
		if (argResp.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
		{
			SocialManager.Instance.LinkedSocialId = SocialManager.Instance.UserId;
			SocialManager.Instance.GetFriends (OnGetFriendsAfterOnSocialConflictUpdateSuccess);

		    AchievementLeaderboardData.CheckForCompletedAchievements();
            SetupSocialPage();
		}
		else if (argResp.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
		{
            List<AppProtos.User> users = new List<AppProtos.User>() { argResp.PayloadReply.user };
            if (PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }

            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, false), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
		}
	}

	/// <summary>
	/// Same pattern as OnGooglePlayUpdateSuccess, for a RestGameCenterUpdate reply. The friend sync
	/// on success does not restart.
	/// </summary>
	void OnGameCenterUpdateSuccess(RestGameCenterUpdate argResp)
	{
		if (argResp.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
		{
			SocialManager.Instance.LinkedSocialId = SocialManager.Instance.UserId;
			SocialManager.Instance.GetFriends (OnGetFriendsAfterOnSocialUpdateSuccess);
			
		    AchievementLeaderboardData.CheckForCompletedAchievements();
            SetupSocialPage();
		}
		else if (argResp.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
		{
            List<AppProtos.User> users = new List<AppProtos.User>() { argResp.PayloadReply.user };
            if (PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }

            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, false), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
		}
	}
        
    /// <summary>
    /// Reply to the first platform link or to the keep-this-account choice. On success it stores
    /// the linked id, syncs friends, re-checks achievements now that the service is available, and
    /// refreshes the tab.
    /// </summary>
    void OnGooglePlayUpdateSuccess(RestGooglePlayUpdate argResponse)
    {
        if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
        {
            SocialManager.Instance.LinkedSocialId = SocialManager.Instance.UserId;
            SocialManager.Instance.GetFriends(OnGetFriendsAfterOnSocialUpdateSuccess);

            AchievementLeaderboardData.CheckForCompletedAchievements();
            SetupSocialPage();
        }
        else if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
        {
            List<AppProtos.User> users = new List<AppProtos.User>() { argResponse.PayloadReply.user };
            if(PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }
            
            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, false), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

    /// <summary>
    /// Reply to a forced relink to another account. It matches OnGooglePlayUpdateSuccess, except
    /// that its friend sync ends in a restart.
    /// </summary>
    void OnGooglePlayConflictUpdateSuccess(RestGooglePlayUpdate argResponse)
    {
        if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.Success)
        {
            SocialManager.Instance.LinkedSocialId = SocialManager.Instance.UserId;
            SocialManager.Instance.GetFriends(OnGetFriendsAfterOnSocialConflictUpdateSuccess);

            AchievementLeaderboardData.CheckForCompletedAchievements();
            SetupSocialPage();
        }
        else if(argResponse.PayloadReply.status == AppProtos.UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId)
        {
            List<AppProtos.User> users = new List<AppProtos.User>() { argResponse.PayloadReply.user };
            if(PlayerLoginValues.Instance.User != null)
            {
                users.Add(PlayerLoginValues.Instance.User);
            }
            
            _conflictBox = SaveGameConflictBox.Create(users, user => UserSelectedCb(user, false), new EventDelegate(CancelUserSelectionCb));
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

    /// <summary>
    /// Platform ids go in the first argument. No failure callback is given, so a failed sync leaves
    /// the friends list unchanged.
    /// </summary>
    void OnGetFriendsAfterOnSocialUpdateSuccess(List<string> socialIds)
	{
		var friendsAdd = new RestFriendsSocialNetworkAdd (socialIds, null, OnUpdateServerFriendsAfterOnGetFriendsAfterOnSocialUpdateSuccess, null);
		NetworkRestCenter.Instance.Execute(friendsAdd);
	}

    void OnUpdateServerFriendsAfterOnGetFriendsAfterOnSocialUpdateSuccess(AppProtos.GetSocialDataResponse socialDataResponse)
	{
		if(socialDataResponse.status == AppProtos.GetSocialDataResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
		}
	}

	/// <summary>
	/// Same request as above, but its reply handler restarts the game.
	/// </summary>
	void OnGetFriendsAfterOnSocialConflictUpdateSuccess(List<string> socialIds)
	{
		var friendsAdd = new RestFriendsSocialNetworkAdd (socialIds, null, OnUpdateServerFriendsAfterOnGetFriendsAfterOnSocialConflictUpdateSuccess, null);
		NetworkRestCenter.Instance.Execute(friendsAdd);
	}

    /// <summary>
    /// The restart runs regardless of the sync status, which completes the switch to the other
    /// account.
    /// </summary>
    void OnUpdateServerFriendsAfterOnGetFriendsAfterOnSocialConflictUpdateSuccess(AppProtos.GetSocialDataResponse socialDataResponse)
	{
		if(socialDataResponse.status == AppProtos.GetSocialDataResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
		}

		WELBEREXGameManager.Instance.Restart();
	}

    /// <summary>
    /// Only closes the box. Unlike a selection, it adds no destroy handler and sends no request.
    /// </summary>
    private void CancelUserSelectionCb()
    {
        if (_conflictBox != null)
        {
            pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(_conflictBox);
        }
    }

    /// <summary>
    /// The message is read from argError, so the caller must pass a non-null error.
    /// </summary>
    void OnFacebookUpdateFailure(AppProtos.Error argError)
    {
        gtLogger.LogError("Updating user facebook failed!  -  " + argError.message.ToString());
    }

    void OnGooglePlayUpdateFailure(AppProtos.Error argError)
    {
        gtLogger.LogError("Updating user Google Play failed!  -  " + argError.message.ToString());
    }

    void OnGameCenterUpdateFailure(AppProtos.Error argError)
    {
        gtLogger.LogError("Updating user Game Center failed!  -  " + argError.message.ToString());
    }

	/// <summary>
	/// Signs in when not authenticated or when the signed-in id is not the linked one. Otherwise it
	/// logs out and refreshes the tab at once.
	/// </summary>
	public void OnGameCenterClicked()
    {
        if (!SocialManager.Instance.IsAuthenticated() || SocialManager.Instance.LinkedSocialId != SocialManager.Instance.UserId)
        {
            SocialManager.Instance.Authenticate(AuthenticateCallback);
        }
        else
        {
            SocialManager.Instance.Logout();
            SetupSocialPage();
        }
    }

    /// <summary>
    /// A failed sign-in does nothing. A successful one sends the first platform link request with
    /// LinkIfNoOtherUserIsLinked.
    /// </summary>
    void AuthenticateCallback(bool success)
    {
        if (success)
        {
            var gpUpdate = new RestGooglePlayUpdate(SocialManager.Instance.UserId, SocialManager.Instance.UserName, AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked,
                                                        OnGooglePlayUpdateSuccess, OnGooglePlayUpdateFailure);
            NetworkRestCenter.Instance.Execute(gpUpdate);
        }
    }

    /// <summary>
    /// These open UnityEngine.Social's built-in UIs. The buttons can only be clicked while
    /// SetupSocialPage has their colliders enabled.
    /// </summary>
    public void OnLeaderboardsClicked()
    {
        Social.ShowLeaderboardUI();
    }

    public void OnAchievmentsClicked()
    {
        Social.ShowAchievementsUI();
    }
}
