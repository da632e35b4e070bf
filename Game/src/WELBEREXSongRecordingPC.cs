/*
 * Runs a song-recording project through its states. ProjectStarted moves a fresh instance from
 * Task to SongTypeSelect. OnLoadedNewScene then either applies the project's overridden
 * inspiration type directly or opens a type menu whose callback is SongTypeSelected.
 * SongTypeSelected opens a title menu, fills it from a per-instance queue fetched over REST on
 * first use or from a localized override, and sets the state to SongGenSelect. Confirming a title
 * sends it to the server, destroys both menus, sets the state back to Task, advances the stage and
 * loads its location, so the next scene load starts the singing step. ProjectCompleted stores the
 * title for dialogue and ends the performance.
 */
using UnityEngine;
using System.Timers;
using System.Collections;
using System.Collections.Generic;

using AppProtos;


using pellaNo;
using pellaNo.Objects;
using pellaNo.GameSystems;
using pellaNo.Manager;


public class WELBEREXSongRecordingPC : WELBEREXProjectController {

	/// <summary>
	/// Stays null when the project def has a type override, because the type menu is skipped in
	/// that case.
	/// </summary>
	SongTypeMenu songTypeMenu;
	/// <summary>
	/// Created on the first SongTypeSelected and reused afterwards through SetInspirationInfo; the
	/// REST callbacks and DisplayNextSongTitle write into it.
	/// </summary>
	SongGenMenu songGenMenu;

	public WELBEREXSongRecordingPC() {

	}

	// for initialization; called after PopulateStaticData & SetPlayerData, and
	// before any other controller methods.
	public override void StartController() {
		ProjectIconName = "icn_ProjectRecording";
	}

	// sets the controller to handle starting a new project instance.
	// if this project is being loaded, must be called ASAP; before
	// OnLoadedNewScene, etc
	public override void ProjectStarted(ProjectInstance projectInstance) {
		base.ProjectStarted(projectInstance);

		// we haven't changed state yet, so we're good (or, at least, should be)
		CIEDebug.Assert(
			projectInstance.basicData.state == (int)EProjectState.Task,
			"ProjectStarted should only be called on a fresh projectInstance");

		// Go to SongSelect stage
		projectInstance.basicData.state = (int)EProjectState.SongTypeSelect;
	}

	public override void OnLoadedNewScene(ProjectInstance projectInstance) {
		// Runs on every scene load, so the step taken depends only on the state stored in
		// basicData.
		SetPreSceneMenu(projectInstance);
	}

	private void SetPreSceneMenu(ProjectInstance projectInstance) {
		switch ((EProjectState)projectInstance.basicData.state) {

			case EProjectState.SongTypeSelect:
		
				// With an override, the player's inspiration of that type goes straight to
				// SongTypeSelected and no type menu opens.
				if(projectInstance.projectDef.songTypeOverride != InspirationTypeEnum.None){
					this.SongTypeSelected(
						WELBEREXGameManager.Instance.Player.PlayerInspiration.GetInspirationWithType(projectInstance.projectDef.songTypeOverride));
				}else{
					// prepare the callback
					EventDelegate songTypeSelectedCb = new EventDelegate();
			        // The callback is bound by a method-name string, so it must keep matching
			        // SongTypeSelected and its single Inspiration parameter.
			        songTypeSelectedCb.target = this;
			        songTypeSelectedCb.methodName = "SongTypeSelected";
			        songTypeSelectedCb.parameters[0].expectedType = typeof(Inspiration);


					// display menu, which will eventually call SongTypeSelected
					songTypeMenu = SongTypeMenu.Create(songTypeSelectedCb, true);
					gtSingleton<MenuManager>.Instance.OpenMenu(songTypeMenu);
				}
                break;
			
			// This is what is done when a song project kick offs. 
			case EProjectState.Task:
				// Task is reached again after a title is confirmed, because the confirm delegate
				// sets it before loading the project location, so this branch runs when the
				// recording location loads.
				if(WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.PlayerCharacter != null){
					WELBEREXGameManager.Instance.Player.playerSkinApplier.AttachInstrumentToSlot(1);
					
					GenericCharController chuggy = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
					if(chuggy != null){
						chuggy.TriggerSing();
					}
				}
				break;
				
			// States with no pre-scene step, including SongGenSelect set by SongTypeSelected, end
			// up here and are logged as errors.
			default:
				gtLogger.LogError("Unhandled project state");
				break;
		}
	}
	
