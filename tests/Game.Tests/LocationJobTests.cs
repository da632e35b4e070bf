using System.Linq;
using AppProtos;
using Example;
using pellaNo.Manager;
using Xunit;

/// <summary>
/// Location play as a player plays it, through the phone on the running game (a returning
/// player at the apartment, the example's levels, the shipped prefabs and data).
/// </summary>
public class LocationJobTests : IClassFixture<MainScene>
{
	const string AdmireClouds = "Level/admire_clouds/TaskBubble(Clone)/button";
	const string WaterPlants = "Level/water_plants/TaskBubble(Clone)/button";

	readonly MainScene game;

	public LocationJobTests(MainScene game)
	{
		this.game = game;
	}

	/// <summary>
	/// A task bubble: the first tap activates it, each later tap is a click; the clicks go out
	/// in a batch, the server pays the task's reward once the clicks reach its count, the bubble
	/// closes, and the quest whose goal waits on the task (Admire Clouds, on the street) is claimed and finished.
	/// </summary>
	[Fact]
	public void TappingATaskBubbleClicksTheTaskToItsReward()
	{
		game.Travel("SantaBarbara_Exterior_normal");
		long cash = game.ServerUser().softCurrency;
		Assert.True(Phone.Tap(AdmireClouds));
		Phone.RunUntilIdle();
		Assert.Equal(cash, game.ServerUser().softCurrency);
		for (int i = 0; i < 3; i++)
		{
			Assert.True(Phone.Tap(AdmireClouds));
			Phone.RunUntilIdle();
		}

		User user = game.ServerUser();
		Assert.DoesNotContain(user.goalTasks, t => t.taskId == 1);
		Assert.Contains(1, user.completedQuests);
		Assert.Equal(cash + 10 + 20 + 50, user.softCurrency);
		Assert.DoesNotContain("admire_clouds/TaskBubble", Phone.Screen());
		CloseBoxes();
		game.Travel(TestEngine.ApartmentScene);

		// A finished task comes back from the server on its cooldown: its bubble stays hidden.
		Assert.True(Phone.Tap(WaterPlants));
		Phone.RunUntilIdle();
		for (int i = 0; i < 2; i++)
		{
			Assert.True(Phone.Tap(WaterPlants));
			Phone.RunUntilIdle();
		}
		game.Travel("SantaBarbara_Exterior_normal");
		game.Travel(TestEngine.ApartmentScene);
		Assert.DoesNotContain("water_plants/TaskBubble", Phone.Screen());
	}

	/// <summary>
	/// A furniture add-task: its bubble opens the FurniturePicker listing the static-data
	/// furniture of its category; choosing one and placing it sends RestPurchaseFurniture, the
	/// server takes the price, and the player's balance follows the reply.
	/// </summary>
	[Fact]
	public void AFurnitureBubbleBuysThePickedItem()
	{
		const string picker = "Level/apartment_couch/FurniturePicker(Clone)";
		long cash = game.ServerUser().softCurrency;
		TapOpening("Level/apartment_couch/AddFurnitureTaskBubble(Clone)", "button " + picker + "/btnOptions0");
		Assert.True(Phone.Tap(picker + "/btnOptions0"));
		Phone.RunUntilIdle();
		Assert.True(Phone.Tap(picker + "/btnChooseItem"));
		Phone.RunUntilIdle();

		Assert.Equal(cash - 80, game.ServerUser().softCurrency);
		Assert.Equal(cash - 80, WELBEREXGameManager.Instance.Player.CurSoftCurrency);
	}

	/// <summary>
	/// An NPC's dialogue: its bubble opens the DialogueBox with the options; one the player can't
	/// afford takes nothing (the game opens its "not enough" box and the offer wall); an affordable one
	/// takes its cost on both sides (RestDialogueConfirm) and closes the box.
	/// </summary>
	[Fact]
	public void ADialogueOptionTakesItsCostOrIsRefused()
	{
		const string options = "Level/3 - Markers/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)";
		game.Travel("SantaBarbara_RiseAndGrind_normal");
		long cash = game.ServerUser().softCurrency, gems = game.ServerUser().hardCurrency;
		TapOpening("Level/3 - Markers/DialogueBubble_ruby/dialogueBtn", options + "[1]/optionBtn");
		Assert.True(Phone.Tap(options + "[1]/optionBtn"));
		Phone.RunUntilIdle();
		Assert.Equal(gems, WELBEREXGameManager.Instance.Player.CurHardCurrency);

		CloseBoxes();
		Assert.True(Phone.Tap(options + "/optionBtn"));
		Phone.RunUntilIdle();
		Assert.Equal(cash - 10, WELBEREXGameManager.Instance.Player.CurSoftCurrency);
		Assert.Equal(cash - 10, game.ServerUser().softCurrency);
		Assert.Equal(gems, game.ServerUser().hardCurrency);
		Assert.DoesNotContain("DefaultDialogueBox", Phone.Screen());
	}

	/// <summary>
	/// A location's music whose sound has no clip in the data is not left waiting for a load, which
	/// would make the audio manager ignore every later play of that sound.
	/// </summary>
	[Fact]
	public void ALocationsMusicWithNoClipIsNotLeftLoading()
	{
		game.Travel(TestEngine.ApartmentScene);
		AudioManager audio = pellaNo.Objects.gtStaticComponent<AudioManager>.Instance;
		Assert.Null(audio.GetAudioResource(audio.GetSoundFromName("SampleSound")));
	}

	/// <summary>
	/// Taps the object until the screen shows what it opens, closing the boxes a game of an
	/// earlier test in the process may still queue (its quest's completion, a level-up) first.
	/// </summary>
	static void TapOpening(string path, string opened)
	{
		for (int i = 0; i < 3 && !Phone.Screen().Contains(opened); i++)
		{
			CloseBoxes();
			Phone.Tap(path);
			Phone.RunUntilIdle();
		}
		string screen = Phone.Screen();
		Assert.True(screen.Contains(opened), screen);
	}

	/// <summary>
	/// Taps the first button of each box shown (QuestCompletedNotify's Collect, LevelUpBox's OK …)
	/// and backs out of each menu (the offer wall) until none is left, so the next job's taps reach
	/// the level.
	/// </summary>
	static void CloseBoxes()
	{
		Phone.RunUntilIdle();
		for (int i = 0; i < 8; i++)
		{
			string[] lines = Phone.Screen().Split('\n').Select(l => l.Trim()).ToArray();
			string button = lines.FirstOrDefault(l => l.StartsWith("button UiRoot(Clone)/Windows/"));
			if (button != null)
				Phone.Tap(button.Substring("button ".Length));
			else if (lines.Any(l => l.StartsWith("UiRoot(Clone)/Menus/")))
				Phone.Back();
			else
				return;
			Phone.RunUntilIdle();
		}
	}
}
