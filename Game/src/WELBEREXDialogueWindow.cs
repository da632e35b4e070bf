/*
 * Ties an NPC's dialogue bubble and dialogue box to the node the dialogue manager hands this
 * window. RefreshUI stores the node and decides whether the NPC's child object is shown.
 * SetCurrentWindow then opens the bubble. Clicking the bubble, or calling Open or AutoOpen, closes
 * the bubble, fills an Npc proto, creates or refreshes the box, logs the open and focuses the
 * scene camera. When the dialogue completes, a one-shot close handler tells the manager and
 * reopens the bubble with the next node. ActiveDialogueNode from the base class is the state every
 * path reads, and passing null to RefreshUI clears it.
 */
using UnityEngine;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Utilities;
using pellaNo.Objects;
using AppProtos;
using pellaNo;

/// <summary>
/// Dialogue window attached to an NPC: a bubble opens a dialogue box, the camera focuses on it and
/// the opening is logged. Registers itself with WELBEREXDialogueUIManager on Start and unregisters
/// on destroy.
/// </summary>
public class WELBEREXDialogueWindow : BaseDialogueWindow
{
	public WELBEREXDialogueUIObject dialoguePrefab;
	/// <summary>
	/// When true, ClearDialogue leaves the node, window and UI as they are.
	/// </summary>
	public bool IsManual = false;
	
	private DialogueBubble dialogueBubble; 
	private DialogueBox dialogueBox;
	/// <summary>
	/// Copied from the NPC component in Start and passed as the flip argument whenever the NPC is
	/// shown.
	/// </summary>
	private bool onRight = false;
	/// <summary>
	/// The bubble reads this only when Init creates it, so a later value from RefreshUI or
	/// SetDialogGivesProject does not reach an existing bubble.
	/// </summary>
	private bool givesProject = false;
	
	public Dialogue.RandomTypeEnum randomNpcDialogueType;
	public bool randomNpcDialogue = false;
	public int dialogueTreeId;
	
	/// <summary>
	/// Lazy caches filled by GetNPC, GetNPCSkinApplier and SetNpcActive.
	/// </summary>
	private CharacterFactoryComponent _npc;
    private NpcSkinApplier _npcSkinApplier;
    private GameObject _npcChildObject;

    /// <summary>
    /// Passed to DialogueBox.Create when the box is first built.
    /// </summary>
    public float screenOffLimitsPercent = 0.1f;

	public void Start () 
	{
		bool alwaysShow = true;
		
		base.Start();
		CharacterFactoryComponent npc = GetNPC();
		if(npc != null)
		{
			onRight = npc.onRight;
		}
		
		pellaNo.Objects.gtSingleton<WELBEREXDialogueUIManager>.Instance.GetWindowDialogNode(this);
		// Init builds the bubble, but SetActive(false) does nothing, so the bubble is not opened
		// until SetCurrentWindow calls SetActive(true).
		Init(true);

        if( npc != null )
        {
            // alwaysShow is true, so active equals npc.AlwaysShow: always-shown NPCs are activated
            // here, and the rest are hidden until RefreshUI matches their id.
            SetNpcActive( npc, npc.AlwaysShow == alwaysShow, false );
        }
        
		WELBEREXDialogueUIManager.Instance.RegisterWindow(this);
	}
	
	/// <summary>
	/// Passing false skips bubble creation, so SetActive(true) later needs a bubble made elsewhere.
	/// </summary>
	public void Init(bool create = true)
	{
		if(create)
		{
			if(dialogueBubble == null)
			{
                // Created once; every click on the bubble routes to OnDialogueBubbleClickCb.
                dialogueBubble = DialogueBubble.Create(new EventDelegate(this.OnDialogueBubbleClickCb), transform, givesProject, randomNpcDialogue);
			}
		}
		SetActive(false);
	}

