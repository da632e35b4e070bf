using System;
using System.IO;
using System.Linq;
using AppProtos;
using Example;
using GameServer;
using pellaNo.Manager;
using UnityEngine;
using Xunit;

/// <summary>
/// The game as a new player meets it: the server stand-in holds no user, the Boot component logs
/// in a new one, and the game goes through the opening scene to the start screen's avatar menu.
/// </summary>
public sealed class NewPlayer : IDisposable
{
	public readonly Server Server;

	public NewPlayer()
	{
		Server = TestEngine.StartServer("new-player-");
		NetworkRestCenter.Instance.RemoveAllRequests();

		EnginePlayer.LevelLoaded += Levels.Make;
		new GameObject("Boot").AddComponent<Boot>();
		Assert.True(EnginePlayer.RunUntil(() => GameObject.Find(StartJobTests.AvatarMenu) != null, 30000), "no avatar menu on the start screen");
		Phone.RunUntilIdle();
	}

	public void Dispose()
	{
		MainScene.StopGame();
		Server.Stop();
	}
}

/// <summary>
/// A new player's start, played on the phone.
/// </summary>
public class StartJobTests : IClassFixture<NewPlayer>
{
	public const string AvatarMenu = "UiRoot(Clone)/Menus/AvatarCreationMenu(Clone)";
	const string Box = "UiRoot(Clone)/Windows/ConfirmationBox(Clone)";
	readonly NewPlayer game;

	public StartJobTests(NewPlayer game)
	{
		this.game = game;
	}

	static void Name(string name)
	{
		Phone.Type(AvatarMenu + "/inputName", name);
		Phone.Tap(AvatarMenu + "/btnComplete");
		Phone.RunUntilIdle();
	}

	/// <summary>
	/// A name too short by GameConstants is refused on the phone, one with a filtered word by the
	/// server: each shows its message, the boxes one after another, and the menu stays. The
	/// female toggle and a random look load; a good name then goes to the server (stored, finalized,
	/// wearing the female outfit) and the player's first location loads with its HUDs and global chat started.
	/// </summary>
	[Fact]
	public void NewPlayerNamesTheAvatarAndStartsAtTheFirstLocation()
	{
		Name("Jo");
		Name("Admin Star");
		string screen = Phone.Screen();
		Assert.True(screen.Contains(string.Format(Localization.Get("LOC_NAME_TOO_SHORT"), 3)), screen);
		Assert.DoesNotContain(Localization.Get("LOC_NAME_CONTAINS_RESTRICTED_WORD"), screen);
		Phone.Tap(Box + "/confirmBtn");
		Phone.RunUntilIdle();
		Assert.Contains(Localization.Get("LOC_NAME_CONTAINS_RESTRICTED_WORD"), Phone.Screen());
		Phone.Tap(Box + "/confirmBtn");
		Phone.RunUntilIdle();
		Assert.NotNull(GameObject.Find(AvatarMenu));
		Assert.False(game.Server.Users.Change(users => users.Single().User.finalized));

		StringWriter log = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(log);
		try
		{
			Phone.Tap(AvatarMenu + "/toggleFemale");
			Phone.RunUntilIdle();
			Phone.Tap(AvatarMenu + "/btnRandomizeCustomization");
			Phone.RunUntilIdle();
		}
		finally
		{
			Console.SetOut(output);
		}
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.NotEqual(0, WELBEREXGameManager.Instance.Player.HairColor);
		Name("Jane Star");

		User user = game.Server.Users.Change(users => users.Single().User);
		Assert.True(user.finalized);
		Assert.Equal("Jane Star", user.username);
		Assert.Equal((int)AvatarGender.FEMALE, user.gender);
		Assert.All(user.equippedBodyItems, e => Assert.Equal((uint)AvatarGender.FEMALE, StaticDataManager.Instance.BodyItem[e.refId].genderId));
		Assert.Equal("SantaBarbara_Exterior_normal", Application.loadedLevelName);
		Assert.Null(GameObject.Find(AvatarMenu));
		Assert.Contains("UiRoot(Clone)/Hud/ProgressHud(Clone)", Phone.Screen());
		Assert.True(EnginePlayer.RunUntil(() => { System.Threading.Thread.Sleep(1); return ChatManager.Instance.IsGlobalChatAvailiable(); }, 3000), "not in the global chat room");
	}
}

/// <summary>
/// A returning player's game (the MainScene fixture): the HUDs, the options menu.
/// </summary>
public class ReturningPlayerTests : IClassFixture<MainScene>
{
	const string Hud = "UiRoot(Clone)/Hud/ProgressHud(Clone)";
	const string Options = "UiRoot(Clone)/Menus/OptionsMenu(Clone)";
	const string DebugConsole = "UiRoot(Clone)/WELBEREXDebugConsole(Clone)";
	readonly MainScene game;

