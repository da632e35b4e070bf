/*
 * Handles project lifecycle hooks for a DefaultProjectController subclass; most overrides are
 * empty or return a fixed value, and the ones that do work handle project completion.
 * ProjectInstanceCreated creates the two costar lists and records curProject. ProjectCompleted
 * writes the project name and release time into gtVariableTable and, when a QuestDataManager
 * exists, logs the outcome and checks quest goals. PresentProjectRewards queues a completion box
 * whose close callback grants rewards, advances the stage and queues a news feed item, while the
 * end-of-project animations start at once and then clear the costar lists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pellaNo;
using pellaNo.UI;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.GameSystems;
using pellaNo.Rendering;
using AppProtos;
using Task = AppProtos.Task;

public class WELBEREXProjectController : DefaultProjectController {

    /// <summary>
    /// Costars assigned as worker helpers, matched by contact id in ContainsWorkerHelper. At
    /// completion their instruments are removed and the list is cleared.
    /// </summary>
    public List<Costar> spawnWorkerHelperCostars;
    /// <summary>
    /// Scene objects of the costars spawned for the project. At completion each one gets an
    /// end-of-performance animation, and then the list is cleared.
    /// </summary>
    public List<GameObject> SpawnedCostars;

    public WELBEREXDialogueUIObject DialogueBoxPrefab;

    public WELBEREXProjectController() { }

    public const string ITEM_RELEASE_TIME_VAR_TABLE_KEY = "ReleaseTime";
    public const string PROJECT_NAME_VAR_TABLE_KEY = "projectname";
    public const string SONG_NAME_VAR_TABLE_KEY = "songname";
    public const string NUM_SONG_VAR_TABLE_KEY = "num_songs_available_for_mv";

    /// <summary>
    /// Reports every project definition as not needing to be loaded, whatever its id.
    /// </summary>
    public override bool ProjectShouldBeLoaded(int projectDefName)
    {
        return false;
    }

    public override void StartController() {

    }

    /// <summary>
    /// Queues the completion box and starts the end-of-project animations straight away. Rewards,
    /// the stage advance and the feed item wait until the box's callback runs.
    /// </summary>
    public override void PresentProjectRewards(ProjectInstance projectInstance) {
        // Declared as null before Create so the callback lambda can capture the variable and close
        // this same box once it is assigned.
        ProjectCompleteBox pcBox = null;
        pcBox = ProjectCompleteBox.Create(projectInstance, new EventDelegate(() => {
            gtSingleton<NotificationManager>.Instance.CloseNotification(pcBox);

            if (projectInstance.role != null)
            {
                // Rewards spawn from the screen centre converted to world space. Screen.width / 2
                // is integer division, so a screen 1081 pixels wide gives x = 540.
                var touchPos = (Vector2)Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 0));
                for (int i = 0; i < projectInstance.role.projectRewards.Count; i++)
                {
                    var rewardAwarded = projectInstance.role.projectRewards[i];
                    gtStaticComponent<gtRewardManager>.Instance.GenerateReward(touchPos, rewardAwarded.item.type, rewardAwarded.item.quantity, -1, "project reward");
                }
            }

            // A project still at Audition is forced to Working and advanced here, in addition to
            // the stage advance that follows for every project.
            if (projectInstance.basicData.stage == (int)EProjectStage.Audition) {
                gtLogger.LogWarning(string.Format("The projectInstance is on the {0} stage. " +
                                             "That doesn't make sense (but can happen in rare cases), they should always be on the working stage. " +
                                             "Forcing that now.", ((EProjectStage)projectInstance.basicData.stage).ToString()));
                projectInstance.basicData.stage = (int)EProjectStage.Working;
                gtStaticComponent<ProjectManager>.Instance.SucceedProjectStage(projectInstance);
            }
            gtStaticComponent<ProjectManager>.Instance.SucceedProjectStage(projectInstance);

            // Show a feed object about the project's release.
            if (projectInstance.projectDef.newsOutletId != 0) {
                FeedMessage flourishFeedMessage = new FeedMessage();
                var no = StaticDataManager.Instance.NewsOutlet[projectInstance.projectDef.newsOutletId];
                flourishFeedMessage.messageTag = Localization.Get(projectInstance.projectDef.completionFeedMessage);
                flourishFeedMessage.socialMediaName = no.displayName;
                flourishFeedMessage.feedName = no.feedName;
                flourishFeedMessage.newsIconAsset = no.imageUrl;
                flourishFeedMessage.newsIconAssetVersion = (int)no.version;
                flourishFeedMessage.numFansGained = 0;
                flourishFeedMessage.type = AppProtos.NewsOutletMessage.Type.None;

                // Queue up the project's release feed object.
                SocialMediaFeed feed = null;
                feed = SocialMediaFeed.Create(flourishFeedMessage, new EventDelegate(() => {
                    gtSingleton<NotificationManager>.Instance.CloseNotification(feed);
                }));
                gtSingleton<NotificationManager>.Instance.QueueNotification(feed);
            }
        }));
        gtSingleton<NotificationManager>.Instance.QueueNotification(pcBox);

        TriggerProjectCompleteAnim(projectInstance);

    }

    public override void PresentAuditionBonusPoints(ProjectInstance projectInstance, SProjectStage stage) {
    }

    public override bool HandleUnknownStage(ProjectInstance projectInstance, int stageID) {
        return false;
    }

    /// <summary>
    /// Three tutorial definitions, matched by the hash of their names, have their starnews and
    /// opening flags switched off. Other projects are left unchanged.
    /// </summary>
    public override void HandleTutorialProjectsCreation(ProjectInstance projectInstance) {
        if (projectInstance.projectDef.nameHash == gtHelpers.Hash("project_tutorial_photoshoot_kim") ||
            projectInstance.projectDef.nameHash == gtHelpers.Hash("project_tutorial_photoshoot_kim_red") ||
            projectInstance.projectDef.nameHash == gtHelpers.Hash("project_tutorial_popglam_headshots")) {

            projectInstance.basicData.hasStarnews = false;
            projectInstance.basicData.hasOpening = false;
        }
    }

    /// <summary>
    /// A null scene falls back to the first scene of the audition stage, which needs that scene
    /// list to be non-empty.
    /// </summary>
    public override void LoadProjectLocation(ProjectInstance projectInstance, SProjectStageScene loc) {
        string sceneName;
        if (loc != null)
        {
            sceneName = loc.name;
        }
        else
        {
            sceneName = projectInstance.projectDef.auditionStage.scenes[0].name;
        }
        gtGameManager.StartSceneTransition(sceneName);
    }


    /// <summary>
    /// These lists are created here and are read by TriggerProjectCompleteAnim and
    /// ContainsWorkerHelper, so this call has to come before either of them.
    /// </summary>
    public override void ProjectInstanceCreated(ProjectInstance projectInstance) {
        spawnWorkerHelperCostars = new List<Costar>();
        SpawnedCostars = new List<GameObject>();

        curProject = projectInstance;
    }

    /// <summary>
    /// Stores the project name and release time for text lookup. Then, when a QuestDataManager
    /// exists, it logs success or failure and any fame gain, and reports quest progress under the
    /// 'project' hash.
    /// </summary>
    public override void ProjectCompleted(ProjectInstance projectInstance, EProjectType project, SProjectStage stage) {
        gtVariableTable.SetString(PROJECT_NAME_VAR_TABLE_KEY, projectInstance.projectDef.nameDesc);

        // Half the working stage duration, in hours: a workingStageDuration of 48 yields 24.0,
        // which is passed to PrintTimeSpan.
        double releaseHours = projectInstance.basicData.workingStageDuration / 2f /*prod days*/;
        gtVariableTable.SetString(ITEM_RELEASE_TIME_VAR_TABLE_KEY, WELBEREXUtilities.PrintTimeSpan(releaseHours));

        if (gtSingleton<QuestDataManager>.Exists()) {
            string val = string.Empty;
            // Ratings below 0.5 log a failure tagged 'timeout', exactly 1 logs 'completed', and
            // anything else, such as 0.75, logs 'timer'. A rating of exactly 0.5 counts as
            // completed here but gets the sad animation, because TriggerVictoryAnim requires more
            // than 0.5.
            if (projectInstance.basicData.performanceRating < .5f) {
                val = "timeout";
                WELBEREXGameManager.Instance.LogProjectFailed(projectInstance, val);
            }
            else {
                val = projectInstance.basicData.performanceRating == 1f ? "completed" : "timer";
                WELBEREXGameManager.Instance.LogProjectCompleted(projectInstance, val);
            }

            if (projectInstance.basicData.fameReward > 0) {
                WELBEREXGameManager.Instance.LogTCAquisition("fame", (int)projectInstance.basicData.fameReward, "fame", "game", "project");
            }

            gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("project"), projectInstance.projectDef.nameHash, 0, 0);
        }
    }

    public override void ShowStarnewItem(ProjectInstance projectInstance, SProjectStage stage) {

    }

    public override bool HandleStageLoadCommands(gtCommand cmd) {
        return true;
    }

    public bool ContainsWorkerHelper(string costarId) {
        bool result = spawnWorkerHelperCostars.Contains((costar) => {
            if (costar.contactId == costarId)
                return true;
            return false;
        });
        return result;
    }

    /// <summary>
    /// Returns the first marker whose hashed markerName equals hash, or null when none match or the
    /// array is empty.
    /// </summary>
    GameObject FindGameObjectFromHash(Marker[] markers, int hash) {
        string hashName = gtHelpers.UnHash(hash);
        for (int i = 0; i < markers.Length; i++) {
            if (gtHelpers.Hash(markers[i].markerName) == hash) {
                return markers[i].gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Expects the event's UserData to be an object array whose first element is the dialogue
    /// window; the casts throw if it is not.
    /// </summary>
    void CloseOptionSelected(gtEvent pEvent) {
        object[] param = (object[])pEvent.UserData;
        WELBEREXManualDialogueWindow window = (WELBEREXManualDialogueWindow)param[0];
        window.Close();
    }

    public override void SetSceneVariablesForProject(ProjectInstance projectInstance) {
        
    }


    /// <summary>
    /// fame is fixed at 0, so the fame window is tested against fameModifier alone, and a fameMax
    /// of 0 means no upper limit. For example, levelReq 3 with player level 5, fameMin 10 with
    /// modifier 12, and fameMax 0 passes once timeSeconds reaches minTime.
    /// </summary>
    public override bool SelectRandomRole(SProjectRole role, int minTime, float fameModifier) {
        float fame = 0;
        return WELBEREXGameManager.Instance.Player.Level >= role.levelReq && role.timeSeconds >= minTime && fame + fameModifier >= role.fameMin && (role.fameMax == 0 || fame + fameModifier <= role.fameMax);
    }

    /// <summary>
    /// Applies only when the threshold level equals the player's level exactly. It then returns
    /// true even for project types other than Professional and Date, and in that case the
    /// proficiency bounds keep the values passed in.
    /// </summary>
    public override bool HandleAuditionThreshold(SAuditionThreshold auditionThreshold, SProjectDef projectDef, ref int minProficiency, ref int maxProficiency) {
        if (auditionThreshold.level == WELBEREXGameManager.Instance.Player.Level) {
            if (projectDef.projectType == EProjectType.Professional) {
                minProficiency = auditionThreshold.minProfessional;
                maxProficiency = auditionThreshold.maxProfessional;
            } else if (projectDef.projectType == EProjectType.Date) {
                minProficiency = auditionThreshold.minRomance;
                maxProficiency = auditionThreshold.maxRomance;
            }
            return true;
        }
        return false;
    }

    public override void SetupFakeTweet(ProjectInstance projectInstance) {
        projectInstance.basicData.tweeterIcon = gtHelpers.Hash("tweet_ray_icon");
        projectInstance.basicData.tweeterName = "Ray Powers";
        projectInstance.basicData.tweeterAccount = "@Starnews_Ray";
        projectInstance.basicData.tweeterHashtag = string.Empty;
    }

    public override void HandleProjectVariable(ProjectInstance projectInstance, int varName, string varValue) {
    }

    public override void CompletedProjectSerializedIn(ProjectInstance projectInstance) {
    }

    /// <summary>
    /// Plays the player's end animation, then one for each spawned costar, removes instruments from
    /// the worker helpers, and finally clears both lists, so a repeated call only animates the
    /// player.
    /// </summary>
    void TriggerProjectCompleteAnim(ProjectInstance projectInstance) {
        float progress = projectInstance.basicData.performanceRating;

        // Trigger the player's end-of-project animation
        GenericCharController gcc = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>();
        TriggerVictoryAnim(gcc, progress);

        for (int i = 0; i < SpawnedCostars.Count; ++i) {
            ProjectCompletedCostarAnim(i, progress);
        }
        for (int i = 0; i < spawnWorkerHelperCostars.Count; i++) {
            UnequipInstruments(i);
        }
        SpawnedCostars.Clear();
        spawnWorkerHelperCostars.Clear();
    }

    /// <summary>
    /// A non-null costar without a GenericCharController is skipped silently, while a null entry is
    /// logged as an error.
    /// </summary>
    void ProjectCompletedCostarAnim(int idx, float progress) {
        GameObject costarObj = SpawnedCostars[idx];

        if (costarObj != null) {
            GenericCharController gcc = costarObj.GetComponent<GenericCharController>();
            if(gcc != null)
            {
                gcc.EndPerformance();
                TriggerVictoryAnim(gcc, progress);
            }
        }
        else {
            gtLogger.LogError("Null costars in the SpawnedCostars list");
        }
    }

    /// <summary>
    /// Looks up the helper's task and that task's skill. The NPC comes from static data when the
    /// costar is an NPC with a numeric contactId, and is otherwise fetched as a user NPC. The
    /// instrument is removed only for skill ids 2 and 3.
    /// </summary>
    void UnequipInstruments(int idx) {
        if (idx < spawnWorkerHelperCostars.Count && spawnWorkerHelperCostars[idx] != null) {
            Costar costar = spawnWorkerHelperCostars[idx];
            Task task = StaticDataManager.Instance.Task[(uint)costar.taskId];
            Skill skill = StaticDataManager.Instance.Skills[task.skillId];
            int costarId;

            Npc npc = null;
            if (costar.isNpc && int.TryParse(costar.contactId, out costarId)) {
                npc = NpcSkinApplier.GetNPCFromStaticData(costarId);
            } else {
                npc = NpcSkinApplier.GetUserNPC(costar.contactId);
            }

            if (task.skillId >= 2 && task.skillId < 4)
            {
                NpcSkinApplier.RemoveInstrumentFromNPC(skill, ref npc);
            }

        }

    }

    /// <summary>
    /// Ratings above 0.5 end the performance with the victory animation, and 0.5 or below end it
    /// with the sad one. A null controller does nothing.
    /// </summary>
    void TriggerVictoryAnim(GenericCharController gcc, float progress) {
        
        if (gcc != null) {
            if (progress > 0.5f)
            {
                gcc.EndPerformance();
                gcc.TriggerVictory();
            } else
            {
                gcc.EndPerformance();
                gcc.TriggerSad();
            }
        }
    }

    /// <summary>
    /// Initializes the NPC.
    /// </summary>
    /// <param name="auditionEndNPC">Audition end NPC.</param>
    protected void InitProjectNPC(GameObject auditionEndNPC) {
        // Activates the root and its direct children only, so grandchildren keep their own active
        // state. The Spine scene is then made visible and the skin applier initialized, each only
        // if it is found in the hierarchy.
        if (auditionEndNPC != null) {
            auditionEndNPC.SetActive(true);
            
            for (int i = 0; i < auditionEndNPC.transform.childCount; ++i) {
                Transform child = auditionEndNPC.transform.GetChild(i);
                if (child != null) {
                    child.gameObject.SetActive(true);
                }
            }
            SpineScene npcSpineController = auditionEndNPC.GetComponentInChildren<SpineScene>();
            if (npcSpineController != null) {
                npcSpineController.IsVisible = true;
            }
            NpcSkinApplier nsa = auditionEndNPC.GetComponentInChildren<NpcSkinApplier>();
            if (nsa != null) {
                nsa.InitializeNPC();
            }
        }
    }
}
