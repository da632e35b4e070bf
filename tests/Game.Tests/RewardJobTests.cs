using Example;
using AppProtos;
using pellaNo.Manager;
using UnityEngine;
using Xunit;

/// <summary>
/// The rewards played through the phone by the returning player of the MainScene fixture, as
/// README "Store, offer wall and videos, closet, rewards" runs them.
/// </summary>
public class RewardJobTests : IClassFixture<MainScene>
{
	const string Windows = "UiRoot(Clone)/Windows/";
	const string Bubble = "Level/admire_clouds/TaskBubble(Clone)/button";

	readonly MainScene game;

	public RewardJobTests(MainScene game)
	{
		this.game = game;
		Assert.True(EnginePlayer.RunUntil(() => GameObject.Find("UiRoot(Clone)/Hud/ProgressHud(Clone)") != null, 30000), "no HUD\n" + Phone.Screen());
	}

	/// <summary>
	/// A task whose XP takes the player past a level gets a level award from the server's click
	/// batch; LevelUpBox shows it (after any notice queued before it) and its button raises the Player's level.
	/// </summary>
	[Fact]
	public void TaskXpPastALevelShowsLevelUpBox()
	{
		game.Server.Users.Change(users => users.Find(u => u.User.id == "returning-player").User.xp = 95);
		game.Travel("SantaBarbara_Exterior_normal");
		for (int i = 0; i < 4 && !Phone.Screen().Contains(Windows + "LevelUpBox(Clone)"); i++)
		{
			Assert.True(Phone.Tap(Bubble), Phone.Screen());
			Phone.RunUntilIdle();
			if (Phone.Screen().Contains(Windows + "QuestCompletedNotify(Clone)/confirmBtn"))
			{
				Phone.Tap(Windows + "QuestCompletedNotify(Clone)/confirmBtn");
				Phone.RunUntilIdle();
			}
			// The welcome post, due from the quest's goal, comes on its real-time poll: on a slow machine ahead of the box.
			if (Phone.Screen().Contains(Windows + "FeedMessage(Clone)/confirmBtn"))
			{
				Phone.Tap(Windows + "FeedMessage(Clone)/confirmBtn");
				Phone.RunUntilIdle();
			}
		}
		string screen = Phone.Screen();
		Assert.Contains(Windows + "LevelUpBox(Clone)/confirmBtn", screen);
		Assert.Contains("\"You reached level 2!\"", screen);
		Assert.Equal(1, WELBEREXGameManager.Instance.Player.Level);
		// Its button raises the Player's level.
		Assert.True(Phone.Tap(Windows + "LevelUpBox(Clone)/confirmBtn"));
		Phone.RunUntilIdle();
		Assert.Equal(2, WELBEREXGameManager.Instance.Player.Level);
	}

	/// <summary>
	/// A completed task's coins float out of it as one reward object a coin; a tap pays one.
	/// </summary>
	[Fact]
	public void TaskRewardsFloatAndPayWhenTapped()
	{
		const string Coin = "Level/3 - Markers/RewardObject(Clone)";
		if (Application.loadedLevelName != TestEngine.ApartmentScene)
			game.Travel(TestEngine.ApartmentScene);
		for (int i = 0; i < 3 && !Phone.Screen().Contains(Coin); i++)
		{
			Assert.True(Phone.Tap("Level/water_plants/TaskBubble(Clone)/button"), Phone.Screen());
			Phone.RunUntilIdle();
		}
		long coins = WELBEREXGameManager.Instance.Player.CurSoftCurrency;
		int sources = GameObject.Find("AudioListener").GetComponents<AudioSource>().Length;
		Assert.True(Phone.Tap(Coin), Phone.Screen());
		Phone.RunUntilIdle();
		Assert.Equal(coins + 1, WELBEREXGameManager.Instance.Player.CurSoftCurrency);
		// The coin's sound leaves no source on the listener once it has played.
		Assert.Equal(sources, GameObject.Find("AudioListener").GetComponents<AudioSource>().Length);
	}

