/*
 * Converts static-data project records into game-side SProjectDef and SProjectRole structures.
 * ParseProjectData copies scalar fields, maps the song and project type values to game enums, and
 * then builds the stages. It builds the audition stage through ParseAuditionScene and
 * ParseAuditionStage. It then appends every working scene and its task groups to the def through
 * ParseWorkingScene and ParseWorkingStage, which rely on ParseProjectData having created the
 * workingStage and pTaskGroups lists first. ParseProjectRoles reads the role table from
 * StaticDataManager and registers one SProjectRole per entry with the given ProjectManager.
 * Missing localization keys and bad display types are logged rather than failing the import.
 */
#define TRACE
using System;
using System.Collections.Generic;
using pellaNo.GameSystems;
using pellaNo.Manager;
using AppProtos;

public static class ProjectImporterStaticData
{
	//======================================================================
	//  Projects
	//======================================================================
	public static BlErrorCode ParseProjectData(Project apProject, SProjectDef projectDef)
	{
		projectDef.projectId = (int)apProject.projectId;
		projectDef.name = apProject.filename;
		// The hash is taken from the filename, not the localized display name, so lookups by
		// nameHash must use the file-based name.
		projectDef.nameHash = gtHelpers.Hash(projectDef.name);
		projectDef.nameDesc = Localization.Get(apProject.name);

		// A result equal to the key is treated as a missing localization entry; an empty key is
		// reported the same way, and the raw value stays in nameDesc.
		if (string.IsNullOrEmpty(apProject.name) || projectDef.nameDesc == apProject.name)
		{
			gtLogger.LogWarning(string.Format("Project '{0}. {1}' :: Name '{2}' :: localization key not found",
				apProject.projectId, apProject.filename, apProject.name));
		}

		// This conversion is checked, so a projectId that does not fit in int throws
		// OverflowException here.
		projectDef.id = checked((int)apProject.projectId);

		// The role table is keyed by the project's projectRoleId; a null table or a missing key
		// both leave roleName at 0.
		Dictionary<uint, ProjectRoles> apRoles = StaticDataManager.Instance.ProjectRoles;

        ProjectRoles projRole = null;
        if (apRoles != null && apRoles.TryGetValue(apProject.projectRoleId, out projRole))
        {
            // roleName holds the same hash of the role name that ParseProjectRoles stores as
            // SProjectRole.id, so the two can be matched; an empty role name gives 0 rather than a
            // hash.
            projectDef.roleName = string.IsNullOrEmpty(projRole.name) ? 0 : gtHelpers.Hash(projRole.name);
        }
        else
        {
            projectDef.roleName = 0;
        }


       

		projectDef.isRandomlyAssigned = apProject.randomlyAssigned;
		projectDef.priority = (int)apProject.priority;
		projectDef.songTitleOverride = apProject.songTitleOverride;
		projectDef.newsOutletId = (int)apProject.newsOutletId;
		projectDef.completionFeedMessage = apProject.completionFeedMessage;

		// Matching is exact and case-sensitive, so "love", a null value or any unlisted string
		// falls through to None.
		switch (apProject.songTypeOverride)
		{
			case "Love" : projectDef.songTypeOverride = InspirationTypeEnum.Love; break;
			case "Adventure" : projectDef.songTypeOverride = InspirationTypeEnum.Adventure; break;
			case "Rage" : projectDef.songTypeOverride = InspirationTypeEnum.Rage; break;
			case "Power" : projectDef.songTypeOverride = InspirationTypeEnum.Power; break;
			case "Beauty" : projectDef.songTypeOverride = InspirationTypeEnum.Beauty; break;
			case "Magic" : projectDef.songTypeOverride = InspirationTypeEnum.Magic; break;
			case "Fun" : projectDef.songTypeOverride = InspirationTypeEnum.Fun; break;
			case "unknown" :
			default : projectDef.songTypeOverride = InspirationTypeEnum.None; break;
		}

		switch (apProject.projectType)
		{
			case Project.Type.professional : projectDef.projectType = EProjectType.Professional; break;
			case Project.Type.songrecord : projectDef.projectType = EProjectType.SongRecord; break;
			case Project.Type.musicvideo : projectDef.projectType = EProjectType.MusicVideo; break;
			case Project.Type.concert : projectDef.projectType = EProjectType.Concert; break;
			default : projectDef.projectType = EProjectType.None; break;
		}

		projectDef.music = gtHelpers.Hash(apProject.music);

		// The def starts with an empty audition stage, which ParseAuditionScene replaces only when
		// the project has an audition scene.
		projectDef.auditionStage = new SProjectStage();

		if (apProject.auditionScene != null)
		{
			ParseAuditionScene (apProject.auditionScene, projectDef);
		}
		
		// These lists must exist before the loop below, because ParseWorkingScene appends to them
		// instead of creating them.
		projectDef.workingStage = new SProjectStage();
		projectDef.workingStage.numScenes = 0;
		projectDef.workingStage.scenes = new List<SProjectStageScene>();

		projectDef.numTaskGroups = 0;
		projectDef.pTaskGroups = new List<SProjectTaskGroup>();
		
		if (apProject.workingScenes != null)
		{
			for (int workingIndex = 0; workingIndex < apProject.workingScenes.Count; ++workingIndex)
			{
				ParseWorkingScene(apProject.workingScenes[workingIndex], projectDef);
			}
		}
		
		// The method reports success whenever it returns; problems found during parsing are only
		// logged.
		return BlErrorCode.kSuccess;
	}

