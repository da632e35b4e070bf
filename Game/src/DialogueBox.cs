/*
 * Shows an NGUI speech-bubble window for an NPC conversation: it is loaded from a Resources prefab
 * next to the NPC, filled with a dialogue node's paged text and option buttons, and placed so its
 * pointer aims at a marker transform. Create sets sizing fields, then Init, which runs SetData to
 * fill header, rank icon, pages and options. Picking an option goes through DialogueDataManager;
 * when it asks for a server round trip, a REST confirmation is sent and its static success handler
 * swaps in the server's rewards and calls back into VerifiedDialogueOptionSelected. That method
 * applies rewards, then either ends the conversation (completion listeners or Close) or loads the
 * next node a frame later through SetData. Option buttons are reused across nodes, and their
 * colliders are switched off while a selection is pending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AppProtos;
using Cost = AppProtos.Cost;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;

public class DialogueBox : Window {

    public enum e_FrameRank {
        None = 0,
        E,
        D,
        C,
        B,
        A,
        Total
    }

    /// <summary>
    /// Path under a Resources folder, loaded with Resources.Load in Create(Transform).
    /// </summary>
    private static readonly string prefabPath = "Prefabs/UI/Windows/DefaultDialogueBox";

    [SerializeField] private UISprite headerBarImg;
    [SerializeField] private UISprite pointerImg;
    [SerializeField] private UISprite avatarRatingImg;
    [SerializeField] private UIButton nextPageBtn;
    [SerializeField] private UIGrid optionsGrid;
    [SerializeField] private DialogueBoxOption dialogueOptionPrefab;
    [SerializeField] private UIWidget widgetDialogBox;

    public UIWidget leftSideArrowMarker;
    public UIWidget rightSideArrowMarker;

    public UISprite sprHeaderBg;

    /// <summary>
    /// When this list has entries, finishing the dialogue runs them instead of calling Close, so
    /// the listeners decide what happens to the box.
    /// </summary>
    public List<EventDelegate> onDialogueBoxComplete = new List<EventDelegate>();
    public Transform locResponseOne;
    public Transform locResponseTwo;
    public Transform locResponseThree;

    /// <summary>
    /// Tracks whether options are visible; AddDialogueOption uses it to set the active state of
    /// newly added buttons, and Show/HideOptions use it so repeated calls do nothing.
    /// </summary>
    private bool showingDialogueOptions = false;
    /// <summary>
    /// Set to null by the plain-text SetData overload, which turns off the start sound in Open and
    /// DisplayPage.
    /// </summary>
    private DialogueNodeData dialogueNodeData;
    private List<DialogueBoxOption> options = new List<DialogueBoxOption>();
    private int curPage = 0;
    /// <summary>
    /// Holds the node's own text list by reference; SetUpPages assigns it and does not copy it.
    /// </summary>
    private List<string> pages;
    private Npc curNpc;

    [HideInInspector]
    public bool IsDialogueComplete = false;

    /// <summary>
    /// Transform the speech pointer is aimed at; when it stays null, PositionDialogBox does
    /// nothing.
    /// </summary>
    private Transform _taskBubbleMarker = null;
    public bool showOptionsImmediate = true;

    #region dialog events
    public delegate void DialogueDataHandler(DialogueNodeData data);
    public delegate void DialogueOptionDataHandler(DialogueOptionData data);

    public DialogueOptionDataHandler OnOptionSelected;
    public DialogueDataHandler OnNewDialogue;
    #endregion

    /// <summary>
    /// NPC component found on the parent in Create; it supplies the side (onRight) and the X/Y
    /// dialogue offsets.
    /// </summary>
    private CharacterFactoryComponent offsetScript;
    private Vector2 _taskOffset = Vector2.zero;
    private float _screenOffLimitsPercent = 0f;

    private bool onRight = false;

    /// <summary>
    /// Estimated box height used for bottom clamping in PositionDialogBox; that method adds to it
    /// and nothing shown resets it.
    /// </summary>
    private float _estDialogBoxHeight = 0f;
    /// <summary>
    /// Set by the data-based Create before Init, so the first PositionDialogBox call can add room
    /// for this many option rows.
    /// </summary>
    private int _optionCount = 0;

    /// <summary>
    /// Set by Open and cleared by Close; Close reads it for analytics before clearing it.
    /// </summary>
    public static DialogueBox CurrentDialogueBox { get; set; }

    public List<DialogueBoxOption> OptionBtns
    {
        get { return options; }
    }

    /// <summary>
    /// Stores the option count and dead-zone percent before Init, because Init runs
    /// PositionDialogBox, which reads _optionCount.
    /// </summary>
    public static DialogueBox Create(DialogueNodeData dialogueData, Npc npc, Transform parent, float argDeadZonePercent) {
        DialogueBox diagBox = Create(parent);
        diagBox._optionCount = dialogueData.options.Count;
        diagBox._screenOffLimitsPercent = argDeadZonePercent;
        diagBox.Init(dialogueData, npc);
		bool bIsProjectDialog = DialogueDataManager.Instance.IsProjectDialog(dialogueData);
        return diagBox;
    }

    /// <summary>
    /// Loads and instantiates the prefab, sizes it from the parent's WELBEREX component offsets, then
    /// moves it under the shared UI root. Returns null if the prefab cannot be loaded.
    /// </summary>
    public static DialogueBox Create(Transform parent) {
        DialogueBox prefab = (DialogueBox)Resources.Load(prefabPath, typeof(DialogueBox));
        // Unity's bool conversion on an Object is false for null or destroyed objects, so a failed
        // load returns null here.
        if (!(bool)prefab) {
            return null;
        }
        DialogueBox dBox = (DialogueBox)GameObject.Instantiate(prefab);
        // The box is first parented under the NPC so the offsets below are local to the NPC;
        // SetParent later keeps the world position when it moves the box under the UI root.
        dBox.transform.SetParent(parent);
        dBox.gameObject.layer = parent.gameObject.layer;
        dBox.transform.localScale = Vector3.one;

        // Looks for a child named the same as the parent; it only decides between the fallback
        // position and the offset-based one.
        Transform npcGraphicsTransform = parent.FindChild(parent.name);
        dBox.offsetScript = parent.GetComponent<CharacterFactoryComponent>();
        dBox.onRight = dBox.offsetScript != null && dBox.offsetScript.onRight;

        // On the right side the box grows from its top-left corner, and the pointer is pinned near
        // the left edge with fixed pixel offsets and turned 180 degrees to point back toward the
        // NPC.
        if (dBox.onRight){
            dBox.GetComponent<UIWidget>().pivot = UIWidget.Pivot.TopLeft;
            dBox.pointerImg.leftAnchor.relative = 0;
            dBox.pointerImg.leftAnchor.absolute = -98;
            dBox.pointerImg.rightAnchor.relative = 0;
            dBox.pointerImg.rightAnchor.absolute = -24;
            dBox.pointerImg.GetComponent<Transform>().Rotate(0f, 0f, 180);
        }
        else {
            dBox.GetComponent<UIWidget>().pivot = UIWidget.Pivot.TopRight;
        }
        
        // Without the named child or an NPC component, the box goes to a fixed local spot above
        // the parent and gets no pointer marker.
        if (npcGraphicsTransform == null || dBox.offsetScript == null) {
            gtLogger.LogWarning("Dialogue box for character, " + parent.name + ",is missing either KPPNPCComponent, or a child anim/model object of same name");
            dBox.transform.localPosition = new Vector2(-140, 900);
        }

        else {
            // Exact type match only. The marker is the box the component held before, read here
            // before that reference is replaced with this box further down.
            if ((dBox.offsetScript.GetType() == typeof(KPPNPCComponent)) && ((KPPNPCComponent)dBox.offsetScript).currDBox) {
                dBox._taskBubbleMarker = ((KPPNPCComponent)dBox.offsetScript).currDBox.transform;
            }
            float yOffset = 0f;
            float xOffset = 0f;
            // IsAssignableFrom also accepts subclasses, unlike the exact type test above; only
            // this branch registers the new box as the component's currDBox.
            if (typeof(KPPNPCComponent).IsAssignableFrom(dBox.offsetScript.GetType())) {

                yOffset = ((KPPNPCComponent)dBox.offsetScript).Y_Dialogue_Offset;
                xOffset = ((KPPNPCComponent)dBox.offsetScript).X_Dialogue_Offset;

                ((KPPNPCComponent)dBox.offsetScript).currDBox = dBox;
            }

            else if (typeof(KPPNPCGenericComponent).IsAssignableFrom(dBox.offsetScript.GetType())) {
                yOffset = ((KPPNPCGenericComponent)dBox.offsetScript).Y_Dialogue_Offset;
                xOffset = ((KPPNPCGenericComponent)dBox.offsetScript).X_Dialogue_Offset;
            }

            else {
                // With an unknown component type, both offsets stay 0 and the box sits on the
                // parent's origin.
                gtLogger.LogError("Have a dialogue box with no WELBEREX NPC type script attached! parent gameobject Name: " + parent.gameObject.name);
            }
            dBox.transform.localPosition = new Vector2(xOffset, yOffset);
            dBox._taskOffset = new Vector2(xOffset, yOffset);
        }

        // Moves the box out of the NPC hierarchy into the scene's UI parent; SetParent(Transform)
        // keeps the world position set above.
        GameObject uiParent = GameObject.Find(UiManager.uiParentGameObjectName);       
        CIEDebug.Assert(uiParent != null, string.Format("Level '{0}' :: Missing game object '{1}' :: Error creating DialogueBox", Application.loadedLevelName, UiManager.uiParentGameObjectName));
        
        if (uiParent) {
            dBox.transform.SetParent(uiParent.transform);
            dBox.gameObject.layer = (dBox.transform.parent).gameObject.layer;
            dBox.gameObject.transform.localScale = Vector3.one;

            // NGUI then computes the pointer's anchors once at start instead of every frame, so
            // the manual moves below are not overwritten.
            dBox.pointerImg.updateAnchors = UIWidget.AnchorUpdate.OnStart;

            // Clearing the vertical anchors frees the pointer's Y, which the next step lines up
            // with the box's world Y.
            dBox.pointerImg.topAnchor.Set(null, 0, 0);
            dBox.pointerImg.bottomAnchor.Set(null, 0, 0);

            dBox.pointerImg.transform.position = new Vector3(dBox.pointerImg.transform.position.x, dBox.transform.position.y, dBox.pointerImg.transform.position.z);
        }

        return dBox;
    }

    /// <summary>
    /// Init() marks the box initialized and deactivates it; this overload then reactivates it and
    /// calls SetData, which now takes its data branch because IsInitialized is already true.
    /// </summary>
    public void Init(DialogueNodeData dialogueData, Npc npc) {
        if (!IsInitialized) {
            Init();
            IsInitialized = true;

            gameObject.SetActive(true);
            SetData(dialogueData, npc, showOptionsImmediate);
        }
    }

    /// <summary>
    /// Runs once. It positions the box, shows the labels only when the Window's open animation
    /// completes, and deactivates the object when the close completes.
    /// </summary>
    public void Init() {
        if (!IsInitialized) {
            IsInitialized = true;

            PositionDialogBox();

            EventDelegate.Add(this.onOpenComplete, new EventDelegate.Callback(FadeIn));
            EventDelegate.Add(this.onCloseComplete, new EventDelegate(() => { if (this.gameObject.activeSelf) this.gameObject.SetActive(false); }));

            // Labels start hidden; FadeIn shows them once opening completes.
            if (headerLabel != null) {
                headerLabel.gameObject.SetActive(false);
            }

            if (bodyLabel != null) {
                bodyLabel.gameObject.SetActive(false);
            }

            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets all data, keeping the current showOptionsImmediate.
    /// </summary>
    public void SetData(DialogueNodeData dialogueData, Npc npc) {
        SetData(dialogueData, npc, showOptionsImmediate);
    }

    /// <summary>
    /// Sets all data and initializes the dialogue box.
    /// </summary>
    /// <param name="showOptionsImmediate">When true shows all options immediately.</param>
    public void SetData(DialogueNodeData dialogueData, Npc npc, bool showOptionsImmediate) {
        // For a node marked randomNpc, the NPC's display name is stored in the variable table so
        // FillInString can substitute it into the page text.
        if (dialogueData.randomNpc)
        {
            gtVariableTable.SetString("NPCName", npc.displayName);
        }

        this.showOptionsImmediate = showOptionsImmediate;

        // An uninitialized box goes through Init(data, npc), which calls back into this method
        // after initializing.
        if (!IsInitialized) {
            Init(dialogueData, npc);
        }
        else {
            IsDialogueComplete = false;
            // Listeners get the new node before the box's own fields change.
            if (OnNewDialogue != null) {
                OnNewDialogue(dialogueData);
            }

            dialogueNodeData = dialogueData;
            curNpc = npc;
            SetHeader(curNpc.displayName);
            // An empty iconName falls back to the rank icon derived from the NPC's fame.
            if (dialogueData.iconName == string.Empty) {
                SetRankIcon(Rank.GetIconName(curNpc.fame));
            }
            else {
                SetRankIcon(dialogueData.iconName);
            }
            SetUpPages(dialogueData.text);
            // Always restarts at the first page for a new node.
            curPage = 0;
            DisplayPage(0);

            // Options are rebuilt hidden; they appear only through ShowOptions, right away when
            // showOptionsImmediate is set.
            BuildOptionsList(dialogueNodeData.options);

            if (showOptionsImmediate) {
                ShowOptions();
            }
        }
    }

    /// <summary>
    /// Builds a dialogue box with the passed in body text, and creates options for each of the passed in args.
    /// Args should be an even number of path pairs where odd args are String and even are delegates.
    /// </summary>
    /// <param name="body">Main text of the dialogue box.</param>
    /// <param name="showOptionsImmediate">When true shows all options immediately.</param>
    /// <param name="btnDatas">Args should be an even number of path pairs where odd args are String and even are delegates.</param>
    public void SetData(string body, Npc npc, bool showOptionsImmediate, params object[] btnDatas) {
        // If the box has not been initialized, this call only runs Init() and applies none of the
        // arguments.
        if (!IsInitialized) {
            Init();
        }
        else {
            IsDialogueComplete = false;
            // No dialogue node backs this text, so Open and DisplayPage play no start sound.
            dialogueNodeData = null;
            curNpc = npc;
            SetHeader(curNpc.displayName);
            SetRankIcon(Rank.GetIconName(curNpc.fame));
            if (bodyLabel != null) {
                bodyLabel.text = gtVariableTable.FillInString(body);
                NGUITools.UpdateWidgetCollider(bodyLabel.gameObject, true);
            }

            // Clears the list of tracked options and fills it from the argument pairs.
            options.Clear();
            int index = 0;
            // Pairs are (string text, EventDelegate callback); an odd-length or null array adds no
            // options. For example ("Yes", d1, "No", d2) creates two buttons.
            if (btnDatas != null && btnDatas.Length % 2 == 0) {
                for (int i = 0; i < btnDatas.Length; i += 2) {
                    // The as casts give null when an element has the wrong type, and SetOption
                    // receives that null.
                    string text = btnDatas[i] as string;
                    EventDelegate callback = btnDatas[i + 1] as EventDelegate;

                    DialogueBoxOption option = DialogueBoxOption.Instantiate<DialogueBoxOption>(dialogueOptionPrefab);
                    option.SetOption(text, callback);
                    AddDialogueOption(option, index);
                    options.Add(option);
                    index++;
                }
            }

            if (showOptionsImmediate) {
                ShowOptions();
            }
        }
    }

    /// <summary>
    /// Creates a button from the prefab, binds its data and callback, and parents it under the
    /// options grid; the caller must add it to the options list itself.
    /// </summary>
    public DialogueBoxOption AddDialogueOption(DialogueOptionData dialogueOption, EventDelegate callback, int argIndex) {
        DialogueBoxOption newOption = GameObject.Instantiate(dialogueOptionPrefab) as DialogueBoxOption;
        newOption.SetOption(dialogueOption, callback);
        AddDialogueOption(newOption, argIndex);
        return newOption;
    }

    public void AddDialogueOption(DialogueBoxOption option, int argIndex) {
        // Only options not already in the list are reparented under the grid, reset to unit scale
        // and zero position, and given the current shown/hidden state.
        if (!options.Contains(option)) {
            optionsGrid.AddChild(option.transform);
            option.transform.localScale = Vector3.one;
            option.transform.localPosition = Vector3.zero;
            option.gameObject.SetActive(showingDialogueOptions);
        }
    }

    public void AddDialogueOptions(List<DialogueBoxOption> options) {
        for (int i = 0; i < options.Count; i++) {
            AddDialogueOption(options[i], i);
        }
    }

    /// <summary>
    /// Reuses existing buttons for as many options as both lists share, then creates or destroys
    /// buttons for the rest. With 2 buttons and 4 options, buttons 0 and 1 are rebound and 2 and 3
    /// are created; with 5 buttons and 3 options, 0 to 2 are rebound and 3 and 4 destroyed.
    /// </summary>
    void BuildOptionsList(List<DialogueOptionData> dialogueOptions) {
        int i = 0;

        for (i = 0; (i < options.Count) && (i < dialogueOptions.Count); i++) {

            // NGUI resolves the callback by method name, so this string must match the private
            // DialogueOptionsSelected method; the option data is passed as its only argument.
            EventDelegate temp = new EventDelegate();
            temp.target = this;
            temp.methodName = "DialogueOptionsSelected";
            temp.parameters[0] = new EventDelegate.Parameter(dialogueOptions[i]);
            temp.parameters[0].expectedType = typeof(DialogueOptionData);

            // The button is briefly active while SetOption runs, then hidden until ShowOptions.
            options[i].gameObject.SetActive(true);
            options[i].SetOption(dialogueOptions[i], temp);
            options[i].gameObject.SetActive(false);
        }

        // More options than buttons: new buttons are created for the remaining options and added
        // to the list.
        if (i < dialogueOptions.Count) {
            for (; i < dialogueOptions.Count; i++) {

                EventDelegate temp = new EventDelegate();
                temp.target = this;
                temp.methodName = "DialogueOptionsSelected";
                temp.parameters[0] = new EventDelegate.Parameter(dialogueOptions[i]);
                temp.parameters[0].expectedType = typeof(DialogueOptionData);

                DialogueBoxOption newOption = AddDialogueOption(dialogueOptions[i], temp, i);
                options.Add(newOption);
                newOption.gameObject.SetActive(false);
            }
        }
        else {
            // Extra buttons are collected first and then removed, so the list is not changed while
            // it is indexed.
            List<DialogueBoxOption> deleteOptions = new List<DialogueBoxOption>();
            for (; i < options.Count; i++) {
                deleteOptions.Add(options[i]);
            }

            for (int k = 0; k < deleteOptions.Count; k++) {
                options.Remove(deleteOptions[k]);
                GameObject.Destroy(deleteOptions[k].gameObject);
            }
        }

        // The grid is laid out on the next Update rather than right away.
        repositionOptions = true;
    }

    bool repositionOptions = false;
    /// <summary>
    /// Runs the deferred grid layout once per request, after options are added or destroyed.
    /// </summary>
    void Update() {
        if (repositionOptions) {
            optionsGrid.Reposition();
            repositionOptions = false;
        }
    }

    /// <summary>
    /// Activates the box, marks it current, plays the node's start sound if it has one, and locks
    /// the scene camera while a modal box is open; the result is base.Open().
    /// </summary>
    public override bool Open() {
        gameObject.SetActive(true);
        CurrentDialogueBox = this;

        if (dialogueNodeData != null && dialogueNodeData.startSoundId != null && dialogueNodeData.startSoundId != string.Empty) {
            Sound sndIntro = AudioManager.Instance.GetSoundFromName(dialogueNodeData.startSoundId);

            AudioManager.Instance.Play(sndIntro, Vector3.zero, AudioResource.MusicType.VoiceOver, false);
        }

        if (IsModal && WELBEREXGameManager.Instance.SceneCamera != null) {
            WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(true);
        }

        if (base.Open()) {
            return true;
        }
        return false;
    }

    IEnumerator WaitForOpening() {
        yield return new WaitForSeconds(2f);
        PositionDialogBox();
    }

    EventDelegate CreateOnCompleteDel() {
        return new EventDelegate() { target = this, methodName = "PositionDialogBox" };
    }

    /// <summary>
    /// Hides options and labels, reports the close for the current box's node, clears the static
    /// current box and the manager's active NPC, and unlocks the camera for a modal box.
    /// </summary>
    public override bool Close() {
        HideOptions();
        FadeOut();

        if (DialogueBox.CurrentDialogueBox != null && DialogueBox.CurrentDialogueBox.dialogueNodeData != null) {
            WELBEREXAnalyticsManager.Instance.DialogueClose((int)DialogueBox.CurrentDialogueBox.dialogueNodeData.id);
        }

        CurrentDialogueBox = null;
        DialogueDataManager.Instance.activeDialogueNPC = null;

        if (IsModal && WELBEREXGameManager.Instance.SceneCamera != null) {
            WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
        }

        return base.Close();
    }

    /// <summary>
    /// Registered on onOpenComplete in Init(), so text appears only after opening finishes.
    /// </summary>
    private void FadeIn() {
        if (headerLabel != null) {
            headerLabel.gameObject.SetActive(true);
        }

        if (bodyLabel != null) {
            bodyLabel.gameObject.SetActive(true);
        }
    }

    private void FadeOut() {
        if (headerLabel != null) {
            headerLabel.gameObject.SetActive(false);
        }

        if (bodyLabel != null) {
            bodyLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Turns on each option and its collider, found on the option or else on its Button, and resets
    /// the button to its Normal look.
    /// </summary>
    public void ShowOptions() {
        if (!showingDialogueOptions) {
            showingDialogueOptions = true;
            DialogueBoxOption option;
            for (int i = 0; i < options.Count; i++) {
                option = options[i];
                option.gameObject.SetActive(true);
                BoxCollider collider = option.gameObject.GetComponent<BoxCollider>();
                if (collider == null) {
                    collider = option.Button.GetComponent<BoxCollider>();
                }
                collider.enabled = true;
                option.Button.SetState(UIButtonColor.State.Normal, true);
            }
        }
    }

    /// <summary>
    /// Mirror of ShowOptions; it runs only while options are shown, so a second call does nothing.
    /// </summary>
    public void HideOptions() {
        if (showingDialogueOptions) {
            DialogueBoxOption option;
            for (int i = 0; i < options.Count; i++) {
                option = options[i];
                option.gameObject.SetActive(false);

                BoxCollider collider = option.gameObject.GetComponent<BoxCollider>();
                if (collider == null) {
                    collider = option.Button.GetComponent<BoxCollider>();
                }
                collider.enabled = false;
            }
            showingDialogueOptions = false;
        }
    }

    /// <summary>
    /// Wired to the next-page button when a node has more than one page; past the last page,
    /// DisplayPage shows empty text.
    /// </summary>
    void DisplayNextPage() {
        curPage++;
        DisplayPage(curPage);
    }

    void DisplayPreviousPage() {
        curPage--;
        DisplayPage(curPage);
    }

    /// <summary>
    /// An index at or past the page count gives empty text. The node's start sound plays again for
    /// each page shown while the box is active.
    /// </summary>
    void DisplayPage(int page) {
        string text = string.Empty;
        if (page < pages.Count) {
            text = pages[page];
        }
        if (bodyLabel != null) {
            bodyLabel.text = gtVariableTable.FillInString(text);
            NGUITools.UpdateWidgetCollider(bodyLabel.gameObject, true);
        }

        if (this.isActiveAndEnabled && dialogueNodeData != null && !string.IsNullOrEmpty(dialogueNodeData.startSoundId)) {
            Sound sndIntro = AudioManager.Instance.GetSoundFromName(dialogueNodeData.startSoundId);

            AudioManager.Instance.Play(sndIntro, Vector3.zero, AudioResource.MusicType.VoiceOver, false);
        }
    }

    /// <summary>
    /// The next-page button is shown only for text with more than one page; for one page or none it
    /// is hidden.
    /// </summary>
    void SetUpPages(List<string> pageStream) {
        pages = pageStream;

        if (pages.Count > 1) {
            if (nextPageBtn != null) {
                nextPageBtn.gameObject.SetActive(true);
                EventDelegate.Add(nextPageBtn.onClick, new EventDelegate.Callback(DisplayNextPage));
            }
        }
        else {
            if (nextPageBtn != null) {
                nextPageBtn.gameObject.SetActive(false);
            }
        }
    }

    void SetRankIcon(string spriteName) {
        if (avatarRatingImg != null) {
            avatarRatingImg.spriteName = spriteName;
        }
    }

    void SetHeader(string headerText) {
        if (headerLabel != null) {
            headerLabel.text = headerText;
        }
    }

    /// <summary>
    /// Called when one of the options is selected on the DialogueBox.
    /// </summary>
    private void DialogueOptionsSelected(DialogueOptionData dialogueOption) {
        dialogueOption.sourceDialogueNPC = curNpc;

        // Disable all option buttons to prevent selection of another option
        // while the reward request is indeterminate
        for (int i = 0; i < options.Count; i++) {
            BoxCollider collider = options[i].gameObject.GetComponent<BoxCollider>();
            if (collider == null) {
                collider = options[i].Button.GetComponent<BoxCollider>();
            }
            collider.enabled = false;
        }
                
        // If the reward is a trade on, the DataManager will return the next node to complete
        // on successful payment send
        DialogueNodeData nextNode = null;
        // nextNode is filled by the manager; a false result is treated as not enough currency.
        bool bSendRest = DialogueDataManager.Instance.DialogueOptionSelected (dialogueOption, out nextNode);
        if (bSendRest) {
			DialogueNodeData ownerNode = dialogueOption.ownerNode;
            int optionIndex = -1;
            // Finds the chosen option's position in its owner node by reference; the server
            // request identifies the choice by this index.
            for (int i = 0; i < ownerNode.options.Count; ++i) {
                if (ownerNode.options[i] == dialogueOption) {
                    optionIndex = i;
                    break;
                }
            }
            if (optionIndex != -1) {
            	SendRestDialogueConfirm (optionIndex, dialogueOption, nextNode, VerifiedDialogueOptionSelected);
            } else {
                gtLogger.LogError("No optionIndex set for dialogue. Skipping call to server, not sure if this is expected...");
                // Without an index the selection is finished locally, with no server call.
                VerifiedDialogueOptionSelected(dialogueOption, nextNode);
            }

        } else {
            // Did not have enough for transaction, re-enable options to allow trying for next option
            for (int i = 0; i < options.Count; i++) {
                BoxCollider collider = options[i].gameObject.GetComponent<BoxCollider>();
                if (collider == null) {
                    collider = options[i].Button.GetComponent<BoxCollider>();
                }
                collider.enabled = true;
                options[i].Button.SetState(UIButtonColor.State.Normal, true);
            }

            // Determine which insufficient pop-up to display
            string curType = dialogueOption.costs[0].costName;
            Cost.Type insufficientCostType = Cost.Type.SoftCurrency;
            if (curType == Cost.Type.SoftCurrency.ToString()) {
                insufficientCostType = Cost.Type.SoftCurrency;
            }
            else if (curType == Cost.Type.HardCurrency.ToString()) {
                insufficientCostType = Cost.Type.HardCurrency;
            }

            DisplayInsufficientFundsDialog(insufficientCostType);
        }
    }

    /// <summary>
    /// Invoked by SuccessDialogueConfirm or directly. For a non-null option it applies the rewards
    /// and runs the option's outcomes, which replace nextNode through the out argument; a null
    /// nextNode then ends the dialogue, otherwise the next node is loaded at end of frame.
    /// </summary>
    public void VerifiedDialogueOptionSelected(DialogueOptionData dialogueOption, DialogueNodeData nextNode) {

        // Now that we have confirmation from the server, handle all option rewards
        if (dialogueOption != null) {
            AwardHandler.Instance.HandleRewards(dialogueOption.onSelectOutcome.outcomeRewards);
			DialogueDataManager.Instance.RunDialogueOptionSelectedOutcomes(dialogueOption, out nextNode);
        
            if (OnOptionSelected != null) {
                OnOptionSelected(dialogueOption);
            }
        }
        
        if (nextNode == null) {

            IsDialogueComplete = true;
            // When completion listeners exist they run instead of Close, so the box stays open
            // unless they close it.
            if (onDialogueBoxComplete.Count > 0) {
                EventDelegate.Execute(onDialogueBoxComplete);
            }
            else {
                Close();
            }
        }
        else {

            HideOptions();
            StartCoroutine(UpdateNewData(nextNode));
        }

    }

    /// <summary>
    /// Reuses an offer wall menu the MenuManager already has, otherwise creates one for the missing
    /// currency type, and opens it.
    /// </summary>
    public static void DisplayInsufficientFundsDialog(Cost.Type insufficientCostType) {
        // Check to see if offer wall is open already.
        var owm = MenuManager.Instance.GetMenu(OfferWallMenu.Guid);

        if (owm == null) {
            owm = OfferWallMenu.Create(true, insufficientCostType);
        }

        MenuManager.Instance.OpenMenu(owm);
    }

    /// <summary>
    /// Builds and runs the server confirmation for a choice. With a null option, nextNode must be
    /// non-null with at least one option, since its first option's rewards and its id are sent. The
    /// option, next node and callback ride on the request so the static handlers can resume the
    /// dialogue.
    /// </summary>
    public static void SendRestDialogueConfirm(int optionIndex, DialogueOptionData dialogueOption, DialogueNodeData nextNode, RestDialogueConfirm.VerifiedDialogueOptionSelected cbDelegate, bool shouldCancelDialogue = false) {
        List<QuestRewardData> clientRewards = new List<QuestRewardData>();
        int ownerNodeId = 0;

        if (dialogueOption != null) {
            clientRewards = dialogueOption.onSelectOutcome.outcomeRewards;
            ownerNodeId = (int)dialogueOption.ownerNode.id;
        } else {
            // If nextNode is NULL it means we ended the dialogue
            // Lets grab the ownerNodeId and the cancelDialogue will give us the right dialogue
            clientRewards = nextNode.options[0].onSelectOutcome.outcomeRewards;
            ownerNodeId = (int)nextNode.id;
        }

        RestDialogueConfirm req = new RestDialogueConfirm(ownerNodeId,
                                                            optionIndex,
                                                            clientRewards,
                                                            shouldCancelDialogue,
                                                            new RestDialogueConfirm.Success(SuccessDialogueConfirm),
                                                            new RestDialogueConfirm.Failure(FailiureDialogueConfirm));

        req.dialogueOption = dialogueOption;
        req.nextNode = nextNode;
        req.OnVerifiedDialogueOptionSelected = cbDelegate;

        NetworkRestCenter.Instance.Execute(req);
    }

    static void SuccessDialogueConfirm(RestDialogueConfirm restDialogueConfirm) {

        // Success path: server awards replace the option's rewards only while the callback runs,
        // so VerifiedDialogueOptionSelected grants what the server awarded; the option's own list
        // is put back afterwards.
        if (restDialogueConfirm.PayloadReply.status.Equals((ChooseDialogueNodeUserResponseResponse.Status)ChooseDialogueNodeUserResponseResponse.Status.Success)) {

            List<QuestRewardData> overrideRewards = null;
            List<QuestRewardData> serverRewards = ParseServerRewards(restDialogueConfirm.PayloadReply.awards);

            if (restDialogueConfirm.dialogueOption != null) {
                overrideRewards = restDialogueConfirm.dialogueOption.onSelectOutcome.outcomeRewards;
                restDialogueConfirm.dialogueOption.onSelectOutcome.outcomeRewards = serverRewards;
            }

            restDialogueConfirm.OnVerifiedDialogueOptionSelected(restDialogueConfirm.dialogueOption, restDialogueConfirm.nextNode);
            if (overrideRewards != null)
            {
                restDialogueConfirm.dialogueOption.onSelectOutcome.outcomeRewards = overrideRewards;
            }
            
            // Send complete project in the case where it's the customer project, and the user did not confirm pay with tune bucks
            if (ProjectManager.Instance.PendingActiveProject != null)
            {
                ProjectManager.Instance.BeginProject(ProjectManager.Instance.PendingActiveProject);
                ProjectManager.Instance.PendingActiveProject = null;
            }

            // Level-up rewards are granted and the player's level is set from the last entry in
            // that list.
            if (restDialogueConfirm.PayloadReply.levelUpRewards.Count > 0) {
                AwardHandler.Instance.HandleRewards(restDialogueConfirm.PayloadReply.levelUpRewards);
                WELBEREXGameManager.Instance.Player.SetPlayerLevel(restDialogueConfirm.PayloadReply.levelUpRewards[restDialogueConfirm.PayloadReply.levelUpRewards.Count - 1]);
                }

            // did this come from a boss battle?
            if (restDialogueConfirm.PayloadReply.leaderboardPosition != null) {
                WELBEREXGameManager.Instance.Player.SetArtistLeaderboardRank(restDialogueConfirm.PayloadReply.leaderboardPosition.rank);
                WELBEREXGameManager.Instance.Player.SetNumFans((long)restDialogueConfirm.PayloadReply.leaderboardPosition.fanCount);
                WELBEREXGameManager.Instance.Player.SetFame(restDialogueConfirm.PayloadReply.leaderboardPosition.fame);
                }

            // dialogue from a league quest completion
            AwardHandler.Instance.HandleRewards(restDialogueConfirm.PayloadReply.leagueAward);
        }
        else if (restDialogueConfirm.PayloadReply.status == ChooseDialogueNodeUserResponseResponse.Status.ExistingProjectNotComplete) {
            // The server reports an unfinished project. The first time, the player chooses: OK
            // completes the active project and resends this same request; Cancel resends it
            // flagged cancelDialogue, drops the pending project and resumes the dialogue with no
            // option, so only nextNode drives it.
            if (ProjectManager.Instance.CurrActiveProject != null && restDialogueConfirm.HasBeenResent == false) {
                DecisionConfirmationBox decisionBox = null;
                decisionBox = DecisionConfirmationBox.CreateAlert(Localization.Get("LOC_FINISHEXISTINGPROJECT_HEADER"),
                                                                                Localization.Get("LOC_FINISHEXISTINGPROJECT_BODY"),
                                                                                new EventDelegate(() => {
                    ProjectManager.Instance.RestSendCompleteProject(ProjectManager.Instance.CurrActiveProject);
                    NetworkRestCenter.Instance.Execute(restDialogueConfirm);
                    // HasBeenResent stops a second reply of this status from opening the prompt
                    // again.
                    restDialogueConfirm.HasBeenResent = true;
                    NotificationManager.Instance.CloseNotification(decisionBox);
                }),
                new EventDelegate(() => {
                    restDialogueConfirm.PayloadSent.cancelDialogue = true;
                    NetworkRestCenter.Instance.Execute(restDialogueConfirm);
                    ProjectManager.Instance.PendingActiveProject = null;
                    restDialogueConfirm.HasBeenResent = true;
                    restDialogueConfirm.dialogueOption = null;
                    restDialogueConfirm.OnVerifiedDialogueOptionSelected(restDialogueConfirm.dialogueOption, restDialogueConfirm.nextNode);
                    NotificationManager.Instance.CloseNotification(decisionBox);
                }),
                Localization.Get("LOC_OK"),
                Localization.Get("LOC_CANCEL"));
                NotificationManager.Instance.QueueNotification(decisionBox, true);
            }

            else if (ProjectManager.Instance.LastActiveProject != null && restDialogueConfirm.HasBeenResent == true) {
                CIEDebug.Assert(ProjectManager.Instance.LastActiveProject == null, "Server says that the previous project wasn't completed... We tried to resend, but it didn't work!! Stopping this now before we get a infinite loop ^_^");
            }

            else {
                CIEDebug.Assert(ProjectManager.Instance.LastActiveProject == null, "Server says that the previous project wasn't completed... but we don't have the project data client side anymore so we can't do anything");
            }
        }
        else {
            gtLogger.LogError("Dialogue Response wasn't successful: " + restDialogueConfirm.PayloadReply.status.ToString());
        }
    }

    /// <summary>
    /// Maps each server award to a QuestRewardData with quantity, type and refId; an empty list
    /// gives an empty result.
    /// </summary>
    private static List<QuestRewardData> ParseServerRewards(List<ItemAwarded> serverAwards) {
        List<QuestRewardData> result = new List<QuestRewardData>();

        for (int i = 0; i < serverAwards.Count; i++) {
            QuestRewardData questRewardData = new QuestRewardData();

            questRewardData.rewardAmount = serverAwards[i].item.quantity;
            questRewardData.rewardType = serverAwards[i].item.type;
            questRewardData.refId = serverAwards[i].item.refId;

            result.Add(questRewardData);
        }

        return result;
    }

    /// <summary>
    /// Lists match when the counts are equal and each server reward has some client reward of the
    /// same type and amount; refId is not compared. Matches are not used up, so server [A×5, A×5]
    /// against client [A×5, B×2] returns true.
    /// </summary>
    private static bool CompareRewards(List<QuestRewardData> serverRewards, List<QuestRewardData> clientRewards) {

        if (serverRewards.Count == 0 && clientRewards.Count == 0) {
            return true;
        }
        else if (serverRewards.Count != clientRewards.Count) {
            return false;
        }

        for (int i = 0; i < serverRewards.Count; i++) {
            bool matchFound = false;

            for (int j = 0; j < clientRewards.Count; j++) {
                if (serverRewards[i].rewardType == clientRewards[j].rewardType &&
                    serverRewards[i].rewardAmount == clientRewards[j].rewardAmount) {

                    matchFound = true;
                    break;
                }
            }

            if (!matchFound) {

                gtLogger.LogError("Invalid Reward Detected with server of type: " + serverRewards[i].rewardType.ToString() + ", and amount: " + serverRewards[i].rewardAmount);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Any failure of the confirm request shows the network error confirmation with restart and
    /// logs the message.
    /// </summary>
    static void FailiureDialogueConfirm(Error error) {
        string errStr = "Start working scene API call returned an error: " + error.message;
        NetworkErrorHandler.Instance.showErrorConfirmAndRestart("RestDialogueConfirm", error.cause, errStr);
        gtLogger.LogError(errStr);
    }

    /// <summary>
    /// Called when DialogueOption send event.
    /// </summary>
    void DialogueOptionSelected() {
    }

    bool hideOnNewData = false;
    /// <summary>
    /// Makes the next UpdateNewData hide the box once, after loading the new node.
    /// </summary>
    public void SetToHideOnNewData() {
        hideOnNewData = true;
    }

    /// <summary>
    /// Waits for end of frame, then loads the node with the current NPC and option setting; the
    /// hide flag is reset after it is used.
    /// </summary>
    IEnumerator UpdateNewData(DialogueNodeData newData) {
        yield return new WaitForEndOfFrame();

        if (newData != null) {
            SetData(newData, curNpc, showOptionsImmediate);
        }

        if (hideOnNewData) {
            hideOnNewData = false;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs only when a pointer marker exists. It grows the estimated height, shifts a right-side
    /// box by the printed body width plus 150, clamps its Y inside a 20% dead zone, then aims the
    /// pointer.
    /// </summary>
    private void PositionDialogBox() {
        if (_taskBubbleMarker != null) {

            if (_optionCount > 0) {
                // Each option adds one grid cell height; with 3 options and a 60 cell height the
                // estimate grows by 180.
                _estDialogBoxHeight += ((float)_optionCount) * optionsGrid.cellHeight;
            }

            float deadZone = 0.2f;

            // Width is in screen pixels, height is the UI root's active height; only the height is
            // used in the clamps below.
            Vector3 vScreenSize = new Vector3(Screen.width, UiManager.Instance.UiRoot2d.activeHeight, 0);

            Vector2 dialogSize = NGUIMath.CalculateAbsoluteWidgetBounds(this.transform).size;
            Vector2 optionGridSize = NGUIMath.CalculateAbsoluteWidgetBounds(optionsGrid.transform).size;
            dialogSize = dialogSize + optionGridSize;
            float vExtraBuffer = (vScreenSize.y * deadZone);
            float vHeaderHeight = NGUIMath.CalculateAbsoluteWidgetBounds(sprHeaderBg.transform).size.y;

            //pad out the dialog box slightly for the stretchWrap label
            bodyLabel.UpdateNGUIText();
            Vector2 vBodyPrintedSize = NGUIText.CalculatePrintedSize(bodyLabel.text);
            // Body height is padded by the header height plus 130 to allow for the label's
            // stretch-wrap.
            vBodyPrintedSize.y += vHeaderHeight + 130;

            _estDialogBoxHeight += vBodyPrintedSize.y;

            if (onRight) {
                this.transform.localPosition = new Vector3(this.transform.localPosition.x + vBodyPrintedSize.x + 150, this.transform.localPosition.y, this.transform.localPosition.z);
            }

            // With an active height of 1000 the buffer is 200, so the upper limit is 300; a box
            // above 300 moves to 300 minus the header height. A box whose estimated bottom falls
            // below -300 is raised until its bottom sits at -300.
            if (this.transform.position.y > vScreenSize.y / 2 - vExtraBuffer) {
                this.transform.position = new Vector3(this.transform.position.x, vScreenSize.y / 2 - vExtraBuffer - vHeaderHeight, 0);
            }
            else if (this.transform.position.y - _estDialogBoxHeight < -(vScreenSize.y / 2) + vExtraBuffer) {
                this.transform.position = new Vector3(this.transform.position.x, -(vScreenSize.y / 2) + vExtraBuffer + _estDialogBoxHeight, 0);
            }

            PositionSpeechCarot();
        }

    }


    IEnumerator Wait() {
        yield return new WaitForEndOfFrame();
        PositionSpeechCarot();
    }

    /// <summary>
    /// Sets the pointer Y to the marker's Y, clamped to the box, then moves and anchors the side
    /// arrow marker to the body label and attaches the pointer through SetAnchors.
    /// </summary>
    private void PositionSpeechCarot() {

        float vHeaderHeight = NGUIMath.CalculateAbsoluteWidgetBounds(sprHeaderBg.transform).size.y;
        Vector2 vActualSize = NGUIMath.CalculateAbsoluteWidgetBounds(pointerImg.transform).size;

        // Freeing the vertical anchors lets the pointer's Y be set directly below.
        pointerImg.topAnchor.Set(null, 0, 0);
        pointerImg.bottomAnchor.Set(null, 0, 0);


        Bounds virtualTop = NGUIMath.CalculateRelativeWidgetBounds(headerBarImg.transform);
        bodyLabel.UpdateNGUIText();
        Vector2 vBodyPrintedSize = NGUIText.CalculatePrintedSize(bodyLabel.text);
        vBodyPrintedSize.y += 130;

        if (onRight) {
            pointerImg.transform.position = new Vector3(virtualTop.min.x, pointerImg.transform.position.y, pointerImg.transform.position.z);
        }

        float zeTargetHeight = _taskBubbleMarker.position.y;

        bool bPositionIsBottomConstrained = false;
        bool bPositionIsTopConstrained = false;

        // With the box at Y 200 and a pointer 40 high, a marker above 180 is clamped to 180. With
        // a padded body height of 430 and a 50 header, the lower limit is 200 - 430 + 50 + 40 =
        // -140, so a marker at -200 is clamped to -140.
        if (((_taskBubbleMarker.position.y) > (this.transform.position.y - (vActualSize.y / 2)))) {
            bPositionIsTopConstrained = true;
            zeTargetHeight = (this.transform.position.y - (vActualSize.y / 2));

        }

        else if (_taskBubbleMarker.position.y < (this.transform.position.y - (vBodyPrintedSize.y) + (vHeaderHeight) + vActualSize.y)) {
            bPositionIsBottomConstrained = true;
            zeTargetHeight = this.transform.position.y - vBodyPrintedSize.y + vHeaderHeight + vActualSize.y;

        }

        this.pointerImg.transform.position = new Vector3(pointerImg.transform.position.x, zeTargetHeight, pointerImg.transform.position.z);

        // A box left of the NPC uses the right-side marker and a box right of it the left-side
        // marker, with the same anchor offsets.
        if (!onRight) {

            rightSideArrowMarker.transform.position = this.pointerImg.transform.position;

            // A bottom-clamped pointer anchors the marker to the label's bottom edge (relative 0);
            // otherwise to its top edge (relative 1).
            if (bPositionIsBottomConstrained) {
                rightSideArrowMarker.bottomAnchor.Set(this.bodyLabel.transform, 0, -50);
                rightSideArrowMarker.topAnchor.Set(this.bodyLabel.transform, 0, 28);
            }
            else {
                rightSideArrowMarker.bottomAnchor.Set(this.bodyLabel.transform, 1, -13);
                rightSideArrowMarker.topAnchor.Set(this.bodyLabel.transform, 1, 65);
            }

            rightSideArrowMarker.updateAnchors = UIWidget.AnchorUpdate.OnStart;

        }

        else {

            leftSideArrowMarker.transform.position = this.pointerImg.transform.position;

            if (bPositionIsBottomConstrained) {
                leftSideArrowMarker.bottomAnchor.Set(this.bodyLabel.transform, 0, -50);
                leftSideArrowMarker.topAnchor.Set(this.bodyLabel.transform, 0, 28);
            }

            else {
                leftSideArrowMarker.bottomAnchor.Set(this.bodyLabel.transform, 1, -13);
                leftSideArrowMarker.topAnchor.Set(this.bodyLabel.transform, 1, 65);
            }
            leftSideArrowMarker.updateAnchors = UIWidget.AnchorUpdate.OnStart;
        }



        // SetAnchors reads offsetScript; on the PositionDialogBox path that is set, since a marker
        // is assigned only when Create found a KPPNPCComponent.
        SetAnchors();

    }

    /// <summary>
    /// Right side: the pointer becomes a child of the left-side marker, rotated and flipped to face
    /// the NPC. Left side: the pointer is unflipped and anchored with zero offsets to the
    /// right-side marker.
    /// </summary>
    private void SetAnchors() {

        if (offsetScript.onRight) {

            this.gameObject.GetComponent<UIWidget>().pivot = UIWidget.Pivot.TopLeft;

            pointerImg.pivot = UIWidget.Pivot.Left;
            pointerImg.transform.localEulerAngles = new Vector3(0, 0, 180);
            pointerImg.flip = UIBasicSprite.Flip.Vertically;

            pointerImg.transform.parent = leftSideArrowMarker.transform;
            pointerImg.transform.localPosition = new Vector3(0, pointerImg.transform.localPosition.y, pointerImg.transform.localPosition.z);


        }


        else {

            pointerImg.flip = UIBasicSprite.Flip.Nothing;
            this.GetComponent<UIWidget>().pivot = UIWidget.Pivot.TopRight;
            pointerImg.pivot = UIWidget.Pivot.Left;
            pointerImg.transform.localPosition = new Vector3(rightSideArrowMarker.transform.localPosition.x, pointerImg.transform.localPosition.y, pointerImg.transform.localPosition.z);

            pointerImg.SetAnchor(rightSideArrowMarker.gameObject, 0, 0, 0, 0);

        }
    }

    /// <summary>
    /// Takes the header's center and shifts it a quarter of the header width, left for a right-side
    /// box and right otherwise; a center X of 100 and width 400 give 0 or 200. Y and Z come from
    /// the box.
    /// </summary>
    public Vector3 GetCameraZoomPoint() {
        Vector3 centerOfBox = Vector3.zero;
        Bounds headerBounds = NGUIMath.CalculateAbsoluteWidgetBounds(headerBarImg.transform);

        if (onRight) {
            centerOfBox = new Vector3(headerBounds.center.x - (headerBounds.size.x / 4.0f), transform.position.y, transform.position.z);
        }
        else {
            centerOfBox = new Vector3(headerBounds.center.x + (headerBounds.size.x / 4.0f), transform.position.y, transform.position.z);
        }
        return centerOfBox;
    }
}
