using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AppProtos;
using GameServer;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as a returning player meets it: the server stand-in holds a finalized player at the
/// apartment, the Boot component logs in, and the main scene's game manager starts up and travels
/// to the last saved location. The engine's part is done here: the scenes' objects (the game
/// manager with its component prefabs; a location scene's level root, camera and Location) and
/// the prefabs the game loads (UI root, HUDs, loading screen, character, level-up box) are made
/// in code with every component field filled, as no scene or prefab files ship.
/// </summary>
public sealed class MainScene : IDisposable
{
	readonly string userFolder = Path.Combine(Path.GetTempPath(), "main-scene-" + Guid.NewGuid().ToString("N"));
	readonly List<string> prefabPaths = new List<string>();
	public readonly Server Server;

	public MainScene()
	{
		TestEngine.Prepare();
		Server = new Server(new ServerOptions
		{
			Port = int.Parse(TestEngine.Host.Split(':')[1]),
			SettingsFile = Path.Combine(Application.persistentDataPath, "system_settings.txt"),
			DataFolder = userFolder,
			Root = TestEngine.DataRoot,
			Log = null,
		});
		Server.Start();
		Server.Users.Change(users =>
		{
			User user = new User();
			user.id = "returning-player";
			user.username = "Returning";
			user.softCurrency = 500;
			user.hardCurrency = 10;
			user.energy = 10;
			user.energyCap = 10;
			user.gender = 1;
			user.finalized = true;
			user.locationId = 1;
			users.Add(new UserRecord { UnityId = SystemInfo.deviceUniqueIdentifier, User = user });
			return users.Count;
		});
		// Calls another test left behind (e.g. waiting on a connection alert) would hold the worker.
		NetworkRestCenter.Instance.RemoveAllRequests();

		MakePrefabs();
		EnginePlayer.LevelLoaded += MakeScene;
		new GameObject("Boot").AddComponent<Boot>();
		Assert.True(EnginePlayer.RunUntil(() => Application.loadedLevelName == TestEngine.ApartmentScene && FadeManager.Instance.isSceneTransition == false, 30000), "the game did not reach the saved location");
	}

	public void Dispose()
	{
		EnginePlayer.LevelLoaded -= MakeScene;
		// The game stops with its manager; the other tests make their own.
		UnityEngine.Object.DestroyImmediate(gtGameManager.instance.gameObject);
		foreach (string path in prefabPaths)
			EnginePlayer.Prefabs.Remove(path);
		NetworkRestCenter.Instance.RemoveAllRequests();
		Server.Stop();
	}

	public User ServerUser()
	{
		return Server.Users.Change(users => users.Single(u => u.User.id == "returning-player").User);
	}

	/// <summary>
	/// Starts a scene change as the travel menu does and runs frames until the fade is over in
	/// that scene (a change to the scene the player is in loads nothing).
	/// </summary>
	public void Travel(string scene)
	{
		gtGameManager.StartSceneTransition(scene);
		Assert.True(EnginePlayer.RunUntil(() => Application.loadedLevelName == scene && FadeManager.Instance.isSceneTransition == false, 30000), "no scene change to " + scene);
	}

	void MakePrefabs()
	{
		GameObject uiRoot = Inactive("UiRoot");
		uiRoot.AddComponent<UIRoot>();
		foreach (string name in new[] { "Hud", "Menus", "Windows" })
		{
			GameObject child = new GameObject(name);
			child.transform.parent = uiRoot.transform;
			child.AddComponent<UIPanel>();
		}
		Register("Prefabs/UI/UiRoot", uiRoot);
		foreach (Type hud in new[] { typeof(ProgressHud), typeof(PhoneHud), typeof(PrivomexVisionHud), typeof(TopChartsHud), typeof(ProjectHud), typeof(InspirationHud), typeof(QuestHud), typeof(NewsHud) })
		{
			Component prefab = Prefab(hud, "Prefabs/UI/Hud/" + hud.Name);
			prefab.gameObject.AddComponent<UIWidget>();
			Register("Prefabs/UI/Hud/Short/" + hud.Name + "Short", prefab);
		}
		Prefab(typeof(CharacterSkinApplier), "Prefabs/PC_Male_Mecanim");
		Prefab(typeof(CharacterSkinApplier), "Prefabs/PC_Female_Mecanim");
		Prefab(typeof(LoadingScreenMenu), "Prefabs/UI/LoadingScreenHD");
		Prefab(typeof(LoadingScreenMenu), "Prefabs/UI/LoadingScreenSD");
		Prefab(typeof(LevelUpBox), "Prefabs/UI/Windows/LevelUpBox").gameObject.AddComponent<AnimSequence>();
	}