	/// <summary>
	/// Builds the single-scene audition stage and the audition dialogue, then stores both on the
	/// def, overwriting the empty stage set by ParseProjectData. Without a chat, the dialogue keeps
	/// its default fields.
	/// </summary>
	private static void ParseAuditionScene(AuditionScene apAuditionScene, SProjectDef projectDef)
	{
		SProjectStage auditionStage = ParseAuditionStage(apAuditionScene, projectDef);
		AuditionDialogue projectAuditionChat = new AuditionDialogue();

		if (apAuditionScene.projectAuditionChat != null)
		{
			ProjectAuditionChat auditionChat = apAuditionScene.projectAuditionChat;
			if (auditionChat != null)
			{
				// Only an empty string is skipped here, so a null name is still copied over.
				if (auditionChat.projectNpcName != string.Empty)
				{
					projectAuditionChat.npcName = auditionChat.projectNpcName;
				}

				projectAuditionChat.body = Localization.Get(auditionChat.body);

				// An unchanged body means the localization lookup found no entry; the raw key is
				// kept as the body and a warning names the project and scene.
				if (projectAuditionChat.body.Equals(auditionChat.body))
				{
					gtLogger.LogWarning(string.Format("Project '{0}' :: Audition Scene '{1}' :: Audition Chat '{2}' :: localization key not found",
						projectDef.name, apAuditionScene.scene, auditionChat.body));
				}

				projectAuditionChat.command = auditionChat.command;
			}
		}

		projectDef.auditionStage = auditionStage;
		projectDef.auditionDialogue = projectAuditionChat;
	}
	
	/// <summary>
	/// Always produces exactly one scene, carrying the audition scene id, its scene name and the
	/// hash of that name.
	/// </summary>
	private static SProjectStage ParseAuditionStage(AuditionScene apAuditionScene, SProjectDef projectDef)
	{
		SProjectStage stage = new SProjectStage();

		stage.numScenes = 1;
		stage.scenes = new List<SProjectStageScene>(stage.numScenes);

		SProjectStageScene scene = new SProjectStageScene ();
		stage.scenes.Add (scene);

		scene.id = (int)apAuditionScene.auditionSceneId;
		scene.name = apAuditionScene.scene;
		scene.hashName = gtHelpers.Hash(scene.name);

		return stage;
	}

