using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net.Sockets;
using System.Text;
using AppProtos;
using Example;
using GameServer;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// A player past the tutorial, booted as the program does it (MainScene's way) against a server
/// stand-in that holds them with the Coffee Run quest on, and another player.
/// </summary>
public abstract class PhonePlayer : IDisposable
{
	public const string Id = "phone-player";
	/// <summary>The Coffee Run quest, whose goal is at the coffee shop, and a travel root with its first scene and cost.</summary>
	public const int CoffeeRunId = 5;
	public const string HollywoodScene = "WestHollywood_Exterior_normal";
	public const int HollywoodCost = 100;
	public const string RivalId = "rival";
	public const string Phone = "UiRoot(Clone)/Menus/PhoneMenu(Clone)";
	public const string PhoneButton = "UiRoot(Clone)/Hud/PhoneHud(Clone)/smartPhoneBtn";
	public readonly Server Server;

	protected PhonePlayer(Action<User> seed = null, string scene = TestEngine.ApartmentScene)
	{
		Server = TestEngine.StartServer("phone-player-");
		long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		Server.Users.Change(users =>
		{
			User user = new User { id = Id, username = "Jane Star", softCurrency = 500, hardCurrency = 10, energy = 10, energyCap = 10, gender = 1, finalized = true, locationId = 1, tutorialComplete = true };
			user.quests.Add(new UserQuest { id = CoffeeRunId, startDate = now, endDate = now + 86400000 });
			User rival = new User { id = RivalId, username = "Rival Rae", fame = 40, xp = TestEngine.LevelTwoXp, gender = 2, finalized = true };
			seed?.Invoke(user);
			users.Add(new UserRecord { UnityId = SystemInfo.deviceUniqueIdentifier, User = user });
			users.Add(new UserRecord { UnityId = "another-device", User = rival });
			return users.Count;
		});
		NetworkRestCenter.Instance.RemoveAllRequests();
		Forget();

		EnginePlayer.LevelLoaded += Levels.Make;
		new GameObject("Boot").AddComponent<Boot>();
		Assert.True(EnginePlayer.RunUntil(() => gtSingleton<HudManager>.Exists() && Application.loadedLevelName == scene && FadeManager.Instance.isSceneTransition == false, 30000), "the game did not reach the saved location");
		Example.Phone.RunUntilIdle();
	}

	public void Dispose()
	{
		EnginePlayer.LevelLoaded -= Levels.Make;
		UnityEngine.Object.DestroyImmediate(gtGameManager.instance.gameObject);
		NetworkRestCenter.Instance.RemoveAllRequests();
		Server.Stop();
		Forget();
		// The next game's boot is awaited in its own level: this one's is left.
		Application.LoadLevel("loadscene");
		EnginePlayer.RunUntil(() => Application.loadedLevelName == "loadscene", 100);
	}