	/// <summary>
	/// When no title was chosen, the fallback stores the override key as it is, not the
	/// Localization.Get result used in SongTypeSelected.
	/// </summary>
	public override void ProjectCompleted(ProjectInstance projectInstance, EProjectType project, SProjectStage stage) {
		
		// set Song Name for dialogue
		if(projectInstance.basicData.songTitle != null)
			gtVariableTable.SetString(SONG_NAME_VAR_TABLE_KEY, projectInstance.basicData.songTitle.title);
		else
			gtVariableTable.SetString(SONG_NAME_VAR_TABLE_KEY, projectInstance.projectDef.songTitleOverride);
		
		base.ProjectCompleted(projectInstance, project, stage);

		// HACKY: end singing
		if(WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.PlayerCharacter != null){
			GenericCharController chuggy = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
			if(chuggy != null){
				chuggy.EndPerformance();
			}
		}

        // A five-star result reports full progress (100.0) on the achievement; a null id from the
        // lookup skips the report.
        if (projectInstance.basicData.starsReward == 5)
        {
            string achievementId = AchievementLeaderboardData.GetAchieveIdCode("HEADLINER_PITCH_PERFECT");
            // update in our internal tracking values.
            if (achievementId != null)
                SocialManager.Instance.ReportProgress(achievementId, 100.0);
        }
	}

	/// <summary>
	/// Builds or refreshes the title menu for the chosen inspiration, shows a first title, opens
	/// the menu and moves the state to SongGenSelect; the delegate built below runs when the player
	/// confirms a title.
	/// </summary>
	private void SongTypeSelected(Inspiration inspirationType){

		if(inspirationType != null){
			WELBEREXAnalyticsManager.Instance.SongSelectTheme(inspirationType.Type.ToString());
		}

		// The closure captures this local for sending the title, but reads curProject again when
		// it changes the state.
		ProjectInstance projectInstance = curProject;
		if (songGenMenu == null) {
			// look, we have to pass the callback in here because otherwise we could pass
			// in a callback that tries to use songGenMenu as its delegate-target before
			// we've made songGenMenu :/
			songGenMenu = SongGenMenu.Create(inspirationType, new EventDelegate(delegate {
				WELBEREXAnalyticsManager.Instance.SongSelectTitle();
				WELBEREXGameManager.Instance.Player.PlayerInspiration.DrainAllInspiration();
				// The title is sent before the menus close, and the state is set to Task before
				// SucceedProjectStage and LoadProjectLocation.
				ChooseCurrentSongTitle(projectInstance);
				if (WELBEREXTutorialManager.Instance.IsExplainingSongTitles())
					WELBEREXTutorialManager.Instance.ChooseSong();

				gtSingleton<MenuManager>.Instance.CloseMenu(songGenMenu);
				
				if (songGenMenu != null) {
					songGenMenu.Destroy();
				}
				
				gtSingleton<MenuManager>.Instance.CloseMenu(songTypeMenu);
				
				if (songTypeMenu != null) {
				    songTypeMenu.Destroy();
				}
				
				if (curProject != null) {
					curProject.basicData.state = (int)EProjectState.Task;
					
					gtStaticComponent<ProjectManager>.Instance.SucceedProjectStage(curProject);
					gtStaticComponent<ProjectManager>.Instance.LoadProjectLocation(curProject);
				}
			}));
		} else {
			songGenMenu.SetInspirationInfo(inspirationType);
		}
		

		if(string.IsNullOrEmpty(curProject.projectDef.songTitleOverride)){
			// Without an override, titles come from the instance's queue, which is fetched from
			// the server when it is missing or empty.
			CreateNewSongTitle(projectInstance, inspirationType.Type);
		}else{
			string title = Localization.Get(curProject.projectDef.songTitleOverride);
			// Override titles get zeroed parts and carry the localized text directly as the title.
			curProject.basicData.songTitle = new SongTitle();
			curProject.basicData.songTitle.part1 = 0;
			curProject.basicData.songTitle.part2 = 0;
			curProject.basicData.songTitle.part3 = 0;
			curProject.basicData.songTitle.title = title;
			songGenMenu.DisplayCurSongTitle(title);
		}
		
		gtSingleton<MenuManager>.Instance.OpenMenu(songGenMenu);
		
		if(curProject.projectDef.songTypeOverride != InspirationTypeEnum.None){
			songGenMenu.DisableForSongTypeOverride();
		}
		
		if(curProject.projectDef.songTitleOverride != null && curProject.projectDef.songTitleOverride != string.Empty){
			songGenMenu.DisableForSongTitleOverride();
		}
		
		// Set right away, even while a title request may still be pending.
		curProject.basicData.state = (int)EProjectState.SongGenSelect;
	}
	
