using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using AppProtos;
using UnityEngine;
using Xunit;
using zenmetor.Telbeto;
using Zenmetor.ZenmetorAnalytic;

/// <summary>
/// The chat client (zenmetor.Telbeto) against the chat stand-in, and the analytics path.
/// </summary>
public class ZenmetorTests
{
	/// <summary>
	/// J19: two players' ChatManagers log in and join the global room through the chat stand-in;
	/// one's text, censored by the profanity filter, reaches the other's ChatRoom.
	/// </summary>
	[Fact]
	public void GlobalChatTextReachesTheOtherPlayersRoomCensored()
	{
		TestEngine.Prepare();
		GameServer.ChatRelay relay = new GameServer.ChatRelay();
		GameConstants constants = new GameConstants();
		constants.telbeToChatServerUrl = "http://127.0.0.1:" + relay.Start(IPAddress.Loopback, 0) + "/edgeServer";
		FilteredWord darn = new FilteredWord();
		darn.regexWord = "darn";
		darn.wholeWord = true;
		darn.type = FilteredWord.Type.BadWord;
		// The game's own constants and words go back at the end: a game booted later in this process keeps them.
		GameConstants gameConstants = StaticDataManager.Instance.GameConstants;
		List<FilteredWord> gameWords = StaticDataManager.Instance.FilteredWords;
		SetMember(StaticDataManager.Instance, "_gameConstants", constants);
		SetMember(StaticDataManager.Instance, "_filteredWords", new List<FilteredWord> { darn });
		SetMember(PlayerLoginValues.Instance, "User", new User());
		GameObject go = new GameObject("GameManager");
		go.SetActive(false);
		WELBEREXGameManager manager = go.AddComponent<WELBEREXGameManager>();
		SetMember(null, "managerInstance", manager);
		manager.Player = (Player)RuntimeHelpers.GetUninitializedObject(typeof(Player));
		manager.Player.UpdateSocialFriendsList(new List<UserPublicData>());
		manager.Player.UpdateNpcFriendsList(new List<UserPublicData>());
		try
		{
			ChatManager alice = new ChatManager();
			ChatManager bob = new ChatManager();
			Telbeto aliceClient = new Telbeto();
			Telbeto bobClient = new Telbeto();
			Start(alice, aliceClient, "p1", "Alice");
			Start(bob, bobClient, "p2", "Bob");
			Assert.True(Run(delegate { return alice.IsGlobalChatAvailiable() && bob.IsGlobalChatAvailiable(); }, alice, aliceClient, bob, bobClient));

			SetMember(null, "_instance", aliceClient);
			alice.SendGlobalMessage("darn it, darning socks");
			Assert.True(Run(delegate { return bob.GetGlobalChat().GetMessages().Count == 1; }, alice, aliceClient, bob, bobClient));

			ChatMessage line = bob.GetGlobalChat().GetMessages()[0];
			Assert.Equal("**** it, darning socks", line.message);
			Assert.Equal("Alice", line.nickname);
			Assert.Equal(EChatUserType.Stranger, line.userType);
		}
		finally
		{
			relay.Stop();
			SetMember(StaticDataManager.Instance, "_gameConstants", gameConstants);
			SetMember(StaticDataManager.Instance, "_filteredWords", gameWords);
			SetMember(null, "managerInstance", null);
			UnityEngine.Object.DestroyImmediate(go);
		}
	}

	/// <summary>
	/// One player's chat: its ChatManager starts on its own chat client, as the game would.
	/// </summary>
	private static void Start(ChatManager chat, Telbeto client, string playerId, string name)
	{
		SetMember(null, "_instance", client);
		SetMember(PlayerLoginValues.Instance, "UserId", playerId);
		SetMember(WELBEREXGameManager.Instance.Player, "Username", name);
		chat.OneTimeInit();
		chat.StartGlobalChat();
	}