	/// <summary>
	/// Forgets the UI singletons, whose objects are gone with the last game, so a boot makes its own, and the
	/// quests the quest managers hold from the last game's login and play, so they read this one's, and the
	/// chat client connected to the last server's relay, and the variables the last game set.
	/// </summary>
	static void Forget()
	{
		typeof(pellaNo.gtVariableTable).GetField("saveData", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		typeof(ChatManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		typeof(zenmetor.Telbeto.Telbeto).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		if (QuestDataManager.Exists())
		{
			typeof(QuestDataManager).GetField("m_saveData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(QuestDataManager.Instance, null);
		}
		if (WELBEREXQuestUIManager.Exists())
		{
			((List<ActiveQuest>)typeof(WELBEREXQuestUIManager).GetField("m_completedQuests", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(WELBEREXQuestUIManager.Instance)).Clear();
		}
		foreach (Type ui in new[] { typeof(UiManager), typeof(HudManager), typeof(MenuManager), typeof(NotificationManager) })
		{
			typeof(gtSingleton<>).MakeGenericType(ui).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		}
	}

	/// <summary>
	/// Takes the player back to a scene between tests, as the travel menu does, and runs frames until the fade is over there.
	/// </summary>
	public void Travel(string scene)
	{
		gtGameManager.StartSceneTransition(scene);
		Assert.True(EnginePlayer.RunUntil(() => Application.loadedLevelName == scene && !FadeManager.Instance.isSceneTransition, 30000), scene);
		Example.Phone.RunUntilIdle();
	}

	public User ServerUser(string id = Id)
	{
		return Server.Users.Change(users => users.Single(u => u.User.id == id).User);
	}

	/// <summary>Taps the path (it must be there) and runs the game until it is idle.</summary>
	public static void Tap(string path)
	{
		Assert.True(Example.Phone.Tap(path), path);
		Example.Phone.RunUntilIdle();
	}

	public static void Back()
	{
		Example.Phone.Back();
		Example.Phone.RunUntilIdle();
	}

	/// <summary>The phone menu, when it is open.</summary>
	public static PhoneMenu OpenPhone()
	{
		PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		return phone != null && phone.IsOpen ? phone : null;
	}
}

public sealed class QuietPhone : PhonePlayer
{
	public QuietPhone()
	{
	}
}

/// <summary>
/// The phone's jobs played by taps as a player plays them: the hub and its apps, contacts and the
/// date, the quests app, travel, chat and the charts.
/// </summary>
public class PhoneJobTests : IClassFixture<QuietPhone>
{
	const string Phone = PhonePlayer.Phone;
	readonly QuietPhone game;

	public PhoneJobTests(QuietPhone game)
	{
		this.game = game;
	}

	/// <summary>
	/// Hub: the phone button opens PhoneMenu; each app button opens its menu in the phone
	/// and the back key returns to the hub, then closes the phone.
	/// </summary>
	[Fact]
	public void PhoneHubOpensEachAppAndBackReturnsToIt()
	{
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhoneMenu phone = PhonePlayer.OpenPhone();
		Assert.NotNull(phone);
		foreach (var app in new (string button, Type menu)[] { ("appQuests", typeof(QuestsMenu)), ("appContacts", typeof(ContactsMenu)), ("appTravel", typeof(TravelMenu)), ("appLeaderboards", typeof(LeaderboardsMenu)), ("appNewsFeed", typeof(NewsFeedMenu)), ("appChat", typeof(ChatMenu)) })
		{
			PhonePlayer.Tap(Phone + "/root/" + app.button + "/button");
			Assert.IsType(app.menu, phone.TopSubMenu);
			Assert.True(phone.TopSubMenu.IsOpen);
			PhonePlayer.Back();
			Assert.Null(phone.TopSubMenu);
			Assert.Same(phone, gtSingleton<MenuManager>.Instance.GetTopMenu());
		}
		PhonePlayer.Back();
		Assert.Null(PhonePlayer.OpenPhone());
	}

	/// <summary>
	/// Contacts: the contacts app lists the NPC contacts the server answers; a contact opens
	/// its info page.
	/// </summary>
	[Fact]
	public void ContactsListOpensInfo()
	{
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(Phone + "/root/appContacts/button");
		string grid = Phone + "/menuPanel/ContactsMenu(Clone)/gridPanel/grid/";
		Assert.Contains("\"Barista Ben\"", Example.Phone.Screen());
		PhonePlayer.Tap(grid + "BtnContact(Clone)[1]");
		ContactInfoMenu info = Assert.IsType<ContactInfoMenu>(PhonePlayer.OpenPhone().TopSubMenu);
		Assert.Equal("Barista Ben", info.User.username);
		Assert.True(info.IsNpc);
		PhonePlayer.Back();
		Assert.IsType<ContactsMenu>(PhonePlayer.OpenPhone().TopSubMenu);
		PhonePlayer.Back();
		Assert.Null(PhonePlayer.OpenPhone().TopSubMenu);
		PhonePlayer.Back();
		Assert.Null(PhonePlayer.OpenPhone());
	}

	/// <summary>
	/// Quests: the quest HUD opens the phone on the quests app, which lists the active quest and its
	/// goal; the goal's travel button takes the player to the goal's location, paid on the server.
	/// </summary>
	[Fact]
	public void QuestHudListsTheQuestAndGoSendsThePlayerToItsGoal()
	{
		PhonePlayer.Tap("UiRoot(Clone)/Hud/QuestHud(Clone)");
		Assert.IsType<QuestsMenu>(PhonePlayer.OpenPhone().TopSubMenu);
		string screen = Example.Phone.Screen();
		Assert.Contains("\"Coffee Run\"", screen);
		Assert.Contains("\"Order coffee twice (0/2)\"", screen);
		PhonePlayer.Tap(Phone + "/menuPanel/QuestsMenu(Clone)/table/QuestInfo(Clone)/goalGrid/GoalInfo(Clone)/travelGo/travelBtn");
		Assert.Equal(TestEngine.ClubScene, Application.loadedLevelName);
		Assert.Equal(TestEngine.ClubId, game.ServerUser().locationId);
		game.Travel(TestEngine.ApartmentScene);
	}

	/// <summary>
	/// Travel: the travel app lists the travel roots; one the server refuses (the player can't pay)
	/// leaves the player where they are; one they can pay loads its scene and its cost is taken.
	/// </summary>
	[Fact]
	public void TravelAppTakesThePlayerWhereTheServerLetsThem()
	{
		string hollywood = Phone + "/menuPanel/TravelMenu(Clone)/table/TravelInfo7/travelBtn";
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(Phone + "/root/appTravel/button");
		long cash = game.ServerUser().softCurrency;
		game.Server.Users.Change(users => users.Single(u => u.User.id == PhonePlayer.Id).User.softCurrency = PhonePlayer.HollywoodCost - 1);
		PhonePlayer.Tap(hollywood);
		Assert.Equal(TestEngine.ApartmentScene, Application.loadedLevelName);
		game.Server.Users.Change(users => users.Single(u => u.User.id == PhonePlayer.Id).User.softCurrency = cash);

		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(Phone + "/root/appTravel/button");
		PhonePlayer.Tap(hollywood);
		Assert.Equal(PhonePlayer.HollywoodScene, Application.loadedLevelName);
		Assert.Equal(cash - PhonePlayer.HollywoodCost, game.ServerUser().softCurrency);
		game.Travel(TestEngine.ApartmentScene);
	}

	/// <summary>
	/// Charts: the top-charts HUD opens the leaderboards in the phone; the fame tab lists the server's
	/// players by fame, and another player's entry opens their info page from the server's answer (with their level).
	/// </summary>
	[Fact]
	public void TopChartsListThePlayersAndAnEntryOpensItsInfo()
	{
		string entries = Phone + "/menuPanel/LeaderboardsMenu(Clone)/btnArtists/content/scrollviewLeaderboard/gridLeaderboard/";
		PhonePlayer.Tap("UiRoot(Clone)/Hud/TopChartsHud(Clone)");
		string screen = Example.Phone.Screen();
		Assert.True(screen.IndexOf("\"Rival Rae\"") < screen.IndexOf("\"Jane Star\""), screen);
		PhonePlayer.Tap(entries + "LeaderboardSelectItem(Clone)/btnLeaderboard");
		ContactInfoMenu info = Assert.IsType<ContactInfoMenu>(PhonePlayer.OpenPhone().TopSubMenu);
		Assert.Equal(PhonePlayer.RivalId, info.User.userId);
		Assert.Equal(2u, info.User.level);
		Assert.False(info.IsNpc);
		PhonePlayer.Back();
		PhonePlayer.Back();
		PhonePlayer.Back();
		Assert.Null(PhonePlayer.OpenPhone());
	}

	/// <summary>
	/// Chat: a message typed in the chat app goes through the relay to the global room and comes back
	/// censored; another member's message shows; muting that member hides their messages.
	/// </summary>
	[Fact]
	public void ChatSendsCensoredShowsOthersAndMutes()
	{
		string chat = Phone + "/menuPanel/ChatMenu(Clone)";
		PhonePlayer.Tap("UiRoot(Clone)/Hud/ProgressHud(Clone)/chatGo/chatBtn");
		Assert.True(EnginePlayer.RunUntil(() => ChatManager.Instance.IsGlobalChatAvailiable(), 10000));
		Assert.True(Example.Phone.Type(chat + "/input", "hello darn world"));
		PhonePlayer.Tap(chat + "/sendBtn");
		using (TcpClient rival = new TcpClient("127.0.0.1", game.Server.ChatPort))
		{
			StreamWriter say = new StreamWriter(rival.GetStream()) { AutoFlush = true };
			string room = "welberex_global" + GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();
			say.WriteLine("{\"type\":\"LoginRequest\",\"id\":1,\"body\":{\"playerId\":\"rival\"}}");
			say.WriteLine("{\"type\":\"ChangeNickNameRequest\",\"id\":2,\"body\":{\"newNickName\":\"Rival Rae\"}}");
			say.WriteLine("{\"type\":\"JoinManagedRoomRequest\",\"id\":3,\"body\":{\"roomName\":\"" + room + "\"}}");
			say.WriteLine("{\"type\":\"SendRoomMessageRequest\",\"id\":4,\"body\":{\"roomName\":\"" + room + "\",\"message\":\"hi from Rae\"}}");
			Assert.True(EnginePlayer.RunUntil(() => Example.Phone.Screen().Contains("hi from Rae"), 10000));
			Example.Phone.RunUntilIdle();
			string screen = Example.Phone.Screen();
			Assert.Contains("\"hello **** world\"", screen);
			Assert.Contains("\"Rival Rae\"", screen);

			PhonePlayer.Tap(chat + "/table/ChatItemInfo(Clone)[1]");
			PhonePlayer.Tap(chat + "/table/ChatItemInfo(Clone)[1]/btnMute");
			Assert.DoesNotContain("hi from Rae", Example.Phone.Screen());
			Assert.Contains("\"hello **** world\"", Example.Phone.Screen());
		}
		PhonePlayer.Back();
		PhonePlayer.Back();
		Assert.Null(PhonePlayer.OpenPhone());
	}
}