	public ReturningPlayerTests(MainScene game)
	{
		this.game = game;
		Phone.RunUntilIdle();
	}

	static string Label(string path)
	{
		return GameObject.Find(Hud + "/" + path + "/label").GetComponent<UILabel>().text;
	}

	static void Play(params string[] taps)
	{
		foreach (string path in taps)
		{
			Assert.True(Phone.Tap(path), path + "\n" + Phone.Screen());
			Phone.RunUntilIdle();
		}
	}

	/// <summary>The progress HUD shows the server's balances, energy and the level at the saved location.</summary>
	[Fact]
	public void ReturningPlayerSeesTheServersBalances()
	{
		User user = game.ServerUser();
		Assert.Equal(TestEngine.ApartmentScene, Application.loadedLevelName);
		Assert.Equal(user.softCurrency.ToString(), Label("softCurrencyHudObject"));
		Assert.Equal(user.hardCurrency.ToString(), Label("hardCurrencyHudObject"));
		Assert.Equal(((int)user.energy).ToString(), Label("energyHudObject"));
		Assert.EndsWith(" " + pellaNo.gtVariableTable.GetValue("player_level"), Label("experienceHudObject"));
	}

	/// <summary>
	/// Settings → OptionsMenu: the toggles turn sound and music off in the audio manager and keep
	/// all three in PlayerPrefs; the debug menu button opens the debug console; the social
	/// buttons, with nobody signed in, still offer to log in.
	/// </summary>
	[Fact]
	public void OptionsAreKeptAndTheDebugConsoleOpens()
	{
		string settings = Options + "/btnSettings/content/";
		Play(Hud + "/settingsGo/settingsBtn", settings + "toggleSound", settings + "toggleMusic", settings + "toggleNotifications");
		Assert.False(pellaNo.Objects.gtStaticComponent<AudioManager>.Instance.IsSFXOn);
		Assert.False(pellaNo.Objects.gtStaticComponent<AudioManager>.Instance.IsMusicOn);
		Assert.Equal(0, PlayerPrefs.GetInt("sfx") + PlayerPrefs.GetInt("music") + PlayerPrefs.GetInt("notifications"));

		bool console = pellaNo.gtDebug.gtDebugConsole.IsVisible;
		Play(Options + "/btnAbout/btnSelect", Options + "/btnAbout/content/btnDebugMenu");
		Assert.NotEqual(console, pellaNo.gtDebug.gtDebugConsole.IsVisible);
		// The shown console runs a line typed into its input and shows the answer; the debug button hides it again.
		Assert.True(Phone.Type(DebugConsole + "/_commandInput", "setplayerfame 40"));
		Assert.Contains("\"player fame set to 40\"", Phone.Screen());
		Assert.Equal(40, WELBEREXGameManager.Instance.Player.CurFame);
		Play(Options + "/btnAbout/content/btnDebugMenu");
		Assert.DoesNotContain(DebugConsole, Phone.Screen());

		string social = Options + "/btnSocial/content/";
		Play(Options + "/btnSocial/btnSelect", social + "btnFBLogin/button", social + "btnGameCenter/button");
		string screen = Phone.Screen().Replace("\r", "");
		Assert.Contains(social + "btnFBLogin/button\n  \"Log In\"", screen);
		Assert.Contains(social + "btnGameCenter/button\n  \"Log In\"", screen);
		Play(Options + "/btnSettings/btnSelect", settings + "toggleSound", settings + "toggleMusic", settings + "toggleNotifications", Options + "/closeButtonAnim/backBtn");
		Assert.True(pellaNo.Objects.gtStaticComponent<AudioManager>.Instance.IsSFXOn);
		Assert.Null(GameObject.Find(Options));
	}

	/// <summary>
	/// A language chosen and confirmed is saved and the game restarts: the boot runs again, loads
	/// that language and comes back to the saved location.
	/// </summary>
	[Fact]
	public void LanguageChoiceRestartsTheGameInThatLanguage()
	{
		string language = Options + "/btnLanguage/content/";
		Play(Hud + "/settingsGo/settingsBtn", Options + "/btnLanguage/btnSelect", language + "gridLanguages/LanguageSelectItem(Clone)[1]/btnSelect", language + "btnChangeLanguage", "UiRoot(Clone)/Windows/DecisionConfirmationBox(Clone)/btnConfirm");
		try
		{
			Assert.True(EnginePlayer.RunUntil(() => Application.loadedLevelName == TestEngine.ApartmentScene && !FadeManager.Instance.isSceneTransition, 30000), "no restart back to the saved location");
			Assert.Equal("Spanish", Localization.language);
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Spanish.bytes")));
			Assert.NotNull(GameObject.Find(Hud));
		}
		finally
		{
			GALSAZOLanguageSelection.SharedInstance.SetPlayerPrefLanguage("English");
			GALSAZOLanguageSelection.SharedInstance.CreateGALSAZOLanguageDictionaryAndLoad("English");
		}
	}
}