	/// <summary>
	/// A task's energy reward capped by a full bar is capped for that completion only: done again
	/// after its cooldown with room on the bar, it floats out its full energy.
	/// </summary>
	[Fact]
	public void EnergyCappedByAFullBarIsPaidInFullNextTime()
	{
		const string Coffee = "Level/order_coffee/TaskBubble(Clone)/button";
		const string Reward = "Level/3 - Markers/RewardObject(Clone)";
		game.Travel(TestEngine.ClubScene);
		Player player = WELBEREXGameManager.Instance.Player;
		for (int round = 0; round < 2; round++)
		{
			// The bubble comes back once the task's cooldown (30 s) is over.
			for (int s = 0; s < 90 && !Phone.Screen().Contains(Coffee); s++)
				Phone.Wait(1);
			player.SetEnergy(round == 0 ? player.MaxEnergy : 0);
			for (int i = 0; i < 4 && Phone.Tap(Coffee); i++)
				Phone.RunUntilIdle();
			for (int i = 0; i < 4 && Phone.Tap(Reward); i++)
				Phone.RunUntilIdle();
		}
		Assert.Equal(2, player.CurEnergy);
	}
}

/// <summary>
/// The offer wall as the returning player of the MainScene fixture meets it, as README "Store,
/// offer wall and videos, closet, rewards" runs it.
/// </summary>
public class OfferWallJobTests : IClassFixture<MainScene>
{
	const string Windows = "UiRoot(Clone)/Windows/";
	const string Picker = "Level/apartment_couch/FurniturePicker(Clone)/";
	const string Box = Windows + "TwoDecisionBox(Clone)/";

	public OfferWallJobTests(MainScene game)
	{
		Assert.True(EnginePlayer.RunUntil(() => GameObject.Find("UiRoot(Clone)/Hud/ProgressHud(Clone)") != null, 30000), "no HUD\n" + Phone.Screen());
	}

	static void Tap(string path)
	{
		Assert.True(Phone.Tap(path), path + "\n" + Phone.Screen());
		Phone.RunUntilIdle();
	}

	/// <summary>
	/// A gem item the player can't pay opens the offer wall; "play video" asks the ad stand-in,
	/// which has no ad, and the menu shows its failure and the watcher's close button.
	/// </summary>
	[Fact]
	public void PlayVideoWithNoAdShowsTheFailure()
	{
		// The player's gems go on coins first (two packages of 5 gems).
		Tap("UiRoot(Clone)/Hud/ProgressHud(Clone)/softCurrencyHudObject/button");
		for (int i = 0; i < 2; i++)
		{
			Tap("UiRoot(Clone)/Menus/StoreMenu(Clone)/itemGridPanel/scrollView/itemGrid/BtnStoreItem(Clone)/purchaseBtn");
			Tap(Windows + "DecisionConfirmationBox(Clone)/btnConfirm");
			Phone.Wait(4);
		}
		Assert.Equal(0, WELBEREXGameManager.Instance.Player.CurHardCurrency);
		Tap("UiRoot(Clone)/Menus/StoreMenu(Clone)/backBtn");

		Tap("Level/apartment_couch/AddFurnitureTaskBubble(Clone)");
		Tap(Picker + "btnOptions1");
		Tap(Picker + "btnChooseItem");
		Tap(Box + "btnChoice1");
		Assert.Contains("\"Play Video\"", Phone.Screen());
		Tap(Box + "btnChoice2");
		Assert.Contains("button UiRoot(Clone)/Menus/OfferWallMenu(Clone)/parentVideos/btnCloseVideoWatcher", Phone.Screen());
		Assert.True(GameObject.Find("UiRoot(Clone)/Menus/OfferWallMenu(Clone)/parentVideos/lblFailedToLoadVideo").GetComponent<UILabel>().enabled);
	}
}
