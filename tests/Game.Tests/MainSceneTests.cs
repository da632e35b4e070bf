using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppProtos;
using GameServer;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as a returning player meets it: the server stand-in holds a finalized player at the
/// apartment, the Boot component logs in, and the main scene's game manager starts up and travels
/// to the last saved location. The levels' objects come from the example (Example.Levels) and
/// the prefabs from the shipped placeholder files, as in the program.
/// </summary>
public sealed class MainScene : IDisposable
{
	public readonly Server Server;

	public MainScene()
	{
		Server = TestEngine.StartServer("main-scene-");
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
		// Calls another test left behind (e.g. waiting on a connection alert) would hold the worker,
		// and the UI singletons it left (their root destroyed) would keep this boot from making its own;
		// its boot UI (e.g. with an error box) would stand over this one.
		NetworkRestCenter.Instance.RemoveAllRequests();
		UnityEngine.Object.DestroyImmediate(GameObject.Find("UiBootHD(Clone)"));
		foreach (Type ui in new[] { typeof(pellaNo.Objects.gtSingleton<UiManager>), typeof(pellaNo.Objects.gtSingleton<MenuManager>), typeof(pellaNo.Objects.gtSingleton<NotificationManager>) })
			ui.GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);

		EnginePlayer.LevelLoaded += Example.Levels.Make;
		new GameObject("Boot").AddComponent<Boot>();
		Assert.True(EnginePlayer.RunUntil(() => gtGameManager.instance != null && Application.loadedLevelName == TestEngine.ApartmentScene && FadeManager.Instance.isSceneTransition == false, 30000), "the game did not reach the saved location");
	}

	public void Dispose()
	{
		StopGame();
		Server.Stop();
	}

	/// <summary>
	/// Stops the game: its restart takes down the UI, the menus and the manager's components, the
	/// boot scene it asks for loads empty, and the manager goes; the next test boots a new game.
	/// </summary>
	public static void StopGame()
	{
		EnginePlayer.LevelLoaded -= Example.Levels.Make;
		WELBEREXGameManager.Instance.Restart();
		EnginePlayer.RunFrame();
		UnityEngine.Object.DestroyImmediate(gtGameManager.instance.gameObject);
		NetworkRestCenter.Instance.RemoveAllRequests();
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
}

/// <summary>
/// The test classes that play the one running game (a second boot in the process finds the
/// game's static state of the first).
/// </summary>
[CollectionDefinition("MainScene")]
public class MainSceneCollection : ICollectionFixture<MainScene>
{
}

/// <summary>
/// Jobs of the running game against the server stand-in: a quest reached by travel.
/// </summary>
[Collection("MainScene")]
public class MainSceneTests
{
	readonly MainScene game;

	public MainSceneTests(MainScene game)
	{
		this.game = game;
	}

	/// <summary>
	/// A quest started through QuestDataManager (as the manager's call starts it) whose first goal
	/// is reached by travelling to its location from another place, which pays the location's cost:
	/// the goal completes and is claimed; once the office's task is done too, the finish is sent,
	/// the server pays the rewards and records the quest as done, and the level the quest's XP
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
		game.Server.Users.Change(users => users.Single(u => u.User.id == "returning-player").User.xp = TestEngine.LevelTwoXp - TestEngine.QuestRewardXp);

		game.Travel(TestEngine.OfficeScene);
		Assert.Equal(GoalStatus.Complete, quest.activeGoals[0].currentStatus);
		for (int tap = 0; tap < 3 && Example.Phone.Tap("Level/" + TestEngine.OfficeTask + "/TaskBubble(Clone)/button"); tap++)
			Example.Phone.RunUntilIdle();
		Assert.True(quest.linkedQuest.questSucceeded);
		Type finishQuest = typeof(NetworkRestCall).Assembly.GetType("RestFinishQuest");
		Assert.True(EnginePlayer.RunUntil(() => NetworkRestCenter.Instance.FindActiveRequest(typeof(RestGoalClaim)) == null && NetworkRestCenter.Instance.FindActiveRequest(finishQuest) == null, 30000));

		User user = game.ServerUser();
		Assert.Contains(TestEngine.QuestId, user.completedQuests);
		Assert.Equal(cash - TestEngine.OfficeCost + TestEngine.QuestRewardCash, user.softCurrency);
		// The finish reply's level award reaches the player through the level-up box.
		Assert.True(EnginePlayer.RunUntil(() => pellaNo.gtVariableTable.GetValue("player_level") == 2, 3000), "no level-up from the finish reply");
	}

	/// <summary>
	/// A framework request (as the update check makes it) to a server that does not answer in time
	/// ends with the timeout's status line, which comes under "STATUS" as on platforms other than Android.
	/// </summary>
	[Fact]
	public void RequestUnansweredInTimeReportsTheTimeoutStatus()
	{
		System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		silent.Start();
		pellaNo.Web.gtRequest request = pellaNo.Web.gtRequest.GetRequestGameObject("silent_request");
		request.Init(timeOut: 1f, useDefaultUrl: false);
		request.SetUrl("http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/update");
		pellaNo.Web.gtResponse response = null;
		request.CallOnComplete = r => response = r;
		request.Send();

		Assert.True(EnginePlayer.RunUntil(() => response != null, 3000));
		silent.Stop();
		Assert.Equal(408, response.StatusCode);
	}
}
