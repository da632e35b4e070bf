using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using AppProtos;
using GameServer;
using pellaNo.Manager;
using pellaNo.Objects;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's REST calls sent through NetworkRestCenter to the server stand-in, on the engine
/// stand-in. Each test starts the server on TestEngine.Host with static data that holds one quest and
/// one travel destination and one body item for sale, and a player already logged in.
/// </summary>
public class RestTests : IDisposable
{
	const string UserId = "rest-tests-user";
	const int QuestId = 7001;
	const int GoalId = 7002;
	const int DestinationId = 2;
	const int TravelCost = 40;
	const int QuestRewardCash = 75;
	const int BodyItemId = 7101;
	const int BodyCategoryId = 7102;
	const int BodyItemPrice = 120;

	readonly string root = Path.Combine(Path.GetTempPath(), "rest-tests-" + Guid.NewGuid().ToString("N"));
	readonly Server server;

	public RestTests()
	{
		TestEngine.Prepare();
		WriteStaticData();
		server = new Server(new ServerOptions
		{
			Port = int.Parse(TestEngine.Host.Split(':')[1]),
			SettingsFile = Path.Combine(Application.persistentDataPath, "system_settings.txt"),
			DataFolder = Path.Combine(root, "users"),
			Root = root,
			Log = null,
		});
		server.Start();
		// As StatePlugin does at boot: the REST root is the ServerURL setting.
		Network.WELBEREXNetworkManager.Instance.host = TestEngine.Host;

		// A player logged in on both sides: the server's session and the client's payload security.
		string sessionKey = Guid.NewGuid().ToString("N");
		server.Users.Change(users =>
		{
			User user = new User();
			user.id = UserId;
			user.username = "Tester";
			user.softCurrency = 500;
			user.hardCurrency = 10;
			user.locationId = 1;
			users.Add(new UserRecord { SessionKey = sessionKey, SyncSeq = 1, User = user });
			return users.Count;
		});
		PayloadSecurity security = new PayloadSecurity();
		security.userId = UserId;
		security.sessionKey = sessionKey;
		security.syncSeq = 1;
		NetworkRestCenter.Instance.UpdatePayloadSecurity(security);
		// Calls another test left behind (e.g. waiting on a connection alert) would hold the worker.
		NetworkRestCenter.Instance.RemoveAllRequests();
	}

	public void Dispose()
	{
		server.Stop();
	}

	/// <summary>
	/// The repository's static data with a quest whose goal and success both pay cash, a second
	/// location that costs soft currency to enter, and a purchasable body item.
	/// </summary>
	void WriteStaticData()
	{
		string source = new ServerOptions().RepositoryRoot;
		string data = Path.Combine(root, "003_pellaNo", "Data");
		string localization = Path.Combine(root, "003_pellaNo", "Resources", "Localization");
		Directory.CreateDirectory(data);
		Directory.CreateDirectory(localization);
		foreach (string file in Directory.GetFiles(Path.Combine(source, "003_pellaNo", "Resources", "Localization")))
			File.Copy(file, Path.Combine(localization, Path.GetFileName(file)));

		JObject staticData = JObject.Parse(File.ReadAllText(Path.Combine(source, "003_pellaNo", "Data", "StaticData.json")));
		((JArray)staticData["Costs"]).Add(JObject.FromObject(new { id = 9, type = "SoftCurrency", quantity = TravelCost }));
		((JArray)staticData["Locations"]).Add(JObject.FromObject(new { locationId = DestinationId, asset = "club", locationName = "LOC_LOCATION_CLUB", levelReq = 1, costId = 9 }));
		JObject reward = JObject.FromObject(new { rewardId = 1, type = "Cash", quantity = QuestRewardCash });
		JObject goal = JObject.FromObject(new { goalId = GoalId, name = "visit", type = "location", completionReq = 1, value1 = "club" });
		goal["outcome"] = new JObject { ["outcomeId"] = 1, ["rewards"] = new JArray(reward) };
		JObject quest = JObject.FromObject(new { id = QuestId, name = "rest_quest" });
		quest["goals"] = new JArray(goal);
		quest["success"] = new JObject { ["outcomeId"] = 2, ["rewards"] = new JArray(reward.DeepClone()) };
		((JArray)staticData["Quests"]).Add(quest);
		((JArray)staticData["BodyItems"]).Add(JObject.FromObject(new { id = BodyItemId, itemCategoryId = BodyCategoryId, softCurrencyValue = BodyItemPrice, isPurchasable = true }));
		File.WriteAllText(Path.Combine(data, "StaticData.json"), staticData.ToString());
	}

	User ServerUser()
	{
		return server.Users.Change(users => users.Find(u => u.User.id == UserId).User);
	}

	/// <summary>
	/// Frames are cheap, so the limit is generous: a cold process first compiles the serializer and
	/// the server its content.
	/// </summary>
	static void RunUntil(Func<bool> done)
	{
		Assert.True(EnginePlayer.RunUntil(done, 30000), "no reply from the server");
	}

	[Fact]
	public void TravelTellsTheServerTheNewLocationAndPaysItsCost()
	{
		VisitLocationResponse reply = null;
		RestTravelToLocation travel = new RestTravelToLocation(DestinationId, call => reply = call.GetReply(), error => Assert.Fail(error.message.ToString()));
		NetworkRestCenter.Instance.Execute(travel);
		RunUntil(() => reply != null);

		Assert.Equal(VisitLocationResponse.Status.Success, reply.status);
		Assert.Equal(DestinationId, travel.GetRequest().locationId);
		Assert.Equal(DestinationId, ServerUser().locationId);
		Assert.Equal(500 - TravelCost, reply.userBalances.Single(b => b.item.type == AwardableEnum.Cash).item.quantity);
	}

