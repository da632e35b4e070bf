using System.Linq;
using AppProtos;
using Example;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// A new player (NewPlayer's boot) who has named the avatar and stands on the street, as the
/// server stand-in makes a new player: with the starting instruments.
/// </summary>
public sealed class NamedPlayer : System.IDisposable
{
	public readonly NewPlayer Game = new NewPlayer();

	public NamedPlayer()
	{
		Phone.Type(StartJobTests.AvatarMenu + "/inputName", "Jane Star");
		Phone.Tap(StartJobTests.AvatarMenu + "/btnComplete");
		Phone.RunUntilIdle();
		Assert.Equal("SantaBarbara_Exterior_normal", Application.loadedLevelName);
	}

	public User ServerUser()
	{
		return Game.Server.Users.Change(users => users.Single().User);
	}

	public void Dispose()
	{
		Game.Dispose();
	}
}

/// <summary>
/// The add-task pickers played on the phone.
/// </summary>
public class PickerJobTests : IClassFixture<NamedPlayer>
{
	const string Picker = "Level/apartment_mic/InstrumentPicker(Clone)";
	readonly NamedPlayer game;

	public PickerJobTests(NamedPlayer game)
	{
		this.game = game;
	}

	/// <summary>Goes to the scene as the travel menu does (the tests run in any order).</summary>
	public static void Go(string scene)
	{
		gtGameManager.StartSceneTransition(scene);
		Phone.RunUntilIdle();
		Assert.Equal(scene, Application.loadedLevelName);
	}

	static string TapAndShow(string path)
	{
		Assert.True(Phone.Tap(path), path);
		Phone.RunUntilIdle();
		return Phone.Screen();
	}

	/// <summary>
	/// The instrument bubble opens the InstrumentPicker on the skill's instruments, the owned one
	/// marked; buying another the server can't be paid for opens the offer wall (its Currency the store) and buys nothing,
	/// and once paid the server takes the price and the bought one becomes the player's instrument.
	/// </summary>
	[Fact]
	public void AnInstrumentBubbleBuysThePickedInstrumentOrOpensTheOfferWall()
	{
		Go(TestEngine.ApartmentScene);
		string screen = TapAndShow("Level/apartment_mic/AddInstrumentTaskBubble(Clone)");
		Assert.Contains("\"Classic Mic\"\n  \"Owned\"", screen.Replace("\r", ""));
		Assert.Contains("\"Gold Mic\"\n  \"400\"", screen.Replace("\r", ""));
		TapAndShow(Picker + "/btnOptions1");
		game.Game.Server.Users.Change(users => users.Single().User.softCurrency = 100);
		screen = TapAndShow(Picker + "/btnChooseItem");
		Assert.Contains("OfferWallMenu(Clone)", screen);
		Assert.DoesNotContain(game.ServerUser().inventory, c => c.itemRefIds.Contains(234));
		// "Currency" opens the store, once the box has closed, on the coins page of the coin shortfall.
		Assert.Contains("\"Store Coins\"", TapAndShow("UiRoot(Clone)/Windows/TwoDecisionBox(Clone)/btnChoice2"));

		Phone.Back();
		Phone.RunUntilIdle();
		game.Game.Server.Users.Change(users => users.Single().User.softCurrency = 500);
		TapAndShow("Level/apartment_mic/AddInstrumentTaskBubble(Clone)");
		TapAndShow(Picker + "/btnOptions1");
		TapAndShow(Picker + "/btnChooseItem");
		Assert.Equal(100, game.ServerUser().softCurrency);
		Assert.Equal(100, WELBEREXGameManager.Instance.Player.CurSoftCurrency);
		Assert.Equal(234, WELBEREXUtilities.GetFurnitureTextureId(16));
	}

	/// <summary>
	/// The date bubble (at the coffee shop) opens the phone's contacts; choosing one places the
	/// date: the phone closes and the task's click goes to the server.
	/// </summary>
	[Fact]
	public void TheDateBubbleTakesAContactFromThePhone()
	{
		const string contacts = "UiRoot(Clone)/Menus/PhoneMenu(Clone)/menuPanel/ContactsMenu(Clone)/gridPanel/grid/BtnContact(Clone)";
		Go("SantaBarbara_RiseAndGrind_normal");
		string screen = TapAndShow("Level/riseandgrind_date/AddDateTaskBubble(Clone)");
		Assert.Contains("\"Barista Ben\"", screen);
		screen = TapAndShow(contacts + "[1]");
		Assert.DoesNotContain("PhoneMenu(Clone)", screen);
		Assert.Contains(game.ServerUser().goalTasks, t => t.taskId == 12 && t.dateLastCompleted > 0);
	}
}

