/*
 * Drives the HUD phone button, which shows incoming calls and news-feed items, plays a vibrate
 * animation and opens the phone menu. A call goes from IncomingPhoneCall to
 * SetupIncomingPhoneCallCo, which queues a text popup, and then to HandleAutoOpenCo. That
 * coroutine waits for the popup and the opening animation, then calls HandlePhoneOpen, which
 * closes the popup and opens the menu once the close finishes. A feed goes from IncomingFeed to a
 * queued SocialMediaFeed, whose close callback calls FeedDisconnect; the server confirmation then
 * comes back to VerifiedDialogueOptionSelected. The stored coroutine handles let each flow be
 * cancelled, and CancelPreviousVibrate keeps only one vibration running at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pellaNo;
using UnityEngine;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Utilities;
using UnityEngine.UI;
using ObjectExtensions = pellaNo.Utilities.ObjectExtensions;


public class PhoneHud : Hud {
    /// <summary>
    /// Listeners run by PhoneCallDisconnect every time, and by FeedDisconnect only when the list is
    /// non-empty.
    /// </summary>
    public List<EventDelegate> onDisconnect = new List<EventDelegate>();

    protected static readonly int loopingStateHash = Animator.StringToHash("OpeningLoop");
    /// <summary>
    /// Trigger hashes passed to WaitForPoneVibrateAnimation, each paired with the matching state
    /// name string that the coroutine checks with IsName.
    /// </summary>
    protected static readonly int incomingTriggerLoop = Animator.StringToHash("IncomingLoop");
    protected static readonly int incomingTrigger = Animator.StringToHash("Incoming");
    protected static readonly int disconnectTrigger = Animator.StringToHash("Disconnect");

    /// <summary>
    /// Upper bound on how long SetupIncomingPhoneCallCo waits for the caller icon texture; after it
    /// runs out the call is shown anyway.
    /// </summary>
    private const float MAX_WAIT_TIME = 5.0f; //5 Seconds

    [SerializeField]
    private Animator animatorPhoneHud;
    /// <summary>
    /// Phone Icon Button
    /// </summary>
    [SerializeField]
    private UIButton smartPhoneBtn;

    [SerializeField]
    private UISprite backgroundImage;
    [SerializeField]
    private UISprite btnImage;
    [SerializeField]
    private List<UISprite> phoneLineSprites;
    public UISprite sprGlow;
    public GameObject parentNotification;

    /// <summary>
    /// Set by Awake only when no instance is registered yet, so the first PhoneHud to wake keeps
    /// it.
    /// </summary>
    public static PhoneHud Instance { get; set; }
 
    private DialogueNodeData curIncomingCall;
    public DialogueNodeData CurrentCall { get { return curIncomingCall;} }
    private DialogueNodeData curIncomingFeed;
    public DialogueNodeData CurrentFeed { get { return curIncomingFeed; } }
    /// <summary>
    /// True only when the HUD object was active when the call arrived; otherwise the call is stored
    /// and Enable replays it.
    /// </summary>
    public bool IsDisplayingIncomingCall { get; private set; }
    public bool IsDisplayingIncomingFeed { get; private set; }

    private TextMessage _textMessagePopup;
    private Coroutine _incomingCallCoroutine;
    private Coroutine _autoOpenCoroutine;
    private Coroutine _vibrateCoroutine;
    /// <summary>
    /// Set while the popup is closing before the menu opens, so repeated taps neither close it
    /// again nor add OpenPhoneMenu to onCloseComplete twice; OpenPhoneMenu clears it.
    /// </summary>
    private bool openingPhone;

    /// <summary>
    /// Hides the vibration lines and glow, hooks the phone button, adds the notification icon and
    /// shows it only when the pending count is above zero.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        for (int i = 0; i < phoneLineSprites.Count; i++) {
            phoneLineSprites[i].gameObject.SetActive(false);
        }
        sprGlow.enabled = false;
        EventDelegate.Add(smartPhoneBtn.onClick, HandlePhoneOpen);
        NGUITools.AddChild(parentNotification, gtStaticComponent<PrefabContainer>.Instance.notificationIcon);
        SetNotificationIconActive(PhoneNotificationManager.Instance.GetTotalNotificationCount() > 0);

        if (PhoneHud.Instance == null) {
            PhoneHud.Instance = this;
        }

    }

    /// <summary>
    /// The flag is cleared before the modal and camera checks, so a blocked open can be retried by
    /// a later tap.
    /// </summary>
    private void OpenPhoneMenu() {
        openingPhone = false;
        if ((MenuManager.Instance.GetTopMenu() != null && MenuManager.Instance.GetTopMenu().IsModal) ||
            (NotificationManager.Instance.GetTopNotification() != null && NotificationManager.Instance.GetTopNotification().IsModal) ||
            WELBEREXGameManager.Instance.SceneCamera.constrainX)
            return;
        PhoneMenu phoneMenu = PhoneMenu.Create();

        // Stops any pending setup or auto-open so the menu is not opened a second time by
        // HandleAutoOpenCo.
        if (_incomingCallCoroutine != null) {
            StopCoroutine(_incomingCallCoroutine);
            _incomingCallCoroutine = null;
        }
        if (_autoOpenCoroutine != null) {
            StopCoroutine(_autoOpenCoroutine);
            _autoOpenCoroutine = null;
        }

        // Tells the menu whether a call is ringing, read from the flag before it is changed
        // anywhere else.
        phoneMenu.HasPhoneCall = IsDisplayingIncomingCall;
        MenuManager.Instance.OpenMenu(phoneMenu);

        PhoneNotificationManager.Instance.ClearTotalNotificationCount();
        PhoneNotificationManager.Instance.UpdateAllNotificationIcons();
    }

    protected override void Start() {
        base.Start();
    }

    /// <summary>
    /// Returns true only on the disabled-to-enabled transition. A call stored while the HUD was
    /// inactive is replayed at that point.
    /// </summary>
    public override bool Enable() {
        if (!IsEnabled) {
            base.Enable();

            if (curIncomingCall != null && !IsDisplayingIncomingCall) {
                IncomingPhoneCall(curIncomingCall);
            }

            return true;
        }
        return false;
    }

	public override bool Disable()
	{
	    return base.Disable();
	}

    public void IncomingPhoneCall(DialogueNodeData incomingCall) {
        curIncomingCall = incomingCall;

        // Unity cannot start coroutines on an inactive GameObject, so the popup flow only starts
        // when the object is active in the hierarchy.
        IsDisplayingIncomingCall = gameObject.activeInHierarchy;

        btnImage.MakePixelPerfect();

        if (IsDisplayingIncomingCall)
            _incomingCallCoroutine = StartCoroutine(SetupIncomingPhoneCallCo(curIncomingCall));

    }

    /// <summary>
    /// Shows the call popup after the caller icon loads or the wait runs out, then starts the
    /// vibration, the ring sound and the auto-open.
    /// </summary>
    private IEnumerator SetupIncomingPhoneCallCo(DialogueNodeData incomingCall) {
        Npc npc = null;
        // npc stays null when the id is not in the table.
        StaticDataManager.Instance.NpcById.TryGetValue(incomingCall.npcId, out npc);

        _textMessagePopup = TextMessage.Create(npc);
        float maxTime = MAX_WAIT_TIME;
        // At 60 frames per second the 5-second budget allows about 300 frames of waiting.
        while (maxTime > 0.0f && _textMessagePopup.textureCallerIcon.mainTexture == null) {
            maxTime -= Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        CancelPreviousVibrate();
        _vibrateCoroutine = StartCoroutine(WaitForPoneVibrateAnimation(incomingTriggerLoop, "IncomingLoop"));

        Sound ringSFX = gtStaticComponent<AudioManager>.Instance.GetSoundFromName("UI_Cell_Ring");
        if (ringSFX != null)
            gtStaticComponent<AudioManager>.Instance.Play(ringSFX, Vector3.zero, AudioResource.MusicType.SFX, true);

        NotificationManager.Instance.QueueNotification(_textMessagePopup);

        // The handle is cleared before auto-open starts, so OpenPhoneMenu does not try to stop a
        // coroutine that has already finished.
        _incomingCallCoroutine = null;
        _autoOpenCoroutine = StartCoroutine(HandleAutoOpenCo());
    }

    /// <summary>
    /// Waits in three phases: until the call popup is the top notification, until the animator
    /// enters OpeningLoop, and until it leaves that state. Only then does it open the phone. With
    /// no popup, the first phase is skipped.
    /// </summary>
    private IEnumerator HandleAutoOpenCo() {
        while (_textMessagePopup != null) {
            yield return new WaitForEndOfFrame();
            if (NotificationManager.Instance.GetTopNotification() == _textMessagePopup) {
                break;
            }
        }

        while (!animatorPhoneHud.GetCurrentAnimatorStateInfo(0).IsName("OpeningLoop")) {
            yield return new WaitForEndOfFrame();
        }

        while (animatorPhoneHud.GetCurrentAnimatorStateInfo(0).IsName("OpeningLoop")) {
            yield return new WaitForEndOfFrame();
        }

        _autoOpenCoroutine = null;
        HandlePhoneOpen();

    }

    /// <summary>
    /// Clears the call state, runs the disconnect listeners and stops the ring sound; the popup
    /// itself is left as it is.
    /// </summary>
    public void PhoneCallDisconnect() {

        IsDisplayingIncomingCall = false;
        curIncomingCall = null;
        
        btnImage.MakePixelPerfect();

        EventDelegate.Execute(onDisconnect);

        Sound ringSFX = gtStaticComponent<AudioManager>.Instance.GetSoundFromName("UI_Cell_Ring");
        if (ringSFX != null)
            gtStaticComponent<AudioManager>.Instance.Stop(ringSFX, false);
    }

    /// <summary>
    /// Starts the vibration and queues a feed notification built from the node and its news outlet.
    /// </summary>
    public void IncomingFeed(DialogueNodeData incomingFeed) {

            CancelPreviousVibrate();
            _vibrateCoroutine = StartCoroutine(WaitForPoneVibrateAnimation(incomingTrigger, "Incoming"));

            curIncomingFeed = incomingFeed;

            IsDisplayingIncomingFeed = true;

            var msgProps = new FeedMessage();

            // entityName holds the numeric outlet key; int.Parse throws FormatException if it is
            // not an integer.
            NewsOutlet outlet = StaticDataManager.Instance.NewsOutlet[int.Parse(curIncomingFeed.entityName)];
            msgProps.messageTag = Localization.Get(curIncomingFeed.text[0]);
            msgProps.socialMediaName = outlet.displayName;
            msgProps.feedName = outlet.feedName;
            msgProps.newsIconAsset = outlet.imageUrl;
            msgProps.newsIconAssetVersion = (int)outlet.version;
            msgProps.numFansGained = 0;
            msgProps.type = NewsOutletMessage.Type.ProjectBad;
            // Only rewards of the first option count. For example, two Fame rewards add
            // GetFansFromFame of each amount to numFansGained.
            if (incomingFeed != null && incomingFeed.options.Count > 0 && incomingFeed.options[0].onSelectOutcome.outcomeRewards.Count > 0) {
                for (int i = 0; i < incomingFeed.options[0].onSelectOutcome.outcomeRewards.Count; i++) {
                    if (incomingFeed.options[0].onSelectOutcome.outcomeRewards[i].rewardType == AwardableEnum.Fame) {
                        msgProps.numFansGained += WELBEREXUtilities.GetFansFromFame(incomingFeed.options[0].onSelectOutcome.outcomeRewards[i].rewardAmount);
                    }
                }
            }

            if (msgProps.numFansGained == 1) {
                int oldFame = WELBEREXGameManager.Instance.Player.CurFame;
            }
            // Declared before Create so the close lambda can refer to the notification it belongs
            // to and close it.
            SocialMediaFeed feed = null;

            feed = SocialMediaFeed.Create(msgProps, new EventDelegate(() => {
                NotificationManager.Instance.CloseNotification(feed);
                FeedDisconnect(incomingFeed);
            }));

            NotificationManager.Instance.QueueNotification(feed);

    }

    /// <summary>
    /// Asks the server to confirm option 0 of the feed; the reply goes to
    /// VerifiedDialogueOptionSelected.
    /// </summary>
    public void FeedDisconnect(DialogueNodeData incomingFeed) {
        if (onDisconnect.Count > 0) {
            EventDelegate.Execute(onDisconnect);
        }
        DialogueBox.SendRestDialogueConfirm(0, null, incomingFeed, new RestDialogueConfirm.VerifiedDialogueOptionSelected(VerifiedDialogueOptionSelected), false);
    }

    /// <summary>
    /// Applies the confirmed incomingFeed argument, in this order: quest events, then variable
    /// changes, then rewards. The current feed is cleared only if it is the one confirmed.
    /// </summary>
    public void VerifiedDialogueOptionSelected(DialogueOptionData dialogueOption, DialogueNodeData incomingFeed) {
        // A node with no options applies nothing but can still clear the current feed below.
        if (incomingFeed != null && incomingFeed.options != null && incomingFeed.options.Count > 0) {
            QuestOutcome outcome = incomingFeed.options[0].onSelectOutcome;
            for (int i = 0; i < outcome.outcomeEvents.Count; i++) {
                WELBEREXQuestEventHandler.QuestEvent(outcome.outcomeEvents[i]);
            }
            for (int i = 0; i < outcome.outcomeVarChanges.Count; i++) {
                WELBEREXQuestEventHandler.VariableChange(outcome.outcomeVarChanges[i]);
            }
            for (int i = 0; i < outcome.outcomeRewards.Count; i++) {
                ((WELBEREXRewardManager)gtStaticComponent<gtRewardManager>.Instance).GenerateQuestReward(outcome.outcomeRewards[i]);
            }
        }

        // Compared by reference, so a late confirmation of an older feed does not clear a newer
        // one.
        if (curIncomingFeed == incomingFeed) {
            IsDisplayingIncomingFeed = false;
            curIncomingFeed = null;
        }
    }

    /// <summary>
    /// Like IncomingPhoneCall, this only starts the coroutine when the object is active.
    /// </summary>
    public void PlayPhoneNotificationAnim() {
        if (this.gameObject.activeInHierarchy) {
            CancelPreviousVibrate();
            _vibrateCoroutine = StartCoroutine(WaitForPoneVibrateAnimation(incomingTrigger, "Incoming"));
        }
    }

    /// <summary>
    /// With a popup on top, a tap closes it, pauses the ring and waits for onCloseComplete before
    /// opening the menu. A popup that is not on top makes the tap do nothing. With no popup, the
    /// menu opens at once.
    /// </summary>
    private void HandlePhoneOpen() {
        if (_textMessagePopup != null) {
            if (_textMessagePopup == NotificationManager.Instance.GetTopNotification() && !openingPhone) {
                NotificationManager.Instance.CloseNotification(_textMessagePopup);
                EventDelegate.Add(_textMessagePopup.onCloseComplete, OpenPhoneMenu);
                openingPhone = true;

                Sound ringSFX = gtStaticComponent<AudioManager>.Instance.GetSoundFromName("UI_Cell_Ring");
                if (ringSFX != null)
                    gtStaticComponent<AudioManager>.Instance.Pause(ringSFX);
            }
        } else {
            OpenPhoneMenu();
        }
    }

    public void SetNotificationIconActive(bool active) {
        if (parentNotification != null) {
            parentNotification.SetActive(active);
        }
    }

    private void CancelPreviousVibrate() {
        if (_vibrateCoroutine != null) {
            StopCoroutine(_vibrateCoroutine);
            _vibrateCoroutine = null;
        }
    }

    /// <summary>
    /// Shows the vibration lines and fires the trigger. It then waits up to 1 second for the state
    /// to start and up to 3 seconds while it plays, and hides the lines afterwards. If the state
    /// never starts, the first loop ends after about 1 second and the second ends at once.
    /// </summary>
    private IEnumerator WaitForPoneVibrateAnimation(int argTrigger, string argAnimName) {
        ShowVibrationLines(true);

        //Start Phone Animation rumble
        animatorPhoneHud.SetTrigger(argTrigger);

        float timePassed = 0.0f;

        //Wait until the rumble animation is playing
        while (!animatorPhoneHud.GetCurrentAnimatorStateInfo(0).IsName(argAnimName) && timePassed <= 1.0f) {
            timePassed += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        //Set this back to 0 to use as a timer for fail safe while waiting for next statement
        timePassed = 0.0f;

        //Animation is currently playing

        //Failsafe wait for only 3 seconds, since we should be waiting for the next statement to start the animation before that ending the current one
        while (animatorPhoneHud.GetCurrentAnimatorStateInfo(0).IsName(argAnimName) && timePassed <= 3.0f) {
            
            timePassed += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }

        // Reached only when the coroutine is not stopped; CancelPreviousVibrate stops it before
        // this step, which leaves the lines shown for the next vibration to reuse.
        ShowVibrationLines(false);
        _vibrateCoroutine = null;
    }


    private void ShowVibrationLines(bool argShow) {
        for (int i = 0; i < phoneLineSprites.Count; i++) {
            phoneLineSprites[i].gameObject.SetActive(argShow);
        }
    }

}
