// The levels' scene objects: no scene files exist, so when the game loads a level the host makes the
// objects of that level's scene whose scripts the code runs or looks up, as the engine would from the
// scene, with just the fields the code reads set. The UI prefabs the game loads by Resources path ship
// as placeholder files under Game/Resources and are not made here.
using System;
using System.Collections.Generic;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Makes a level's objects when the game loads it (subscribe Make to EnginePlayer.LevelLoaded):
	/// "BootScene" (which a restart loads) holds Boot, "loadscene" the game manager and the load scene script; every other level holds its level
	/// root with the markers, the scene camera and its Location, one Task a static-data task of the
	/// scene and the characters its dialogues and auditions name, and "OpeningScene", "start_screen"
	/// and "DressingRoom" their entry scripts, the Santa Barbara exterior its hunt &amp; peck.
	/// </summary>
	public static class Levels
	{
		/// <summary>Path under which the game manager's component prefabs are registered.</summary>
		const string ScenePrefabs = "Scene/";

		/// <summary>Makes the objects of the level that was just loaded.</summary>
		public static void Make(string level)
		{
			if (level == "loadscene")
			{
				MakeLoadScene();
				return;
			}
			if (level == "BootScene")
			{
				// The game's restart loads the boot scene: its one object, Boot, starts the boot again.
				new GameObject("Boot").AddComponent<Boot>();
				return;
			}
			Transform markers = MakeLocation(level);
			switch (level)
			{
				case "OpeningScene":
					WELBEREXOpeningCutScene cutScene = new GameObject("OpeningCutScene").AddComponent<WELBEREXOpeningCutScene>();
					cutScene.m_Npc = Npc("Npc", "Npc", "Npc", markers);
					cutScene.m_Privomex = Npc("Privomex", "Privomex", "Privomex", markers);
					break;
				case "start_screen":
					GameObject avatarMarker = new GameObject("AvatarMarker");
					avatarMarker.transform.parent = markers;
					new GameObject("StartScreen").AddComponent<WELBEREXStartScreen>().avatarMarker = avatarMarker.transform;
					break;
				case "DressingRoom":
					MakeDressingRoom();
					break;
				case "SantaBarbara_Exterior_normal":
					// A hunt & peck the scene places (its inspector values): a tap pays a floating reward, then
					// waits the cooldown.
					GameObject hunt = Child("hunt_seagull", markers);
					hunt.AddComponent<Marker>().markerName = "hunt_seagull";
					HuntPeckSpine peck = hunt.AddComponent<HuntPeckSpine>();
					peck.HuntPrefab = Resources.Load<pellaNo.Rendering.SpineScene>("Prefabs/Hunts/Seagull");
					peck.Clickable = true;
					peck.CooldownInSeconds = 600;
					peck.Rewards = new[] { new HuntRewardValues { Type = AppProtos.AwardableEnum.Cash, Min = 5, Max = 5, Chance = 100 } };
					// The street, where a new player starts: its bounds, wider than the view, so a drag moves the camera; the
					// markers of the tutorial's first prompts and arrows and its way to the coffee shop, and the coffee shop's
					// entrance (found by name).
					BoxCollider2D bounds = Child("bounds", markers.parent).AddComponent<BoxCollider2D>();
					bounds.size = new Vector2(2048f, 768f);
					WELBEREXGameManager.Instance.SceneCamera.sceneBounds = bounds;
					foreach (string marker in new[] { "santaBarbaraPlayerMarker", "santaBarbaraBubblePromptMarker", "santaBarbaraBubbleArrowMarker", "santaBarbaraCoffeeSwipeMarker", "santaBarbaraCoffeeShopMarker", "santaBarbaraCoffeeShopArrowMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					Child("riseAndGrindEntrance", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "SantaBarbara_RiseAndGrind_normal" };
					// Mom's garage: its entrance and the markers of the tutorial's prompt and arrow at it (found by name).
					foreach (string marker in new[] { "santaBarbaraMomsGarageMarker", "santaBarabaMomsGarageArrowMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					Child("momsGarageEntrance", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "SantaBarbara_MomsGarage_normal" };
					break;
				case "SantaBarbara_RiseAndGrind_normal":
					// The coffee shop: its bounds, wider than the view, so a drag moves the camera toward Ruby; the markers
					// of the tutorial's swipe to Ruby and of her arrow (found by name).
					BoxCollider2D shop = Child("bounds", markers.parent).AddComponent<BoxCollider2D>();
					shop.size = new Vector2(2048f, 768f);
					WELBEREXGameManager.Instance.SceneCamera.sceneBounds = shop;
					foreach (string marker in new[] { "riseAndGrindPlayerMarker", "riseAndGrindRubyMarker", "riseAndGrindRubyArrowMarker", "riseAndGrindProjectMarker", "riseAndGrindExitMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					// Its exit to the street, which the tutorial shows once the star has been sung for.
					Child("riseAndGrindExit", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "SantaBarbara_Exterior_normal" };
					break;
				case "SantaBarbara_RiseAndGrind_project":
				case "WestHollywood_Club_project":
					// The concert's venues: the markers of the tutorial's prop and venue manager prompts and arrows (found by name).
					foreach (string marker in new[] { "birdBeachDolphinMarker", "birdBeachDolphinArrowMarker", "birdBeachVenueManagerMarker", "birdBeachVenueManagerArrowMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					break;
				case "WestHollywood_Exterior_normal":
					// The markers of the tutorial's arrival prompt and arrow, and the management office's entrance.
					foreach (string marker in new[] { "westHollywoodMarker", "westHollywoodArrowMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					Child("clearMusicManagementEntrance", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "WestHollywood_ManagerOffice_normal" };
					break;
				case "WestHollywood_ManagerOffice_normal":
					// The office's exit (found by name; the tutorial hides it until Simone is done talking).
					Child("clearMusicManagementExit", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "WestHollywood_Exterior_normal" };
					break;
				case "WestHollywood_Exterior_katyvision":
					// The vision variant: the marker of the tutorial's arrow at Privomex.
					Child("westHollywoodPrivomexMarker", markers).AddComponent<TutorialMarker>();
					break;
				case "SantaBarbara_MomsGarage_normal":
				case "SantaBarbara_MomsGarage_project":
					// Mom's garage, before and while recording: the markers of the tutorial's prompts and arrows (found by
					// name) and the exit to the street.
					foreach (string marker in new[] { "momsGarageMarker", "momsGarageFriendMarker", "momsGarageFriendBubbleMarker", "momsGarageExitMarker" })
						Child(marker, markers).AddComponent<TutorialMarker>();
					Child("momsGarageExit", markers).AddComponent<NavigationButton>().targetLocationNames = new[] { "SantaBarbara_Exterior_normal" };
					break;
			}
		}

		/// <summary>
		/// The game manager (its component prefabs and fade object set as in the scene's inspector)
		/// and the load scene script that moves on once the manager has loaded.
		/// </summary>
		static void MakeLoadScene()
		{
			GameObject go = Inactive("GameManager");
			WELBEREXGameManager manager = go.AddComponent<WELBEREXGameManager>();
			manager.networkManager = Prefab<pellaNo.Web.gtNetworkManager>();
			// The update check goes to the game's server, which the settings name.
			manager.networkManager.debugServer.hostServer = WELBEREXSystemSettings.Instance.ServerURL;
			manager.networkManager.liveServer.hostServer = WELBEREXSystemSettings.Instance.ServerURL;
			manager.audioManager = Prefab<AudioManager>();
			manager.questImporter = Prefab<QuestImporter>();
			manager.taskManager = Prefab<gtTaskManager>();

			WELBEREXRewardManager rewards = Prefab<WELBEREXRewardManager>();
			// One floating reward (a blank placeholder with a blank sound) for each type the manager spawns rather than pays at once.
			WELBEREXRewardObject floating = Resources.Load<WELBEREXRewardObject>("Prefabs/Rewards/RewardObject");
			floating.triggerSound = new AudioClip { name = "Blank" };
			AppProtos.AwardableEnum[] spawned = { AppProtos.AwardableEnum.Cash, AppProtos.AwardableEnum.Gems, AppProtos.AwardableEnum.XP, AppProtos.AwardableEnum.Energy, AppProtos.AwardableEnum.ProjectPoints, AppProtos.AwardableEnum.InspirationLove, AppProtos.AwardableEnum.InspirationAdventure, AppProtos.AwardableEnum.InspirationRage, AppProtos.AwardableEnum.InspirationPower, AppProtos.AwardableEnum.InspirationBeauty, AppProtos.AwardableEnum.InspirationMagic, AppProtos.AwardableEnum.InspirationFun };
			rewards.rewardObjectPrefabs = Array.ConvertAll(spawned, type => new gtRewardManager.RewardPrefabInfo { rewardType = type, rewardPrefab = floating, minCount = 1 });
			ProjectManager projects = Prefab<ProjectManager>();
			projects.projectImporter = new SProjectImporter();
			PrefabContainer container = Prefab<PrefabContainer>();
			container.notificationIcon = Inactive("NotificationIcon");
			// The entrances' button (a blank UIButton; the locked one stays unset, so a locked entrance shows it too).
			container.normalButton = Prefab<pellaNo.UI.kpButton>("EntranceButton");
			container.normalButton.gameObject.AddComponent<UIButton>();
			container.normalButton.buttonSound = new AudioClip { name = "Blank" };
			EnginePlayer.Prefabs[ScenePrefabs + "NotificationIcon"] = container.notificationIcon;
			Resources.Load(ScenePrefabs + "NotificationIcon");
			manager.additionalComponents = new gtComponent[] { rewards, Prefab<gtCommandBufferManager>(), projects, container, Prefab<WELBEREXQuestUIPrefabHolder>() };

			manager.transitionInfo = new gtGameManager.STransitionInfo();
			pellaNo.UI.gtTransitionObject fade = Prefab<pellaNo.UI.gtTransitionObject>();
			fade.image = Child("image", fade.transform).AddComponent<pellaNo.UI.gtImage>();
			manager.transitionInfo.transitionObject = fade;

			// On its own object: at a restart the game destroys this scene's (duplicate) manager with its object.
			new GameObject("LoadScene").AddComponent<WELBEREXProjectLoadScene>();
			go.SetActive(true);
		}

		/// <summary>
		/// The objects every game level has: the level root with its markers (one a marker that a
		/// task of the scene names), the scene camera and the Location, one Task a static-data task
		/// of the scene, and its characters. Returns the markers' parent.
		/// </summary>
		static Transform MakeLocation(string level)
		{
			GameObject root = new GameObject("Level");
			Transform markers = Child("3 - Markers", root.transform).transform;
			List<AppProtos.Task> tasks;
			if (!StaticDataManager.Instance.TasksFromSceneName.TryGetValue(level, out tasks))
				tasks = new List<AppProtos.Task>();
			foreach (AppProtos.Task task in tasks)
			{
				if (!string.IsNullOrEmpty(task.addType) && !string.IsNullOrEmpty(task.addParam) && Array.IndexOf(new[] { "friend", "date", "furniture", "prop", "instrument" }, task.addType) >= 0)
					Child(task.addParam, markers).AddComponent<Marker>().markerName = task.addParam;
			}
			// The marker a random NPC the server sends for the scene stands at (gtGameManager finds it by name).
			Child("random_npc_marker", markers).AddComponent<Marker>().markerName = "random_npc_marker";

			GameObject camera = new GameObject("SceneCamera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<SceneCamera>();
			new GameObject("Location").AddComponent<Location>();

			foreach (AppProtos.Task task in tasks)
				Child(task.uniqueId, root.transform).AddComponent<pellaNo.GameSystems.Task>().TaskDefinitionId = task.uniqueId;

			// The characters: one with a dialogue window at each anchor a dialogue of the scene
			// names, and the one an audition of the scene (or of the project's working scene) talks through.
			foreach (AppProtos.Dialogue dialogue in StaticDataManager.Instance.Dialogues ?? new List<AppProtos.Dialogue>())
			{
				if (dialogue.location != level || dialogue.call || dialogue.feed || string.IsNullOrEmpty(dialogue.anchor) || root.transform.FindChild(dialogue.anchor) != null)
					continue;
				AppProtos.Npc data;
				StaticDataManager.Instance.NpcById.TryGetValue((int)dialogue.npcId, out data);
				string uniqueId = string.IsNullOrEmpty(dialogue.entity) ? dialogue.anchor : dialogue.entity;
				Npc(dialogue.anchor, uniqueId, data != null ? data.displayName : uniqueId, root.transform).AddComponent<WELBEREXDialogueWindow>();
			}
			foreach (AppProtos.Project project in StaticDataManager.Instance.Project ?? new List<AppProtos.Project>())
			{
				AppProtos.AuditionScene audition = project.auditionScene;
				if (audition != null && (audition.scene == level || project.workingScenes.Exists(w => w.scene == level)) && audition.projectAuditionChat != null && !string.IsNullOrEmpty(audition.projectAuditionChat.projectNpcName)
					&& root.transform.FindChild(audition.projectAuditionChat.projectNpcName) == null)
				{
					// Named as the character a dialogue with that anchor names.
					string name = audition.projectAuditionChat.projectNpcName;
					AppProtos.Dialogue talk = (StaticDataManager.Instance.Dialogues ?? new List<AppProtos.Dialogue>()).Find(d => d.anchor == name);
					AppProtos.Npc data = null;
					if (talk != null)
						StaticDataManager.Instance.NpcById.TryGetValue((int)talk.npcId, out data);
					Npc(name, name, data != null ? data.displayName : name, root.transform);
				}
			}
			return markers;
		}

		/// <summary>
		/// A character: the NPC component that the dialogue boxes read the name and offset from and
		/// the project controllers find it by (NPCUniqueId), with its same-named graphics child.
		/// </summary>
		static GameObject Npc(string name, string uniqueId, string displayName, Transform parent)
		{
			GameObject npc = Inactive(name);
			npc.transform.parent = parent;
			KPPNPCComponent component = npc.AddComponent<KPPNPCComponent>();
			component.NPCUniqueId = uniqueId;
			component.NPC_Name = displayName;
			Child(name, npc.transform);
			npc.SetActive(true);
			return npc;
		}

		/// <summary>
		/// The closet: the customize screen manager with its tab controller (aimed at the player's
		/// character) and the three tab parents it hides.
		/// </summary>
		static void MakeDressingRoom()
		{
			GameObject go = Inactive("CustomizeScreen");
			WELBEREXCustomizeScreenManager screen = go.AddComponent<WELBEREXCustomizeScreenManager>();
			screen.TabControl = Child("TabControl", go.transform);
			screen.TabControl.AddComponent<WELBEREXTabController>().targetPlayer = screen.TabControl.AddComponent<WELBEREXPlayerCharacterComponent>();
			screen.HairTabParent = Child("HairTab", go.transform);
			screen.PantsTabParent = Child("PantsTab", go.transform);
			screen.TopsTabParent = Child("TopsTab", go.transform);
			go.SetActive(true);
		}

		/// <summary>
		/// A component prefab of the game manager's inspector: made inactive, registered and loaded
		/// once, which makes it an asset outside the scene for the manager to instantiate.
		/// </summary>
		static T Prefab<T>(string name = null) where T : Component
		{
			name = name ?? typeof(T).Name;
			T prefab = Inactive(name).AddComponent<T>();
			EnginePlayer.Prefabs[ScenePrefabs + name] = prefab;
			return Resources.Load<T>(ScenePrefabs + name);
		}

		static GameObject Inactive(string name)
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			return go;
		}

		static GameObject Child(string name, Transform parent)
		{
			GameObject go = new GameObject(name);
			go.transform.parent = parent;
			return go;
		}
	}
}