/// <summary>
/// A player past the tutorial whose concert is cast (its theme chosen, no success yet): the
/// friend slot at the coffee shop is open.
/// </summary>
public sealed class CastingPlayer : PhonePlayer
{
	public CastingPlayer() : base(user => user.currentProject = new CurrentProject { projectId = 3, projectContext = "play_first_concert", themeId = 4 })
	{
	}
}

/// <summary>
/// The friend add-task played on the phone.
/// </summary>
public class FriendPickerJobTests : IClassFixture<CastingPlayer>
{
	public FriendPickerJobTests(CastingPlayer game)
	{
	}

	/// <summary>
	/// The friend bubble opens the FriendPicker on the contacts ranked by the slot's skill;
	/// choosing one sends RestContactPlace, the server's answer makes them the project's costar
	/// and the slot closes, also when the player comes back.
	/// </summary>
	[Fact]
	public void TheFriendBubblePlacesTheChosenContact()
	{
		const string picker = "Level/riseandgrind_friend/FriendPicker(Clone)";
		gtGameManager.StartSceneTransition("SantaBarbara_RiseAndGrind_normal");
		Phone.RunUntilIdle();
		Assert.True(Phone.Tap("Level/riseandgrind_friend/AddFriendTaskBubble(Clone)"));
		Phone.RunUntilIdle();
		string screen = Phone.Screen();
		Assert.True(screen.Replace("\r", "").Contains("button " + picker + "/grid/BtnAddFriend(Clone)[1]\n  \"Mom\""), screen);
		Assert.True(Phone.Tap(picker + "/grid/BtnAddFriend(Clone)[1]"));
		Assert.True(Phone.Tap(picker + "/btnChooseItem"));
		Assert.True(Phone.RunUntilIdle(), "the costar's reply left the game busy");

		WELBEREXProjectController project = (WELBEREXProjectController)gtStaticComponent<ProjectManager>.Instance.ProjectController;
		Assert.Contains(project.spawnWorkerHelperCostars, c => c.contactId == "1" && c.isNpc);
		Assert.DoesNotContain("riseandgrind_friend/", Phone.Screen());
		// The server keeps the costar: the next visit's reply places them again and the slot stays closed.
		gtGameManager.StartSceneTransition("SantaBarbara_Exterior_normal");
		Phone.RunUntilIdle();
		gtGameManager.StartSceneTransition("SantaBarbara_RiseAndGrind_normal");
		Phone.RunUntilIdle();
		Assert.NotNull(gtStaticComponent<gtTaskManager>.Instance.checkForCostar(34));
		Assert.DoesNotContain("riseandgrind_friend/", Phone.Screen());
	}
}

/// <summary>
/// A player past the tutorial, for the hunt & peck outside.
/// </summary>
public sealed class HuntPlayer : PhonePlayer
{
}

/// <summary>
/// Hunt & peck played on the phone.
/// </summary>
public class HuntPeckJobTests : IClassFixture<HuntPlayer>
{
	public HuntPeckJobTests(HuntPlayer game)
	{
	}

	/// <summary>
	/// The seagull outside pays its floating reward for a tap (each coin tapped adds to the
	/// balance); a second tap in its cooldown pays nothing, and the cooldown stands in the hunt
	/// manager's save section.
	/// </summary>
	[Fact]
	public void AHuntPaysThenWaitsItsCooldown()
	{
		const string hunt = "Level/3 - Markers/hunt_seagull/Seagull(Clone)";
		const string coin = "Level/3 - Markers/RewardObject(Clone)";
		gtGameManager.StartSceneTransition("SantaBarbara_Exterior_normal");
		Phone.RunUntilIdle();
		long cash = WELBEREXGameManager.Instance.Player.CurSoftCurrency;
		Assert.True(Phone.Tap(hunt));
		Phone.RunUntilIdle();
		while (Phone.Tap(coin))
		{
			Phone.RunUntilIdle();
		}
		Assert.Equal(cash + 5, WELBEREXGameManager.Instance.Player.CurSoftCurrency);

		Assert.True(Phone.Tap(hunt));
		Phone.RunUntilIdle();
		Assert.DoesNotContain("RewardObject", Phone.Screen());
		int huntId = gtHelpers.Hash(gtGameManager.currentLocation.LocationName + ":hunt_seagull");
		Assert.True(gtSingleton<pellaNo.GameSystems.HuntPeckManager>.Instance.GetHuntSaveData(huntId).NextAvailable >= gtHelpers.SecondsSince1970(false) + 590);
	}
}