	/// <summary>
	/// Each working scene adds exactly one scene to the project's working stage. For example, three
	/// working scenes give numScenes 3 and three list entries. Its task groups are appended to the
	/// project-wide list in source order.
	/// </summary>
	private static void ParseWorkingScene(WorkingScene apWorkingScene, SProjectDef projectDef)
	{
		SProjectStage workingStage = ParseWorkingStage(apWorkingScene, projectDef);
		projectDef.workingStage.numScenes += workingStage.numScenes;
		projectDef.workingStage.scenes.AddRange(workingStage.scenes);
		
		if (apWorkingScene.taskGroups != null)
		{
			List<TaskGroup> workingTaskGroups = apWorkingScene.taskGroups;

			for (int taskIndex = 0; taskIndex < workingTaskGroups.Count; ++taskIndex)
			{
				TaskGroup workingTaskGroup = workingTaskGroups[taskIndex];

				SProjectTaskGroup projectTaskGroup = new SProjectTaskGroup();
				// Groups are identified by the hash of uniqueId, so the duplicate check below
				// compares hashes, not the original strings.
				projectTaskGroup.groupName = gtHelpers.Hash(workingTaskGroup.uniqueId);
				projectTaskGroup.displayAmt = workingTaskGroup.displayTotal;

				// A missing displayType and an unrecognised name both fall back to Random; only
				// the unrecognised name is logged as an error.
				if (workingTaskGroup.displayType != null)
				{
					switch(workingTaskGroup.displayType.displayTypeName)
					{
					    case "all"          :
						    projectTaskGroup.displayType = EProjectGroupDisplayType.All;
						    break;
					    case "random"       :
						    projectTaskGroup.displayType = EProjectGroupDisplayType.Random;
						    break;
					    case "sequential"   :
						    projectTaskGroup.displayType = EProjectGroupDisplayType.Sequential;
						    break;
					    default             :
						    gtLogger.LogError("game", "Unknown display_type: \"{0}\" needs to be either \"all\", \"random\", or \"sequential\"", workingTaskGroup.displayType.displayTypeName);
						    projectTaskGroup.displayType = EProjectGroupDisplayType.Random;
						    break;
					}
				}
				else
				{
					projectTaskGroup.displayType = EProjectGroupDisplayType.Random;
				}
				
				// The check runs against every task group already added for the whole project, so
				// two working scenes reusing a uniqueId are also reported.
				bool contains = projectDef.pTaskGroups.Contains(item => item.groupName == projectTaskGroup.groupName);

				CIEDebug.Assert(!contains, projectDef.name+" already containts a Project Task Group with the id: " + gtHelpers.UnHash(projectTaskGroup.groupName));

				// numTaskGroups is kept equal to pTaskGroups.Count by incrementing it alongside
				// each Add.
				projectDef.numTaskGroups++;
				projectDef.pTaskGroups.Add(projectTaskGroup);
			}
		}
	}
	
	private static SProjectStage ParseWorkingStage(WorkingScene apWorkingScene, SProjectDef projectDef)
	{
		SProjectStage stage = new SProjectStage();
		
		stage.numScenes = 1;
		stage.scenes = new List<SProjectStageScene>(stage.numScenes);
		
		SProjectStageScene scene = new SProjectStageScene ();
		stage.scenes.Add (scene);
		
		scene.id = (int)apWorkingScene.workingSceneId;
		scene.name = apWorkingScene.scene;
		scene.displayName = apWorkingScene.displayName;
		scene.hashName = gtHelpers.Hash(scene.name);
		
		return stage;
	}

	/// <summary>
	/// Builds one SProjectRole per entry in StaticDataManager's role table and hands each to
	/// projectManager.AddProjectRole. Nothing is registered when the table is null.
	/// </summary>
	public static void ParseProjectRoles(ProjectManager projectManager)
	{
        Dictionary<uint, ProjectRoles> apRoles = StaticDataManager.Instance.ProjectRoles;
		if (apRoles != null)
		{
            foreach (KeyValuePair<uint, ProjectRoles> roleKvp in apRoles)
			{
                ProjectRoles role = roleKvp.Value;
				SProjectRole projectRole = new SProjectRole();
				projectRole.name = role.name;
				// The role id is the hash of its name, which is what ParseProjectData stores in
				// SProjectDef.roleName.
				projectRole.id = gtHelpers.Hash (projectRole.name);
				
				projectRole.levelReq = (int)role.level;
				projectRole.fameMin = role.minFame;
				projectRole.fameMax = role.maxFame;
				projectRole.timeSeconds = (int)role.time;
				projectRole.targetPerformance = role.target;
				// Created before the outcome checks so the reward list is empty, not null, when
				// the role has no outcome or rewards.
				projectRole.projectRewards = new List<ItemAwarded>();
				
				projectRole.fameRewardMin = role.fameRewardMin;
				projectRole.fameRewardMax = role.fameRewardMax;
				
				if (role.outcome != null)
				{
					if (role.outcome.rewards != null)
					{
						List<Reward> rewards = role.outcome.rewards;

						for (int rewardIndex = 0; rewardIndex < rewards.Count; ++rewardIndex)
						{
							// Each outcome reward becomes one ItemAwarded with a fresh
							// ItemQuantity copying quantity, type and the reward id cast to int.
							ItemAwarded projectReward = new ItemAwarded();
							projectReward.item = new AppProtos.ItemQuantity();
							projectReward.item.quantity = rewards[rewardIndex].quantity;
							projectReward.item.type = rewards[rewardIndex].type;
							projectReward.item.refId = (int)rewards[rewardIndex].rewardId;
							projectRole.projectRewards.Add(projectReward);
						}
					}
				}
				
				projectManager.AddProjectRole(projectRole);
			}
		}
	}

}