/// <summary>
/// The returning player's game leaving and coming back and its main loop.
/// </summary>
public class MainLoopTests : IClassFixture<MainScene>
{
	readonly MainScene game;

	public MainLoopTests(MainScene game)
	{
		this.game = game;
		Phone.RunUntilIdle();
	}

	/// <summary>The player spends energy on a task of the apartment.</summary>
	static Player SpendEnergy()
	{
		Player player = WELBEREXGameManager.Instance.Player;
		Phone.RunUntilIdle();
		for (int i = 0; i < 3 && player.CurEnergy == player.MaxEnergy; i++)
		{
			Phone.Tap("Level/water_plants/TaskBubble(Clone)/button");
			Phone.RunUntilIdle();
		}
		Assert.True(player.CurEnergy < player.MaxEnergy, "no energy spent");
		return player;
	}

	/// <summary>
	/// A raised energy cap (a level-up's EnergyCap reward) at full energy starts the regeneration
	/// again: the new room fills as the game's clock passes the interval.
	/// </summary>
	[Fact]
	public void ARaisedEnergyCapFillsFromFullEnergy()
	{
		Player player = WELBEREXGameManager.Instance.Player;
		int cap = player.MaxEnergy;
		player.SetEnergy(cap);
		player.IncreaseEnergyCap(5);
		gtHelpers.SetTimeOffset(StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes * 60 + 1);
		try
		{
			Assert.True(EnginePlayer.RunUntil(() => player.CurEnergy > cap, 100), "no energy regenerated");
		}
		finally
		{
			gtHelpers.SetTimeOffset(0);
			player.IncreaseEnergyCap(-5);
			player.SetEnergy(cap);
		}
	}

	/// <summary>
	/// Leaving the game schedules the day reminders and, with energy short, the energy-full one,
	/// through the notification plug-in; coming back cancels them all.
	/// </summary>
	[Fact]
	public void LeavingSchedulesRemindersAndComingBackCancelsThem()
	{
		SpendEnergy();
		StringWriter plugin = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(plugin);
		try
		{
			Phone.Focus(false);
			string scheduled = PlayerPrefs.GetString("NotificationsIDs");
			foreach (string key in new[] { "1_day", "3_day", "7_day", "14_day", "30_day", "energy" })
			{
				Assert.Contains("\"" + key + "\"", scheduled);
			}
			Assert.DoesNotContain("cancelNotificationAll", plugin.ToString().Split("scheduleNotification").Last());
			Phone.Focus(true);
			Assert.EndsWith("cancelNotificationAll()", plugin.ToString().Trim());
		}
		finally
		{
			Console.SetOut(output);
		}
		Phone.RunUntilIdle();
	}

	/// <summary>
	/// Coming back forgets the cancelled reminders, also in the stored IDs, so leaving again only
	/// schedules them: no reminder is cancelled by a stale ID.
	/// </summary>
	[Fact]
	public void LeavingAgainCancelsNoReminderByAStaleId()
	{
		StringWriter plugin = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(plugin);
		try
		{
			Phone.Focus(false);
			Phone.Focus(true);
			Assert.DoesNotContain("1_day", PlayerPrefs.GetString("NotificationsIDs"));
			plugin.GetStringBuilder().Clear();
			Phone.Focus(false);
			Assert.Contains("scheduleNotification", plugin.ToString());
			Assert.DoesNotContain("cancelNotification(", plugin.ToString());
			Phone.Focus(true);
		}
		finally
		{
			Console.SetOut(output);
		}
		Phone.RunUntilIdle();
	}

	/// <summary>
	/// Spent energy comes back as the game's clock passes the regeneration interval; coming back
	/// to the game after the refresh interval sends RestUserRefresh, which the server answers, and
	/// the game logs in again (a new session).
	/// </summary>
	[Fact]
	public void EnergyRefillsAndTheSessionIsRefreshed()
	{
		Player player = SpendEnergy();
		// The clicks go to the server (which takes the energy) as the game leaves and comes back.
		Phone.Focus(false);
		Phone.Focus(true);
		Phone.RunUntilIdle();
		string session = game.Server.Users.Change(users => users.Single(u => u.User.id == "returning-player").SessionKey);
		int minutes = StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes * (player.MaxEnergy - player.CurEnergy);
		gtHelpers.SetTimeOffset(minutes * 60 + 1);
		try
		{
			Assert.True(EnginePlayer.RunUntil(() => player.CurEnergy == player.MaxEnergy, 100), "no energy refilled");
			Phone.Focus(false);
			Phone.Focus(true);
			Phone.RunUntilIdle();
		}
		finally
		{
			gtHelpers.SetTimeOffset(0);
		}
		Assert.NotEqual(session, game.Server.Users.Change(users => users.Single(u => u.User.id == "returning-player").SessionKey));
	}
}
