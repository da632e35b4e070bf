/*
 * Drives a concert project through its states: theme selection, furniture placement with the
 * audition dialogue, and the performance task. ProjectStarted either sets ThemeSelect or picks the
 * first scene directly and loads its location. After each scene load, OnLoadedNewScene calls
 * SetPreSceneMenu, which acts on the current state. In ThemeSelect the theme menu calls back into
 * ThemeSelected. In FurniturePlace a bubble over the audition NPC opens a yes/no dialogue, where
 * yes leads to finalizeAuditionStage and the Task state, and no returns to ThemeSelect.
 * ProjectCompleted stops the singing animation and may report an achievement.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using pellaNo;
using pellaNo.UI;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.GameSystems;
using AppProtos;

public class WELBEREXConcertPC : WELBEREXProjectController {
    private ThemeMenu themeMenu;
	/// <summary>
	/// Starts as the audition stage's first scene and is replaced by the chosen or default
	/// working-stage scene.
	/// </summary>
	private pellaNo.GameSystems.SProjectStageScene currentThemeInfo;
	private DialogueBubble dialogueBubble;
	private DialogueBox dialogueBox;	
	private static RestSetTheme.Success vs;
	/// <summary>
	/// Set by showMVManagerDialogue; hidden again when the Task state begins.
	/// </summary>
	private GameObject auditionEndNPC;
	private AuditionDialogue audDialog;

    public override void StartController() {
        ProjectIconName = "icn_ProjectConcert";
    }

    public override void ProjectStarted(ProjectInstance projectInstance) {
        base.ProjectStarted(projectInstance);

        currentThemeInfo = projectInstance.projectDef.auditionStage.scenes[0];
        CIEDebug.Assert(projectInstance.basicData.state == (int)EProjectState.Init, "ProjectStarted should only be called on a fresh projectInstance");

        // The stage comes from the player's current project, not from the projectInstance
        // argument.
        SProjectStage stage = (WELBEREXGameManager.Instance.Player.CurProject).projectDef.workingStage;

        // A working stage with, for example, three scenes and a named first scene lets the player
        // choose a theme. With one scene, or with an unnamed first scene, the first scene is used
        // without asking.
        if(stage.numScenes > 1 && !String.IsNullOrEmpty(stage.scenes[0].displayName)) {
            projectInstance.basicData.state = (int)EProjectState.ThemeSelect;
            // No location is loaded here; after the next scene load, the ThemeSelect state makes
            // SetPreSceneMenu open the theme menu.
            return;
        } else {
            currentThemeInfo = stage.scenes[0];
            projectInstance.basicData.themeId = stage.scenes[0].id; //default to the first scene
            projectInstance.basicData.state = (int)EProjectState.FurniturePlace;

            ProjectManager projMgr = gtStaticComponent<ProjectManager>.Instance;
            projMgr.CurrActiveScene = currentThemeInfo;
            projMgr.SucceedProjectStage(curProject);  //advance to next project stage packet load response
            LoadProjectLocation(curProject, currentThemeInfo);
        }
    }

	public override void OnLoadedNewScene(ProjectInstance projectInstance) {
        CIEDebug.Assert(curProject != null, "Project not set");

        SetPreSceneMenu();
    }

    private void SetPreSceneMenu() {
        switch((pellaNo.GameSystems.EProjectState)curProject.basicData.state) {
            case pellaNo.GameSystems.EProjectState.ThemeSelect: {
				EventDelegate posCb = new EventDelegate(); //just used so settheme and select theme can share a function (Positive Callback)
				posCb.target = this;
				posCb.methodName = "ThemeSelected";
				// EventDelegate finds the callback by the name "ThemeSelected" and this parameter
				// type, so renaming that method or changing its signature breaks the menu
				// callback.
				posCb.parameters[0].expectedType = typeof(pellaNo.GameSystems.SProjectStageScene);
				themeMenu = ThemeMenu.Create(posCb, true);
				gtSingleton<MenuManager>.Instance.OpenMenu(themeMenu);
			}
            break;

            case pellaNo.GameSystems.EProjectState.FurniturePlace: {
                if(currentThemeInfo == null || currentThemeInfo.id != curProject.basicData.themeId) {  //if they're back on the player's house (didn't buy furniture) reload and set it
                    // Searches linearly by id; if no scene matches, currentThemeInfo keeps its
                    // previous value.
                    for(int i = 0; i < curProject.projectDef.workingStage.scenes.Count; i++) {
                        if(curProject.projectDef.workingStage.scenes[i].id == curProject.basicData.themeId) {
                            currentThemeInfo = curProject.projectDef.workingStage.scenes[i];
                            break;
                        }
                    }
                }               
				showMVManagerDialogue();
            }
            break;

			case pellaNo.GameSystems.EProjectState.Task:
			{
				// The NPC is only set after FurniturePlace has run in this controller, so it may
				// still be null here.
				if(auditionEndNPC != null) {
					auditionEndNPC.SetActive(false);
				}
				if(WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.PlayerCharacter != null) { 
					WELBEREXGameManager.Instance.Player.playerSkinApplier.AttachInstrumentToSlot(1);

                    GenericCharController charController = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
                     if ( charController != null )
                     {
                          charController.TriggerSing();
                     }
				}
				break;
			}
        
            default:
                // Any other state is only logged; no menu or animation is set up.
                gtLogger.LogError("Unhandled project state");
                break;
        }
    }

    public override void ProjectCompleted(ProjectInstance projectInstance, pellaNo.GameSystems.EProjectType project, pellaNo.GameSystems.SProjectStage stage) {
		if(WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.PlayerCharacter != null) {
			GenericCharController geCharController = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
			if(geCharController != null) {
				geCharController.EndPerformance();
			}
		}	
        // Only a five-star result reports the achievement, with 100.0 as full progress; a null
        // code skips the report.
        if(projectInstance.basicData.starsReward == 5) {
            string heroicHeadlinerId = AchievementLeaderboardData.GetAchieveIdCode("KATYPERRYPOP_HEROIC_HEADLINER");
            if(heroicHeadlinerId != null)
                SocialManager.Instance.ReportProgress(heroicHeadlinerId, 100.0, null);
            }

		// The base class runs after the performance animation has been ended.
		base.ProjectCompleted(projectInstance, project, stage);
	}
	
	
	private void showMVManagerDialogue() { 
        
		CharacterFactoryComponent[] sNPCs = WELBEREXGameManager.Instance.sceneNPCs;
        audDialog = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.projectDef.auditionDialogue;
        
        //Find the MV manager
        string NPCmvmanager = audDialog.npcName;
  
		// Every NPC is checked, so if more than one has the id, the last one wins.
		for (int i = 0; i < sNPCs.Length; i++)
		{
			if (NPCmvmanager == sNPCs[i].NPCUniqueId) {
				auditionEndNPC = sNPCs[i].gameObject;
			}
		}
		// Without the NPC there is no bubble or dialogue to click, so the method stops before
		// using it.
		if (auditionEndNPC == null)
		{
			gtLogger.LogError("Can't find audition npc that needs to talk! Player won't be able to leave the audition state. Stopping here, so avoid a null ref");
			return;
		}
		

		
		InitProjectNPC(auditionEndNPC);
		// Registers this controller with the tutorial manager before the bubble is opened.
		WELBEREXTutorialManager.Instance.SetConcertProjectController(this);
		
		// create the dialogue bubble
		CreateProjectDialogBubble();
	}
	
	public void CreateProjectDialogBubble()
	{
		// create the dialog bubble on click objective
		dialogueBubble = DialogueBubble.Create(new EventDelegate(DialogueBubbleClickedCb), auditionEndNPC.transform, true, false);
		dialogueBubble.Open();
	}
	
	private void DialogueBubbleClickedCb() {
		// While another window is open the click is ignored and the bubble stays open.
		if (gtSingleton<UiManager>.Instance.IsWindowOpen())
		{
			return;
		}

		dialogueBubble.Close();
        
		// A box left from an earlier click is destroyed, and its option listeners are cleared
		// first, so only one dialogue box exists at a time.
		if (dialogueBox != null)
        {
			for (int i = 0; i < dialogueBox.OptionBtns.Count; i++)
			{
				dialogueBox.OptionBtns[i].Button.onClick.Clear();
			}
			dialogueBox.Destroy();
			dialogueBox = null;
		}
        
        CharacterFactoryComponent charFactoryComponent = auditionEndNPC.GetComponent<CharacterFactoryComponent>();
        // Builds speaker data from the NPC's factory component so the box can show its name and
        // fame.
        Npc npcData = new Npc();
        npcData.displayName = charFactoryComponent.NPC_Name_Source;
		npcData.fame = (uint)charFactoryComponent.NPC_FameCount_Source;

        string yesOptionText = audDialog.confirmText;
        string noOptionText = audDialog.cancelText;
        
        // Arguments are ordered as yes text, yes callback, no text, no callback. Yes ends the
        // audition; no sets ThemeSelect and reloads the location, so the theme menu opens again
        // after the load.
        object[] arguments = new object[] { yesOptionText, new EventDelegate(() =>
                 {
						WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);  
						dialogueBox.Close();
                        finalizeAuditionStage();
                 }), noOptionText, new EventDelegate(() =>
                 {
                        WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);                        
                        dialogueBox.Close();
                     	curProject.basicData.state = (int)EProjectState.ThemeSelect;
                     	LoadProjectLocation(curProject, currentThemeInfo);
                 }) };
        dialogueBox = DialogueBox.Create(auditionEndNPC.transform);
		dialogueBox.Init();
		dialogueBox.SetData(audDialog.body, npcData, false, arguments );
		// Options appear only after the open animation completes; in NGUI the true flag makes this
		// a one-shot listener.
		EventDelegate.Add(dialogueBox.onOpenComplete, new EventDelegate( () => 
		{ 
			dialogueBox.ShowOptions();
		} ), true);
		// Gives the box NGUI input focus.
		UICamera.selectedObject = dialogueBox.gameObject;
        dialogueBox.Open();
		
		WELBEREXGameManager.Instance.SceneCamera.Focus(dialogueBox.GetCameraZoomPoint(), 0.8f, 0.5f); 
		// During the tutorial step that points out the venue manager, opening this dialogue counts
		// as talking to them.
		if (WELBEREXTutorialManager.Instance.IsPointingOutVenueManager())
			WELBEREXTutorialManager.Instance.TalkToVenueManager();
        
	}
	
	
	/// <summary>
	/// Advances from the audition to the performance (working stage) and loads the chosen theme's location.
	/// </summary>
	public void finalizeAuditionStage() {
    	// The state is set before the stage advance and the load, so that after the load
    	// SetPreSceneMenu takes the Task branch.
    	curProject.basicData.state = (int)EProjectState.Task;
		if (WELBEREXTutorialManager.Instance.DidTalkToVenueManager())
			WELBEREXTutorialManager.Instance.EndTutorial();

        ProjectManager projMgr = gtStaticComponent<ProjectManager>.Instance;
      projMgr.SucceedProjectStage(curProject);  //advance to next project stage packet load response
        LoadProjectLocation(curProject, currentThemeInfo);
	}

    /// <summary>
    /// Sets FurniturePlace and the theme id locally, then sends the theme to the server without
    /// waiting for the reply. The location loads at once. A failure reply only shows an error with
    /// a restart prompt, and a success reply does nothing.
    /// </summary>
    private void ThemeSelected(pellaNo.GameSystems.SProjectStageScene themeInfo) {
        gtSingleton<MenuManager>.Instance.CloseMenu(themeMenu);
		curProject.basicData.state = (int)EProjectState.FurniturePlace;
		curProject.basicData.themeId = themeInfo.id;
		currentThemeInfo = themeInfo;

		RestSetTheme restSetThemeReq = new RestSetTheme(curProject.projectDef.projectId, themeInfo.id, 
		delegate( AppProtos.ProjectSelectThemeResponse reply ) { 
				if(reply.status != AppProtos.ProjectSelectThemeResponse.Status.Success) {
					var errStr = "There was a problem setting the theme on the server. Error: " + reply.status;
					NetworkErrorHandler.Instance.showErrorConfirmAndRestart(reply.GetType().Name, reply.status.ToString(), errStr);
					gtLogger.LogError(errStr);	
				}
			}, null
		);
        NetworkRestCenter.Instance.Execute(restSetThemeReq);

        // The HUD title is the localized theme name followed by the localized word for concert.
        gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(Localization.Get(currentThemeInfo.displayName) + " " + Localization.Get("LOC_UI_CONCERT"));
        gtStaticComponent<ProjectManager>.Instance.CurrActiveScene = themeInfo;
		LoadProjectLocation(curProject, themeInfo);
    }
}