	/// <summary>
	/// The objects of the level: "loadscene" holds the game manager (its component prefabs and
	/// fade set as in the scene) with the load scene script; a location scene holds its level
	/// root, camera and Location.
	/// </summary>
	void MakeScene(string level)
	{
		if (level != "loadscene")
		{
			GameObject levelRoot = new GameObject("Level");
			new GameObject("3 - Markers").transform.parent = levelRoot.transform;
			GameObject camera = new GameObject("SceneCamera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			camera.AddComponent<pellaNo.Objects.SceneCamera>();
			new GameObject("Location").AddComponent<pellaNo.GameSystems.Location>();
			return;
		}
		GameObject go = Inactive("GameManager");
		WELBEREXGameManager manager = go.AddComponent<WELBEREXGameManager>();
		manager.networkManager = (pellaNo.Web.gtNetworkManager)Prefab(typeof(pellaNo.Web.gtNetworkManager), "Scene/gtNetworkManager");
		manager.audioManager = (AudioManager)Prefab(typeof(AudioManager), "Scene/AudioManager");
		manager.questImporter = (QuestImporter)Prefab(typeof(QuestImporter), "Scene/QuestImporter");
		manager.taskManager = (gtTaskManager)Prefab(typeof(gtTaskManager), "Scene/gtTaskManager");
		manager.additionalComponents = new[] { typeof(WELBEREXRewardManager), typeof(gtCommandBufferManager), typeof(ProjectManager), typeof(PrefabContainer), typeof(WELBEREXDialogueManager), typeof(WELBEREXQuestUIPrefabHolder) }
			.Select(type => (gtComponent)Prefab(type, "Scene/" + type.Name)).ToArray();
		manager.transitionInfo = new gtGameManager.STransitionInfo();
		manager.transitionInfo.transitionObject = (pellaNo.UI.gtTransitionObject)Prefab(typeof(pellaNo.UI.gtTransitionObject), "Scene/gtTransitionObject");
		go.AddComponent<WELBEREXProjectLoadScene>();
		go.SetActive(true);
	}

	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>Registers the prefab and loads it once, which takes it out of the scene.</summary>
	void Register(string path, UnityEngine.Object prefab)
	{
		EnginePlayer.Prefabs[path] = prefab;
		prefabPaths.Add(path);
		Resources.Load(path);
	}

	/// <summary>A prefab asset of one game component whose component fields are filled.</summary>
	Component Prefab(Type type, string path)
	{
		Component prefab = Inactive(type.Name).AddComponent(type);
		Fill(prefab, 2);
		Register(path, prefab);
		return (Component)Resources.Load(path, type);
	}

	/// <summary>
	/// Gives every empty GameObject, Transform or component field of the game's own class a child
	/// holding one, as a prefab made in the editor would, and every empty list an empty one, as
	/// the engine loads them; text gets the built-in font.
	/// </summary>
	static void Fill(Component owner, int depth)
	{
		for (Type t = owner.GetType(); t != null && t.Assembly == typeof(Boot).Assembly; t = t.BaseType)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(owner) == null)
					f.SetValue(owner, Activator.CreateInstance(f.FieldType));
				UnityEngine.Object value = f.GetValue(owner) as UnityEngine.Object;
				bool isComponent = typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
				if (value != null || !(isComponent || f.FieldType == typeof(GameObject)) || depth == 0)
					continue;
				GameObject child = new GameObject(f.Name);
				child.transform.parent = owner.transform;
				if (f.FieldType == typeof(GameObject))
				{
					f.SetValue(owner, child);
					continue;
				}
				Component c = f.FieldType == typeof(Transform) ? child.transform : child.AddComponent(f.FieldType);
				if (c is UnityEngine.UI.Text text)
					text.font = (Font)Resources.GetBuiltinResource(typeof(Font), "Arial.ttf");
				f.SetValue(owner, c);
				Fill(c, depth - 1);
			}
		}
	}
}

/// <summary>
/// Jobs of the running game against the server stand-in: scene changes, quests and purchases.
/// </summary>
public class MainSceneTests : IClassFixture<MainScene>
{
	readonly MainScene game;

	public MainSceneTests(MainScene game)
	{
		this.game = game;
	}