    private void OnDialogueBubbleClickCb()
    {
		// The whole open path is skipped while any UiManager window is open.
		if (!gtSingleton<UiManager>.Instance.IsWindowOpen())
		{
	        if (dialogueBubble != null && dialogueBubble.IsOpen)
	        {
	            dialogueBubble.Close();
	        }
	        // Returning here leaves the bubble closed with no box opened.
	        if (ActiveDialogueNode == null)
	        {
	            return;
	        }
	        
	        // Name and fame stay at their defaults unless the component's unique id equals the
	        // node's entityName.
	        AppProtos.Npc npc = new AppProtos.Npc();
	        CharacterFactoryComponent component = GetNPC();
	        if (component.NPCUniqueId == ActiveDialogueNode.entityName)
	        {
	            npc.displayName = component.NPC_Name_Source;
	            npc.fame = (uint)component.NPC_FameCount_Source;
	        }
	            
	            
	        // The handlers below are added only when the box is built, so they are registered
	        // once. Later clicks only call SetData with its third argument set to true.
	        if (dialogueBox == null)
	        {
	            dialogueBox = DialogueBox.Create(ActiveDialogueNode, npc, transform, screenOffLimitsPercent);
	            // When opening finishes, the options are shown. When closing finishes before the
	            // dialogue is complete, the bubble comes back.
	            EventDelegate.Add(dialogueBox.onOpenComplete, new EventDelegate(
	                delegate()
	                {
	                    dialogueBox.ShowOptions();
	                }
	            ), false);
	            
	            EventDelegate.Add(dialogueBox.onCloseComplete, new EventDelegate(
	                delegate()
	                {
	                    if(dialogueBox.IsDialogueComplete == false)
	                    {
	                        dialogueBubble.Open();
	                    }
	                }
	            ), false);
	            
	            // On completion the camera unfocuses and the box closes. A one-shot handler (last
	            // argument true) then reports completion, loads the next active node, if any, into
	            // the box and reopens the bubble.
	            EventDelegate.Add(dialogueBox.onDialogueBoxComplete, new EventDelegate(
	                delegate()
	                {
	                    WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);
	                    dialogueBox.Close();
	                    
	                    EventDelegate.Add(dialogueBox.onCloseComplete, new EventDelegate(
	                        delegate()
	                        {
	                                WELBEREXDialogueUIManager.Instance.DialogueComplete(this);
	                            if (ActiveDialogueNode != null)
	                            {
	                                dialogueBox.SetData(ActiveDialogueNode, npc);
	                            }
	                            dialogueBubble.Open();
	                        }
	                    ), true);
	                }
	            ), false);
	        }
	        else
	            dialogueBox.SetData(ActiveDialogueNode, npc, true);
			
			if (ActiveDialogueNode != null)
			{
				WELBEREXAnalyticsManager.Instance.DialogueOpen((int)ActiveDialogueNode.id);	
			}
			
	        // Gives NGUI input selection to the box before it opens.
	        UICamera.selectedObject = dialogueBox.gameObject;
	        pellaNo.Objects.gtSingleton<DialogueDataManager>.Instance.activeDialogueNPC = GetNPC();
	        dialogueBox.Open();
            WELBEREXGameManager.Instance.SceneCamera.Focus(dialogueBox.GetCameraZoomPoint(), 0.8f, 0.5f);
			// The tutorial checks run in this order, and at most one tutorial step fires per open.
			if (WELBEREXTutorialManager.Instance.IsPointingOutRuby())
				WELBEREXTutorialManager.Instance.TalkToRuby();
			else if (WELBEREXTutorialManager.Instance.DidReturnToCoffeeShop())
				WELBEREXTutorialManager.Instance.TalkToRubyAfterChanging();
			else if (WELBEREXTutorialManager.Instance.IsPointingOutPrivomex())
				WELBEREXTutorialManager.Instance.TalkAboutKayVision();
		}
    }

	public void OnDestroy()
	{
		// State is cleared before unregistering. The manager is touched only if it still exists.
		gtDestroy();
		if(gtSingleton<WELBEREXDialogueUIManager>.Exists())
		{
			gtSingleton<WELBEREXDialogueUIManager>.Instance.UnRegisterWindow(this);	
		}
	}

	/// <summary>
	/// Shared reset used by OnDestroy, RefreshUI(null) and ClearDialogue.
	/// </summary>
	private void gtDestroy()
	{
        CurrentWindow = null;
        ActiveDialogueNode = null;
	}
	
	/// <summary>
	/// Closes at most one element: the bubble if it is active and open, otherwise the box.
	/// </summary>
	private void Hide()
	{
		if(dialogueBubble != null && dialogueBubble.gameObject.activeInHierarchy && dialogueBubble.IsOpen)
		{
			dialogueBubble.Close();
		}
		else if(dialogueBox != null && dialogueBox.gameObject.activeInHierarchy && dialogueBox.IsOpen)
		{
			dialogueBox.Close();					
		}
	}

    /// <summary>
    /// Always-shown NPCs are never hidden. The child whose name equals NPCUniqueId is found once
    /// and cached. If no child matches, nothing changes. Showing the NPC also initializes its skin.
    /// </summary>
    private void SetNpcActive(CharacterFactoryComponent npc, bool active, bool flip = false)
    {
        if (npc.AlwaysShow && !active)
        {
            return;
        }

        string npcName = npc.NPCUniqueId;
        if (_npcChildObject == null)
        {
            // Scans only direct children and takes the first match.
            for (int i = 0; i < gameObject.transform.childCount; ++i)
            {
                GameObject child = gameObject.transform.GetChild(i).gameObject;
                if (child.name == npcName)
                {
                    _npcChildObject = child;
                    break;
                }
            }
        }

        if (_npcChildObject != null)
        {
            _npcChildObject.SetActive(active);
            if (active)
            {
                InitNpcSkinApplier();
            }
        }
    }

    private void InitNpcSkinApplier()
    {
        if( GetNPCSkinApplier() != null )
        {
            GetNPCSkinApplier().InitializeNPC();
        }
    }

    /// <summary>
    /// Returns null when this GameObject has no CharacterFactoryComponent.
    /// </summary>
    private CharacterFactoryComponent GetNPC()
    {
        if (_npc == null)
        {
            _npc = GetComponent<CharacterFactoryComponent>();
        }
        return _npc;
    }

    /// <summary>
    /// A null result is not cached, so the search of the NPC's children repeats on each call until
    /// an applier is found.
    /// </summary>
    private NpcSkinApplier GetNPCSkinApplier()
    {
        if( _npcSkinApplier == null )
        {
            _npcSkinApplier = GetNPC().GetComponentInChildren<NpcSkinApplier>();
        }
        return _npcSkinApplier;
    }
	
	public void SetDialogGivesProject(bool argGivesProject)
	{
		givesProject = argGivesProject;
	}

    /// <summary>
    /// A null node clears state and hides the UI. A node with an empty tree name shows the NPC and
    /// returns before base.RefreshUI. Feed and call nodes leave the NPC as it is. Any other node
    /// shows the NPC only when its id equals entityName and hides it otherwise, unless it is
    /// AlwaysShow.
    /// </summary>
    public override void RefreshUI(DialogueNodeData dialogueNode)
    {
        if (dialogueNode == null)
        {
            gtDestroy();
            Hide();
        }
        else
        {
            givesProject = dialogueNode.givesProject;
            if (dialogueNode.dialogueTreeName == string.Empty)
            {
                SetNpcActive(GetNPC(), true, onRight);
                return;
            }
            if (!dialogueNode.isFeed && !dialogueNode.isCall)
            {
                bool isResponse = dialogueNode.style == Dialogue.StyleEnum.exclamation;
                CharacterFactoryComponent npc = GetNPC();
                if (npc != null)
                {
                    KPPNPCComponent npcComponent = null;
                    KPPNPCGenericComponent npcGeneric = null;
                    // The two type checks are independent, so an NPC matching both gets the same
                    // show or hide result twice.
                    if (typeof(KPPNPCComponent).IsAssignableFrom(npc.GetType()))
                    {
                        npcComponent = npc as KPPNPCComponent;
                        if (npc.NPCUniqueId == dialogueNode.entityName)
                        {
                            SetNpcActive(npcComponent, true, onRight);
                        }
                        else
                        {
                            SetNpcActive(npcComponent, false);
                        }
                    }
                    if (typeof(KPPNPCGenericComponent).IsAssignableFrom(npc.GetType()))
                    {
                        npcGeneric = npc as KPPNPCGenericComponent;
                        if (npc.NPCUniqueId == dialogueNode.entityName)
                        {
                            SetNpcActive(npcGeneric, true, onRight);
                        }
                        else
                        {
                            SetNpcActive(npcGeneric, false);
                        }
                    }
                }
            }
            else if (dialogueNode.isCall && gtStaticComponent<AudioManager>.Exists())
            {
            }
            base.RefreshUI(dialogueNode);
        }
    }

    /// <summary>
    /// Opens the bubble, which must already exist from Init.
    /// </summary>
    public override void SetCurrentWindow(BaseDialogueWindow.Window window)
    {
		base.SetCurrentWindow(window);
        SetActive(true);
		NextPage();
    }

	public override void CannotAffordOption(DialogueOptionData optionData)
	{
		
	}
	
    public override void LastDialogueOptionSelected()
    {
        this.Close();
    }
	
	public override void AutoOpen()
	{
        // Follows the same path as a bubble click, including the open-UI-window guard.
        this.Open();
	}

	 
    public void Open()
    {
        OnDialogueBubbleClickCb();
    }

    public void Close()
    {
        
    }

    public void NextPage()
    {
        
    }
	
	/// <summary>
	/// Non-manual windows reset, hide and report completion to the manager.
	/// </summary>
	protected virtual void ClearDialogue(gtEvent e)
    {
        if (!IsManual)
        {
            gtDestroy();
            Hide();
            gtSingleton<WELBEREXDialogueUIManager>.Instance.DialogueComplete(this);
        }
    }
	
	
	public void SetActive(bool active)
    {
        if (active)
        {
            dialogueBubble.Open();
        }
    }

	private void OnTouchDown_Off(gtEvent pEvent)
	{
	}

	private void OnClick(gtEvent pEvent)
	{
	}
	
	/// <summary>
	/// Becomes true once a box exists and stays true until that box reports its dialogue complete.
	/// </summary>
	public bool IsDialogueOpen()
	{
		return dialogueBox != null && !dialogueBox.IsDialogueComplete;
	}
}