	/// <summary>
	/// Ticks each ChatManager with its own client as Telbeto.Instance, as two devices would.
	/// </summary>
	private static bool Run(Func<bool> done, ChatManager first, Telbeto firstClient, ChatManager second, Telbeto secondClient)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			SetMember(null, "_instance", firstClient);
			first.Update();
			SetMember(null, "_instance", secondClient);
			second.Update();
			Thread.Sleep(10);
		}
		return done();
	}

	/// <summary>
	/// Sets a private field or property; with no target, Telbeto's or gtGameManager's singleton.
	/// </summary>
	private static void SetMember(object target, string name, object value)
	{
		Type type = target != null ? target.GetType() : (name == "_instance" ? typeof(Telbeto) : typeof(pellaNo.Manager.gtGameManager));
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		FieldInfo field = type.GetField(name, flags);
		if (field != null)
		{
			field.SetValue(target, value);
		}
		else
		{
			type.GetProperty(name, flags).SetValue(target, value);
		}
	}

	/// <summary>
	/// The answers ChatManager's branches rest on: a text to a room not joined, one that fails
	/// validation (not sent), and a login when the server can't be reached.
	/// </summary>
	[Fact]
	public void ChatRequestsThatCantSucceedFailWithTheirReason()
	{
		GameServer.ChatRelay relay = new GameServer.ChatRelay();
		string url = "http://127.0.0.1:" + relay.Start(IPAddress.Loopback, 0) + "/edgeServer";
		Telbeto alice = new Telbeto();
		Join(alice, url, "p1");
		SendRoomMessageMessage notJoined = null;
		SendRoomMessageMessage invalid = null;
		alice.SendRoomMessage("other_room", "hi", delegate(SendRoomMessageMessage m) { notJoined = m; }, 5f);
		alice.SendRoomMessage(string.Empty, "hi", delegate(SendRoomMessageMessage m) { invalid = m; }, 5f);
		Assert.True(Run(delegate { return notJoined != null && invalid != null; }, alice));
		Assert.Equal(ErrorType.PLAYER_NOT_JOINED_ROOM, notJoined.response.errorType);
		Assert.Equal(ErrorType.INVALID_PARAMETERS, invalid.response.errorType);
		relay.Stop();

		Telbeto bob = new Telbeto();
		bool? loggedIn = null;
		DisconnectReason? reason = null;
		bob.InitTelbeto("game", null, null, delegate(DisconnectReason r, string description) { reason = r; }, null, url, "APP_STORE", false, false);
		bob.Login("p2", delegate(bool success) { loggedIn = success; });
		Assert.True(Run(delegate { return reason != null; }, bob));
		Assert.False(loggedIn.Value);
		Assert.Equal(DisconnectReason.CONNECTION_FAILED, reason.Value);
	}

	/// <summary>
	/// J27: a static-data analytics row that WELBEREXAnalyticsManager matches reaches the analytics
	/// client once: a repeatable step once per event even after the static data was loaded again
	/// (as on a restart), a one-time step once per device.
	/// </summary>
	[Fact]
	public void MatchedAnalyticsStepReachesTheClientOnce()
	{
		TestEngine.Prepare();
		PlayerPrefs.DeleteKey("007_QuestDone");
		PlayerPrefs.DeleteKey("008_FirstTravel");
		List<Analytics> rows = new List<Analytics> { Row(7, "QuestDone", Analytics.Type.QuestComplete, 12, true), Row(8, "FirstTravel", Analytics.Type.TravelToLocation, 0, false) };
		SetMember(StaticDataManager.Instance, "_analytics", rows);
		WELBEREXGameManager.InitAnalytics();
		StepClient client = new StepClient();
		ZenmetorAnalyticsManager.Instance.Init(new ZenmetorAnalyticsConfig(), client);

		WELBEREXAnalyticsManager.Instance.init();
		WELBEREXAnalyticsManager.Instance.init();
		WELBEREXAnalyticsManager.Instance.QuestComplete(12);
		WELBEREXAnalyticsManager.Instance.QuestComplete(13);
		WELBEREXAnalyticsManager.Instance.TravelToLocation(3);
		WELBEREXAnalyticsManager.Instance.TravelToLocation(4);

		Assert.Equal(new[] { "007_QuestDone", "008_FirstTravel" }, client.steps);
	}

	private static Analytics Row(int id, string stepName, Analytics.Type type, int intVal1, bool repeatable)
	{
		Analytics row = new Analytics();
		row.analyticsId = id;
		row.stepName = stepName;
		row.name = type;
		row.intVal1 = intVal1;
		row.repeatable = repeatable;
		return row;
	}

	/// <summary>
	/// An analytics client that keeps the names of the step events it gets.
	/// </summary>
	private class StepClient : AnalyticsClientBase
	{
		public readonly List<string> steps = new List<string>();

		public override void LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data)
		{
			if (st2 == "STEP_COMPLETED")
			{
				steps.Add(name);
			}
		}
	}

	private static string Join(Telbeto client, string url, string playerId)
	{
		client.InitTelbeto("game", null, null, null, null, url, "APP_STORE", false, false);
		string room = null;
		client.Login(playerId, delegate(bool success)
		{
			Assert.True(success);
			client.JoinManagedRoom(playerId, "welberex_global", delegate(JoinManagedRoomMessage m) { room = m.response.roomName; });
		});
		Assert.True(Run(delegate { return room != null; }, client));
		return room;
	}

	private static bool Run(Func<bool> done, params Telbeto[] clients)
	{
		for (int i = 0; i < 500; i++)
		{
			foreach (Telbeto client in clients)
			{
				client.Think();
			}
			if (done())
			{
				return true;
			}
			Thread.Sleep(10);
		}
		return false;
	}
}