	/// <summary>
	/// A scene change sends RestTravelToLocation: the server records the location and takes the
	/// travel cost, the client's balance follows the reply and the new scene loads.
	/// </summary>
	[Fact]
	public void SceneChangeTellsTheServerTheNewLocation()
	{
		long cash = game.ServerUser().softCurrency;
		game.Travel(TestEngine.ClubScene);

		Assert.Equal(TestEngine.ClubId, game.ServerUser().locationId);
		Assert.Equal(cash - TestEngine.TravelCost, game.ServerUser().softCurrency);
		Assert.Equal(cash - TestEngine.TravelCost, WELBEREXGameManager.Instance.Player.CurSoftCurrency);
		Assert.Equal(TestEngine.ClubScene, Application.loadedLevelName);
		Assert.Equal(TestEngine.ClubScene, gtGameManager.currentLocation.SceneName);
	}

	/// <summary>
	/// A quest started through QuestDataManager whose goal is reached by travelling to its
	/// location from another one: the goal completes, the claim and the finish are sent, the
	/// server pays both rewards and records the quest as done, and the level the quest's XP
	/// reaches comes back in the finish reply to the player.
	/// </summary>
	[Fact]
	public void QuestGoalReachedByTravelIsClaimedAndFinished()
	{
		QuestDataManager.Instance.StartQuest(TestEngine.QuestName.Hash());
		ActiveQuest quest = QuestDataManager.Instance.GetActiveQuests().Single(q => q.linkedQuest.questId == TestEngine.QuestId);
		Assert.Equal(GoalStatus.Incomplete, quest.activeGoals[0].currentStatus);
		game.Travel(TestEngine.ClubScene);
		Assert.Equal(GoalStatus.Incomplete, quest.activeGoals[0].currentStatus);
		long cash = game.ServerUser().softCurrency;

		game.Travel(TestEngine.ApartmentScene);
		Assert.Equal(GoalStatus.Complete, quest.activeGoals[0].currentStatus);
		Assert.True(quest.linkedQuest.questSucceeded);
		Type finishQuest = typeof(NetworkRestCall).Assembly.GetType("RestFinishQuest");
		Assert.True(EnginePlayer.RunUntil(() => NetworkRestCenter.Instance.FindActiveRequest(typeof(RestGoalClaim)) == null && NetworkRestCenter.Instance.FindActiveRequest(finishQuest) == null, 30000));

		User user = game.ServerUser();
		Assert.Contains(TestEngine.QuestId, user.completedQuests);
		Assert.Equal(cash + 2 * TestEngine.QuestRewardCash, user.softCurrency);
		// The finish reply's level award reaches the player through the level-up box.
		Assert.True(EnginePlayer.RunUntil(() => pellaNo.gtVariableTable.GetValue("player_level") == 2, 3000), "no level-up from the finish reply");
	}

	/// <summary>
	/// A customization purchase (RestPurchaseCustomization, as CustomizationCartController sends
	/// it): the server takes the item's price and adds it to the inventory, and the reply sets the
	/// player's balance, inventory and equipped items.
	/// </summary>
	[Fact]
	public void CustomizationPurchaseTakesCurrencyAndAddsTheItem()
	{
		Player player = WELBEREXGameManager.Instance.Player;
		long cash = game.ServerUser().softCurrency;

		Type purchaseType = typeof(NetworkRestCall).Assembly.GetType("RestPurchaseCustomization");
		List<RefItem> items = new List<RefItem> { new RefItem { referenceId = TestEngine.BodyItemId, itemCategoryId = TestEngine.BodyCategoryId } };
		NetworkRestCall purchase = (NetworkRestCall)Activator.CreateInstance(purchaseType, items, 0, 0, 0, 0, 0, null, null);
		NetworkRestCenter.Instance.Execute(purchase);
		Assert.True(EnginePlayer.RunUntil(() => NetworkRestCenter.Instance.FindActiveRequest(purchaseType) == null, 30000));

		Assert.Equal(cash - TestEngine.BodyItemPrice, game.ServerUser().softCurrency);
		Assert.Equal(cash - TestEngine.BodyItemPrice, player.CurSoftCurrency);
		Assert.Contains(TestEngine.BodyItemId, player.Inventory[TestEngine.BodyCategoryId]);
		Assert.Equal(TestEngine.BodyItemId, player.EquippedBodyItems[TestEngine.BodyCategoryId]);
	}
}