	/// <summary>
	/// A started quest whose one goal is reached: QuestDataManager claims the goal and finishes the
	/// quest through RestGoalClaim and RestFinishQuest; the server pays the goal's and the quest's
	/// rewards and records the quest, and both replies reach the client.
	/// </summary>
	[Fact]
	public void QuestGoalClaimAndFinishArePaidByTheServer()
	{
		// SendGoalClaim first flushes the task clicks, so the task manager must be registered.
		// Without loaded static data its Awake stops early and it cannot run its frames, so it is
		// put to sleep at once; the flush still works.
		GameObject taskManager = new GameObject("TaskManager");
		taskManager.AddComponent<gtTaskManager>();
		taskManager.SetActive(false);
		gtSingleton<QuestDataManager>.Create();

		QuestGoalData goal = new QuestGoalData();
		goal.goalId = GoalId;
		goal.goalTypeName = "location";
		goal.goalHashValue1 = "club";
		goal.goalCompletionOutcome = new QuestOutcome();
		goal.goalCompletionOutcome.outcomeRewards.Add(new QuestRewardData { rewardType = AwardableEnum.Cash, rewardAmount = QuestRewardCash });
		QuestData quest = new QuestData();
		quest.questId = QuestId;
		quest.questName = "rest_quest";
		quest.questGoals.Add(goal);
		quest.successOutcome = new QuestOutcome();
		quest.successOutcome.outcomeRewards.Add(new QuestRewardData { rewardType = AwardableEnum.Cash, rewardAmount = QuestRewardCash });
		quest.failOutcome = new QuestOutcome();
		ActiveQuest active = new ActiveQuest();
		active.linkedQuest = quest;
		active.idHash = quest.questName.Hash();
		ActiveGoal activeGoal = new ActiveGoal();
		activeGoal.linkedGoal = goal;
		active.activeGoals.Add(activeGoal);

		QuestDataManager.Instance.SendGoalClaim(active, activeGoal);
		quest.questSucceeded = true;
		QuestDataManager.Instance.SendFinishQuest(active);
		Type finishQuest = typeof(NetworkRestCall).Assembly.GetType("RestFinishQuest");
		RunUntil(() => NetworkRestCenter.Instance.FindActiveRequest(typeof(RestGoalClaim)) == null && NetworkRestCenter.Instance.FindActiveRequest(finishQuest) == null);

		User user = ServerUser();
		Assert.Contains(QuestId, user.completedQuests);
		Assert.Equal(500 + 2 * QuestRewardCash, user.softCurrency);
	}

	/// <summary>
	/// A customization purchase (RestPurchaseCustomization, as CustomizationCartController sends
	/// it): the server takes the item's price and adds it to the inventory, and the reply sets the
	/// client's balance, inventory and equipped items. The game manager, its player and the HUD's
	/// progress bar are put in place as the login and the scene would leave them.
	/// </summary>
	[Fact]
	public void CustomizationPurchaseTakesCurrencyAndAddsTheItem()
	{
		FieldInfo managerInstance = typeof(gtGameManager).GetField("managerInstance", BindingFlags.Static | BindingFlags.NonPublic);
		FieldInfo hudInstance = typeof(gtSingleton<HudManager>).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
		GameObject scene = new GameObject("Scene");
		scene.SetActive(false);
		try
		{
			WELBEREXGameManager manager = scene.AddComponent<WELBEREXGameManager>();
			managerInstance.SetValue(null, manager);
			HudManager hud = (HudManager)RuntimeHelpers.GetUninitializedObject(typeof(HudManager));
			typeof(HudManager).GetProperty("ProgressHud").SetValue(hud, scene.AddComponent<ProgressHud>());
			hudInstance.SetValue(null, hud);
			Player player = (Player)RuntimeHelpers.GetUninitializedObject(typeof(Player));
			manager.Player = player;
			player.Inventory = new Dictionary<int, List<int>>();
			player.EquippedBodyItems = new Dictionary<int, int>();
			player.SetSoftCurrency(500);
			player.SetHardCurrency(10);

			Type purchaseType = typeof(NetworkRestCall).Assembly.GetType("RestPurchaseCustomization");
			List<RefItem> items = new List<RefItem> { new RefItem { referenceId = BodyItemId, itemCategoryId = BodyCategoryId } };
			NetworkRestCall purchase = (NetworkRestCall)Activator.CreateInstance(purchaseType, items, 0, 0, 0, 0, 0, null, null);
			NetworkRestCenter.Instance.Execute(purchase);
			RunUntil(() => NetworkRestCenter.Instance.FindActiveRequest(purchaseType) == null);

			Assert.Equal(500 - BodyItemPrice, ServerUser().softCurrency);
			Assert.Equal(500 - BodyItemPrice, player.CurSoftCurrency);
			Assert.Equal(10, player.CurHardCurrency);
			Assert.Equal((long)BodyItemPrice, purchaseType.GetProperty("softCurrencySpent").GetValue(purchase));
			Assert.Contains(BodyItemId, player.Inventory[BodyCategoryId]);
			Assert.Equal(BodyItemId, player.EquippedBodyItems[BodyCategoryId]);
		}
		finally
		{
			managerInstance.SetValue(null, null);
			hudInstance.SetValue(null, null);
			UnityEngine.Object.DestroyImmediate(scene);
		}
	}
}
