/*
 * Drives a music-video project as a state machine stored in curProject.basicData.state, which
 * moves through SongSelect, ThemeSelect, FurniturePlace and Task. On each scene load,
 * SetPreSceneMenu opens the menu or dialogue for the current state. The song and theme callbacks
 * advance the state and send the choice to the server, then either re-enter SetPreSceneMenu or
 * load the chosen theme's location. In FurniturePlace, clicking the audition NPC's bubble opens a
 * box: confirm moves to Task and succeeds the stage, and cancel returns to ThemeSelect.
 * ProjectCompleted ends the player's performance, may report an achievement and lowers a song
 * counter before deferring to the base class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.GameSystems;
using AppProtos;
using LZ4Sharp;
using gtProjectManager = pellaNo.Objects.gtStaticComponent<pellaNo.Manager.ProjectManager>;

public class WELBEREXMusicVideoPC : WELBEREXProjectController
{
	private ThemeMenu themeMenu;
	private SongSelectionMenu songSelectMenu;
	/// <summary>
	/// Scene whose location gets loaded. It starts as the first audition scene and is replaced by
	/// the chosen theme, or on finalize by the matching working-stage scene.
	/// </summary>
	private SProjectStageScene currentThemeInfo;
	public string MVSong = String.Empty;
	private GameObject auditionEndNPC;
	private AuditionDialogue audDialog;
	private DialogueBubble dialogueBubble;
	private DialogueBox dialogueBox;
	/// <summary>
	/// Cached once fetched, with songs that already have a video removed. A null value means the
	/// server request is still needed.
	/// </summary>
	private List<SongLeaderboardPosition> usersSongList;
	
	public WELBEREXMusicVideoPC() 
		:base()
	{
	}


	public override void StartController()
	{
		ProjectIconName = "icn_ProjectVideo";
	}

	public override void ProjectStarted(ProjectInstance projectInstance)
	{
		base.ProjectStarted(projectInstance);
		currentThemeInfo = projectInstance.projectDef.auditionStage.scenes[0];

		CIEDebug.Assert (projectInstance.basicData.state == 0, "ProjectStarted should only be called on a fresh projectInstance");

		// A fresh project always begins at song selection.
		projectInstance.basicData.state = (int)EProjectState.SongSelect;
	}
	
	public override void OnLoadedNewScene(ProjectInstance projectInstance)
	{
		CIEDebug.Assert(curProject != null, "Project not set");

		SetPreSceneMenu();
	}

	private void SetPreSceneMenu() 
	{
		switch ((EProjectState)curProject.basicData.state) 
		{
		case EProjectState.SongSelect:

			// The first visit fetches the list asynchronously, and RestGetUserSongListSuccess then
			// filters it and opens the menu. Later visits reuse the cache.
			if (usersSongList == null) 
			{
				RestGetUserSongList request = new RestGetUserSongList(RestGetUserSongListSuccess, RestGetUserSongListError);
				NetworkRestCenter.Instance.Execute(request);
			}

			else 
			{
				DisplayUserSongList ();
			}

			break;

		case EProjectState.ThemeSelect:
		
			// The OK delegate is bound by method name, so ThemeSelected must keep that name and
			// its single SProjectStageScene parameter.
			EventDelegate okButtonClickCallback = new EventDelegate();
			okButtonClickCallback.target = this;
			okButtonClickCallback.methodName = "ThemeSelected";
			okButtonClickCallback.parameters[0].expectedType = typeof(SProjectStageScene);
			themeMenu = ThemeMenu.Create(okButtonClickCallback, true);
			// Back reverts to SongSelect and re-enters this switch. Because usersSongList is
			// already cached, the song menu reopens without another request.
			themeMenu.SetBackBtnCb(new EventDelegate(delegate(){

				MenuManager.Instance.CloseMenu(themeMenu);
				curProject.basicData.state = (int)EProjectState.SongSelect;
				SetPreSceneMenu();
			}
			));
			MenuManager.Instance.OpenMenu(themeMenu);
			break;
		
		case EProjectState.FurniturePlace:
			showMVManagerDialogue();
			break;
		
		// Hides the audition NPC found during FurniturePlace if this controller still holds it,
		// then attaches an instrument to slot 1 and starts the sing animation.
		case EProjectState.Task:
			if(auditionEndNPC != null)
			{
				auditionEndNPC.SetActive(false);
			}

			if (WELBEREXGameManager.Instance.Player != null
				&& WELBEREXGameManager.Instance.Player.PlayerCharacter != null)
			{
				WELBEREXGameManager.Instance.Player.playerSkinApplier.AttachInstrumentToSlot(1);

				var charController = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
				if(charController != null)
				{
					charController.TriggerSing();
				}
			}
			break;
		// Any state outside these four is only logged, and no menu opens.
		default:
			gtLogger.LogError("Unhandled project state");
		break;
		}
	}
	
	public override void ProjectCompleted(ProjectInstance projectInstance, EProjectType project, SProjectStage stage)
	{
		if (WELBEREXGameManager.Instance.Player != null
			&& WELBEREXGameManager.Instance.Player.PlayerCharacter != null)
		{
			var charController = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
			if(charController != null)
			{
				charController.EndPerformance();
			}
		}
		
		// radio star achievement
		if (projectInstance.basicData.starsReward == 5)
		{			
			string achievementCode = AchievementLeaderboardData.GetAchieveIdCode("WELREVIOPOP_KILLED_RADIO_STAR");
		    if (achievementCode != null)
		    {
		        SocialManager.Instance.ReportProgress(achievementCode, 100);
		    }
		}

        // The counter is lowered only while positive, so a stored 0 stays 0.
        int numSongs = gtVariableTable.GetValue(NUM_SONG_VAR_TABLE_KEY);
        if (numSongs > 0)
            gtVariableTable.SetValue(NUM_SONG_VAR_TABLE_KEY, numSongs - 1);

        // leave the catch all to the base class
        base.ProjectCompleted(projectInstance, project, stage);
	}


	private void showMVManagerDialogue()
	{
		// No break: if several NPCs match the dialogue's npcName, the last one wins.
		CharacterFactoryComponent[] npcs = WELBEREXGameManager.Instance.sceneNPCs;
		audDialog = gtProjectManager.Instance.CurrActiveProject.projectDef.auditionDialogue;

		string uniqueID = audDialog.npcName;

		for (int i = 0; i < npcs.Length; i++)
		{
			if(uniqueID == npcs[i].NPCUniqueId)
			{
				auditionEndNPC = npcs[i].gameObject;
			}
		}
		
		if(auditionEndNPC == null)
		{
			gtLogger.LogError("Can't find audition npc that needs to talk! Player won't be able to leave the audition state. Stopping here, so avoid a null ref");
			return;
		}
		
		InitProjectNPC(auditionEndNPC);

		// The bubble is anchored to the NPC, and its click goes to DialogueBubbleClickedCb.
		dialogueBubble = DialogueBubble.Create(new EventDelegate(new EventDelegate.Callback(DialogueBubbleClickedCb)), auditionEndNPC.transform, true);
        dialogueBubble.Open();
	}
	
	private void DialogueBubbleClickedCb()
	{
		// Clicks are ignored while any other window is open.
		if (!UiManager.Instance.IsWindowOpen())
		{
		    dialogueBubble.Close();
        
		    // The box is built once and reused on later clicks. Its button handlers read
		    // dialogueBox and curProject when clicked, not when built.
		    if (dialogueBox == null)
		    {
		        CharacterFactoryComponent charCFactory = auditionEndNPC.GetComponent<CharacterFactoryComponent>();
		        // A throwaway Npc message carries only the name and fame the box displays.
		        AppProtos.Npc npcInfo = new AppProtos.Npc();
		        npcInfo.displayName = charCFactory.NPC_Name_Source;
		        npcInfo.fame = (uint)charCFactory.NPC_FameCount_Source;
        
		        // Buttons are given as alternating label and callback pairs: confirm first, then
		        // cancel.
		        object[] buttons =
		        {
		            audDialog.confirmText, new EventDelegate(delegate () 
		            {
		                WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);
		                dialogueBox.Close();
		                finalizeAuditionStage(); 
		            }),
		            audDialog.cancelText, new EventDelegate(delegate () 
		            {
		                WELBEREXGameManager.Instance.SceneCamera.Unfocus(0.2f);
		                dialogueBox.Close();
		                // The state is set before the reload, so any later SetPreSceneMenu opens
		                // the theme menu.
		                curProject.basicData.state = (int)EProjectState.ThemeSelect;
		                LoadProjectLocation(curProject, currentThemeInfo); 
		            })
		        };
		        
                dialogueBox = DialogueBox.Create(auditionEndNPC.transform);
		        dialogueBox.Init();
		        dialogueBox.SetData(audDialog.body, npcInfo, true, buttons);
		    }

		    // Giving the box's GameObject UI focus before opening it. The camera then zooms to the
		    // box, and each button unfocuses it over 0.2 before closing.
		    UICamera.selectedObject = dialogueBox.gameObject;
		    dialogueBox.Open();
                
            WELBEREXGameManager.Instance.SceneCamera.Focus(dialogueBox.GetCameraZoomPoint(), 0.8f, 0.5f);
        }
	}
	
	public void finalizeAuditionStage()
	{
		// Task is set before the stage succeeds, so a later SetPreSceneMenu takes the singing
		// branch.
		curProject.basicData.state = (int)EProjectState.Task;
		gtProjectManager.Instance.SucceedProjectStage(curProject);
		
		// If the held scene is missing or does not match the saved themeId, the working-stage
		// scene with that id is looked up. If none matches, the current value is kept and loaded.
		if (currentThemeInfo == null || currentThemeInfo.id != curProject.basicData.themeId) 
		{
			for (int i = 0; i < curProject.projectDef.workingStage.scenes.Count; i++) 
			{
				if (curProject.projectDef.workingStage.scenes [i].id == curProject.basicData.themeId) 
				{
					currentThemeInfo = curProject.projectDef.workingStage.scenes [i];
					break;
				}
			}
		}
		
		LoadProjectLocation(curProject, currentThemeInfo);
	}

	/// <summary>
	/// Only the first entry of the chosen list is used.
	/// </summary>
	private void SongSelected(List<SongLeaderboardPosition> chosenSong)
	{
		MenuManager.Instance.CloseMenu(songSelectMenu);
		
		curProject.basicData.state = (int)EProjectState.ThemeSelect;
		
		// The server call is not awaited. The state and title change locally at once, and a failed
		// reply shows an error that restarts.
		RestSetSongName songName = new RestSetSongName (curProject.projectDef.projectId, chosenSong[0].id,
		    delegate (ProjectSelectSongForVideoResponse reply) 
		    {
		        if (reply.status != ProjectSelectSongForVideoResponse.Status.Success)
		        {
		            String errorString = "There was a problem setting the song name on the server. Error: " + reply.status;
		            NetworkErrorHandler.Instance.showErrorConfirmAndRestart(
					    reply.GetType().Name, reply.status.ToString(), errorString);

					gtLogger.LogError (errorString);
		        }
                    
            },
            null
		);
		NetworkRestCenter.Instance.Execute(songName);
		
		// MVSong keeps the song key. The localized title is stored on the player's project and
		// shown with the localized video suffix.
		MVSong = chosenSong[0].songName;
		String locSongTitle = Localization.Get(MVSong);
		WELBEREXGameManager.Instance.Player.CurProject.basicData.musicVideoTitle = locSongTitle;
		HudManager.Instance.ProjectHud.SetProjectTitle(locSongTitle + " " + Localization.Get("LOC_UI_VIDEO"));
		// The menu is destroyed and its reference cleared, so the next song visit builds a new
		// one.
		songSelectMenu.Destroy();
		songSelectMenu = null;

		// Re-entering the switch in ThemeSelect opens the theme menu.
		SetPreSceneMenu();
	}

	/// <summary>
	/// Unlike SongSelected, this loads the chosen theme's location instead of reopening a menu, and
	/// the server call runs alongside.
	/// </summary>
	private void ThemeSelected(SProjectStageScene themeInfo)
	{
		MenuManager.Instance.CloseMenu(themeMenu);
		curProject.basicData.state = (int)EProjectState.FurniturePlace;
		currentThemeInfo = themeInfo;
		
		RestSetTheme themeName = new RestSetTheme (curProject.projectDef.projectId, themeInfo.id,
		    delegate (ProjectSelectThemeResponse reply) 
		    {
		        if (reply.status != ProjectSelectThemeResponse.Status.Success)
		        {
		            String errorString = "There was a problem setting the theme on the server. Error: " + reply.status;
		            NetworkErrorHandler.Instance.showErrorConfirmAndRestart(
                        reply.GetType().Name, reply.status.ToString(), errorString);
					gtLogger.LogError (errorString);
		        }
                    
            },
            null
		);
		NetworkRestCenter.Instance.Execute(themeName);

		gtProjectManager.Instance.CurrActiveScene = themeInfo;
		LoadProjectLocation(curProject, themeInfo);
	}

	private void RestGetUserSongListSuccess(GetUserSongsResponse response)
	{
		if (response.status == GetUserSongsResponse.Status.Success)
		{
			usersSongList = response.songs;

			// Walks backwards so RemoveAt does not shift entries still to be checked. For example,
			// removing index 2 of 4 moves only index 3, which was already checked.
			for (int i = usersSongList.Count - 1; i >= 0; --i)
			{
				if (usersSongList [i].hasVideo) 
				{
					usersSongList.RemoveAt(i);
				}
			}

			DisplayUserSongList ();
		}

		else 
		{
			gtLogger.LogError("There was a response status of \"" + response.status + "\" when getting the user's list of songs.");
			NetworkErrorHandler.Instance.showErrorConfirmAndRestart(
				response.GetType().Name, response.status.ToString(), "There was a problem getting the user's list of songs. Error: " + response.status);
		}
	}
	
	/// <summary>
	/// Transport errors are only logged. The state stays SongSelect and usersSongList stays null,
	/// so the next visit requests the list again.
	/// </summary>
	private void RestGetUserSongListError(Error argError) 
	{
		gtLogger.LogError("Error getting the user's list of songs. Error msg: " + argError.message);	
	}

	private void DisplayUserSongList()
	{
		EventDelegate okButtonClickCallback = new EventDelegate();
		okButtonClickCallback.target = this;
		okButtonClickCallback.methodName = "SongSelected";
		// Bound by name to SongSelected, whose parameter must stay a
		// List<SongLeaderboardPosition>.
		okButtonClickCallback.parameters[0].expectedType = typeof(List<SongLeaderboardPosition>);
		songSelectMenu = SongSelectionMenu.Create(usersSongList, 1, 1, okButtonClickCallback);
		MenuManager.Instance.OpenMenu(songSelectMenu);
	}
}