/// <summary>
/// A player past the tutorial with the first quest on (Admire Clouds) and no other.
/// </summary>
public sealed class RandomQuestPlayer : PhonePlayer
{
	public RandomQuestPlayer() : base(user =>
	{
		user.quests.Clear();
		user.quests.Add(new UserQuest { id = 1, startDate = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
	})
	{
	}
}

/// <summary>
/// The random-quest query played on the phone.
/// </summary>
public class RandomQuestQueryJobTests : IClassFixture<RandomQuestPlayer>
{
	public RandomQuestQueryJobTests(RandomQuestPlayer game)
	{
	}

	/// <summary>
	/// Admire Clouds (on the street) enables random quests and rings the manager's call; once the call is
	/// answered, the interval passed and the player in a third location (the first is the one the
	/// game loaded in), the query goes out and the server's quest line (its offering dialogue) loads.
	/// </summary>
	[Fact]
	public void TheQueryGoesOutOnceTheCallIsAnsweredAndItsQuestLineLoads()
	{
		PickerJobTests.Go("SantaBarbara_Exterior_normal");
		for (int i = 0; i < 4; i++)
		{
			Phone.Tap("Level/admire_clouds/TaskBubble(Clone)/button");
			Phone.RunUntilIdle();
		}
		// The quest's boxes and the welcome feed it makes due are closed until the call rings.
		for (int i = 0; i < 8 && !(NotificationManager.Instance.GetTopNotification() is TextMessage); i++)
		{
			for (string box; (box = Phone.Screen().Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("button UiRoot(Clone)/Windows/"))) != null; Phone.RunUntilIdle())
				Phone.Tap(box.Substring("button ".Length));
			Phone.Wait(3);
		}
		Assert.True(NotificationManager.Instance.GetTopNotification() is TextMessage, "no call rang");
		Phone.RunUntilIdle();
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/phoneCallBtn");
		PhonePlayer.Tap(PhonePlayer.Phone + "/menuPanel/PhoneCallMenu(Clone)/dialogueBox/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		PhonePlayer.Back();
		Phone.RunUntilIdle();

		gtHelpers.SetTimeOffset(16 * 60);
		try
		{
			foreach (string scene in new[] { TestEngine.ApartmentScene, "SantaBarbara_Exterior_normal" })
			{
				gtGameManager.StartSceneTransition(scene);
				Phone.RunUntilIdle();
			}
		}
		finally
		{
			gtHelpers.SetTimeOffset(0);
		}
		Assert.True(WELBEREXRandomQuestManager.Instance.IsRandom("Coffee Run"));
	}
}

/// <summary>
/// The inspiration HUD played on the phone.
/// </summary>
public class InspirationJobTests : IClassFixture<NamedPlayer>
{
	public InspirationJobTests(NamedPlayer game)
	{
	}

	/// <summary>
	/// A new player's bulb is empty; watering the plants (in the apartment) pays an inspiration (a floating reward
	/// tapped up), and the bulb fills by its share of the inspiration cap.
	/// </summary>
	[Fact]
	public void AnInspirationRewardFillsTheBulb()
	{
		const string bulb = "fill UiRoot(Clone)/Hud/InspirationHud(Clone)/bulbFilledImg = ";
		Assert.Contains(bulb + "0" + System.Environment.NewLine, Phone.Screen());
		PickerJobTests.Go(TestEngine.ApartmentScene);
		for (int i = 0; i < 3; i++)
		{
			Phone.Tap("Level/water_plants/TaskBubble(Clone)/button");
			Phone.RunUntilIdle();
		}
		while (Phone.Tap("Level/3 - Markers/RewardObject(Clone)"))
		{
			Phone.RunUntilIdle();
		}
		Assert.Contains(bulb + "0.01", Phone.Screen());
	}
}