	public void CreateNewSongTitle(ProjectInstance projectInstance, InspirationTypeEnum selectedType){
		
		if(projectInstance.songTitles == null || projectInstance.songTitles.Count == 0){
			
			// Title choice stays unavailable until the success callback turns it back on and shows
			// the first fetched title.
			songGenMenu.SongsAvailable(false);
			
			RestGetSongTitles t = new RestGetSongTitles(projectInstance, selectedType, RestGetSongTitlesSuccessCb, RestGetSongTitlesFailureCb);
			NetworkRestCenter.Instance.Execute(t); 

			// once we get the data, we'll call DisplayNextSongTitle
		}else{
			DisplayNextSongTitle(projectInstance);
		}
	}
	
	
	private void RestGetSongTitlesSuccessCb(GetSongTitlesResponse response, ProjectInstance projectInstance) {
		CIEDebug.Assert(projectInstance != null, "RestGetSongTitles need a corresponding projectInstance");
		if (projectInstance == null) {
			return;
		}

		switch (response.status) {
		
		case GetSongTitlesResponse.Status.Success:
			songGenMenu.SongsAvailable(true);
			// The response replaces the whole queue; an empty title list makes the following
			// Dequeue throw InvalidOperationException.
			projectInstance.songTitles = new Queue<SongTitle>(response.titles);
			DisplayNextSongTitle(projectInstance);
			break;
		// Any status other than Success shows a restart-confirm error and logs the same text.
		default:
			string errorText = "Get song titles api call returned an error: " + response.status.ToString();
			NetworkErrorHandler.Instance.showErrorConfirmAndRestart( response.GetType().Name, response.status.ToString(), errorText);
			gtLogger.LogError (errorText);
			break;
		}
	}

	/// <summary>
	/// A transport failure is only logged, so the menu stays in its songs-unavailable state.
	/// </summary>
	private void RestGetSongTitlesFailureCb(Error error) {
	    gtLogger.LogError("WELBEREXSongRecordingPC received an error when trying to retrieve song titles. Error msg: " + error.message);
	}

	private void DisplayNextSongTitle(ProjectInstance projectInstance){
		// Each call uses up one queued title, and that title becomes the one
		// ChooseCurrentSongTitle sends on confirm.
		projectInstance.basicData.songTitle = projectInstance.songTitles.Dequeue();
		songGenMenu.DisplayCurSongTitle(projectInstance.basicData.songTitle.title);
	}
	
	private void ChooseCurrentSongTitle(ProjectInstance projectInstance){
		
		// allow us to disable the rest api for the demo in case that the server is down
		if(string.IsNullOrEmpty(projectInstance.projectDef.songTitleOverride)){
			RestSetSongTitle t = new RestSetSongTitle(projectInstance.projectDef.projectId, projectInstance.basicData.songTitle, RestSetSongTitleSuccess, RestSetSongTitleFailure);
		    NetworkRestCenter.Instance.Execute(t);
		}
		
		gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(projectInstance.basicData.songTitle.title);
	}

	public void RestSetSongTitleSuccess(ProjectSelectSongTitleResponse response) {
		switch (response.status) {
		// Success needs no action, because the title was already stored locally before the
		// request.
		case ProjectSelectSongTitleResponse.Status.Success:
			break;
		default:
			string errorText = "Get song titles api call returned an error: " + response.status.ToString();
			NetworkErrorHandler.Instance.showErrorConfirmAndRestart( response.GetType().Name, response.status.ToString(), errorText);
			gtLogger.LogError (errorText);
			break;
		}
	}
	
	public void RestSetSongTitleFailure(Error error) {
	    gtLogger.LogError("WELBEREXSongRecordingPC received an error when trying to set song titles. Error msg: " + error.message);
	}
}
