using System.Linq;
using AppProtos;
using Example;
using Xunit;
using Step = WELBEREXTutorialManager.TutorialTask;

/// <summary>
/// A new player's tutorial played on the phone: each step's prompt and arrow, and its progress on the server.
/// </summary>
public class TutorialJobTests : IClassFixture<NewPlayer>
{
	const string Prompt = "UiRoot(Clone)/Windows/PromptBox(Clone)";
	const string Bubble = "Level/admire_clouds/TaskBubble(Clone)/button";
	const string Reward = "Level/3 - Markers/RewardObject(Clone)";
	readonly NewPlayer game;

	public TutorialJobTests(NewPlayer game)
	{
		this.game = game;
	}

	int Saved()
	{
		return game.Server.Users.Change(users => users.Single().User.tutorialProgress);
	}

	/// <summary>
	/// Arriving on the street, the tutorial asks for a bubble tap (prompt and arrow); the first tap explains the bubble, the
	/// task's end the rewards, the last reward collected inspiration, whose Next asks for the swipe to the
	/// coffee shop; in the same run the swipe and the entrance take the player in, where the phone is explained and the
	/// quest's box, held until then, shows. Each step is saved on the server.
	/// </summary>
	[Fact]
	public void ANewPlayersTutorialRunsItsFirstStepsAndSavesThem()
	{
		Phone.Type(StartJobTests.AvatarMenu + "/inputName", "Jane Star");
		Phone.Tap(StartJobTests.AvatarMenu + "/btnComplete");
		Phone.RunUntilIdle();
		string screen = Phone.Screen();
		Assert.Contains(Prompt + "\n  \"Welcome!\"", screen.Replace("\r", ""));
		Assert.Contains("Level/3 - Markers/TutorialArrowRight(Clone)", screen);
		Assert.Equal((int)Step.RequestBubbleTap, Saved());

		PhonePlayer.Tap(Bubble);
		Assert.Contains("\"Keep tapping the bubble to finish the action.\"", Phone.Screen());
		Assert.DoesNotContain("TutorialArrowRight", Phone.Screen());
		Assert.Equal((int)Step.ExplainTapBubble, Saved());

		for (int i = 0; i < 3; i++)
			PhonePlayer.Tap(Bubble);
		Assert.Contains("\"Tap the rewards to collect them.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainTapFlowers, Saved());

		for (int i = 0; i < 20 && Phone.Screen().Contains(Reward); i++)
			PhonePlayer.Tap(Reward);
		screen = Phone.Screen();
		Assert.DoesNotContain("QuestCompletedNotify", screen);
		Assert.Contains("\"Actions give you inspiration. Inspiration decides what kind of songs you write.\"", screen);
		Assert.Contains("UiRoot(Clone)/Hud/InspirationHud(Clone)/TutorialArrowUp(Clone)", screen);
		PhonePlayer.Tap("UiRoot(Clone)/Windows/ConfirmationBox(Clone)/confirmBtn");
		screen = Phone.Screen();
		Assert.Contains("\"Swipe to look around the street.\"", screen);
		Assert.Contains("Level/3 - Markers/RainbowSwipe(Clone)", screen);
		Assert.Equal((int)Step.SwipeToCoffeeShop, Saved());

		Phone.Swipe(false);
		Phone.RunUntilIdle();
		Assert.Equal((int)Step.InviteToCoffeeShop, Saved());
		PhonePlayer.Tap("Level/3 - Markers/riseAndGrindEntrance/EntranceButton(Clone)");
		Assert.Contains("\"Your phone holds your quests, contacts, closet and travel apps.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainPhone, Saved());
		// The manager's call and the welcome post, due since the quest's goal, may come first, in either order (their
		// polls keep real time); the phone's tap puts the call aside, the post's confirm closes it, and the box comes next.
		for (int i = 0; i < 2; i++)
		{
			if (Phone.Screen().Contains("UiRoot(Clone)/Windows/FeedMessage(Clone)"))
			{
				PhonePlayer.Tap("UiRoot(Clone)/Windows/FeedMessage(Clone)/confirmBtn");
			}
			if (Phone.Screen().Contains("UiRoot(Clone)/Windows/TextMessage(Clone)"))
			{
				PhonePlayer.Tap("UiRoot(Clone)/Hud/PhoneHud(Clone)/smartPhoneBtn");
			}
		}
		Assert.Contains("UiRoot(Clone)/Windows/QuestCompletedNotify(Clone)", Phone.Screen());
	}
}

/// <summary>A player whose tutorial the server holds at the swipe to the coffee shop, on the Santa Barbara street.</summary>
public sealed class TutorialAtTheSwipe : PhonePlayer
{
	public const string Street = "SantaBarbara_Exterior_normal";

	public TutorialAtTheSwipe() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.SwipeToCoffeeShop;
		user.locationId = 2;
	}, Street)
	{
	}
}

/// <summary>
/// A second run goes on from the saved step, along the street into the coffee shop, through the phone to Ruby.
/// </summary>
public class TutorialResumeJobTests : IClassFixture<TutorialAtTheSwipe>
{
	const string Apps = "UiRoot(Clone)/Menus/PhoneMenu(Clone)";
	readonly TutorialAtTheSwipe game;

	public TutorialResumeJobTests(TutorialAtTheSwipe game)
	{
		this.game = game;
	}

	/// <summary>
	/// Saved at the swipe and loaded on the street, the tutorial asks for the swipe again, the phone HUD still hidden,
	/// also after a session refresh; past the swipe and the entrance (as a first run goes), the phone opened points at
	/// the quests app, the app explains the list, Next shows and points at the phone's close button, the phone closed
	/// asks for the swipe to Ruby, the swipe points her out, her bubble starts the talk and her tip explains quest
	/// completion, which, no quest's box waiting, goes on to open the phone for the closet app. Each step is saved.
	/// </summary>
	[Fact]
	public void ASecondRunGoesOnFromTheSavedStepIntoTheCoffeeShopAndToRuby()
	{
		// The session refreshed (the game left for longer than the refresh interval) reloads the street: the swipe stays.
		Phone.Focus(false);
		gtHelpers.SetTimeOffset(StaticDataManager.Instance.GameConstants.userRefreshIntervalInMinutes * 60 + 1);
		Phone.Focus(true);
		Phone.RunUntilIdle();
		gtHelpers.SetTimeOffset(0);
		Assert.Equal((int)Step.SwipeToCoffeeShop, game.ServerUser().tutorialProgress);
		Assert.Contains("\"Swipe to look around the street.\"", Phone.Screen());
		Assert.DoesNotContain("PhoneHud", Phone.Screen());
		Phone.Swipe(false);
		Phone.RunUntilIdle();
		PhonePlayer.Tap("Level/3 - Markers/riseAndGrindEntrance/EntranceButton(Clone)");
		PhonePlayer.Tap("UiRoot(Clone)/Hud/PhoneHud(Clone)/smartPhoneBtn");
		Assert.Contains(Apps + "/root/appQuests/TutorialArrowUp(Clone)", Phone.Screen());
		Assert.Equal((int)Step.ExplainQuestsApp, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Apps + "/root/appQuests/button");
		string screen = Phone.Screen();
		Assert.Contains("\"Here are your quests and their goals.\"", screen);
		Assert.DoesNotContain(Apps + "/backBtn", screen);
		PhonePlayer.Tap("UiRoot(Clone)/Windows/ConfirmationBox(Clone)/confirmBtn");
		Assert.Contains(Apps + "/TutorialArrowDown(Clone)", Phone.Screen());
		PhonePlayer.Tap(Apps + "/backBtn");
		Assert.DoesNotContain(Apps + "/menuPanel/QuestsMenu(Clone)", Phone.Screen());
		PhonePlayer.Tap(Apps + "/backBtn");
		Assert.Contains("\"Swipe to find Ruby.\"", Phone.Screen());
		Assert.Equal((int)Step.SwipeToRuby, game.ServerUser().tutorialProgress);

		Phone.Swipe(false);
		Phone.RunUntilIdle();
		Assert.Contains("\"Tap Ruby to talk to her.\"", Phone.Screen());
		PhonePlayer.Tap("Level/3 - Markers/DialogueBubble_ruby/dialogueBtn");
		Assert.Equal((int)Step.TalkToRuby, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap("Level/3 - Markers/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		Assert.Contains("\"Open your phone to find the closet.\"", Phone.Screen());
		Assert.Equal((int)Step.OpenPhoneForClosetApp, game.ServerUser().tutorialProgress);
	}
}

/// <summary>A player whose tutorial the server holds at the quest completion prompt, in the coffee shop.</summary>
public sealed class TutorialAtQuestCompletion : PhonePlayer
{
	public TutorialAtQuestCompletion() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.ExplainQuestCompletion;
		user.locationId = TestEngine.ClubId;
	}, TestEngine.ClubScene)
	{
	}
}

/// <summary>
/// A run resumed at the quest completion prompt goes through the phone's closet app into the closet and back to Ruby.
/// </summary>
public class TutorialClosetJobTests : IClassFixture<TutorialAtQuestCompletion>
{
	const string Closet = "UiRoot(Clone)/Menus/CustomizationMenu(Clone)";
	readonly TutorialAtQuestCompletion game;

	public TutorialClosetJobTests(TutorialAtQuestCompletion game)
	{
		this.game = game;
	}

	/// <summary>
	/// The phone opened points at the closet app, the app goes to the closet, whose costume list the arrow points
	/// into; an outfit picked points at the exit, the exit's buy all leaves the closet, and back in the coffee shop
	/// Ruby's bubble starts the talk after changing. Each step is saved.
	/// </summary>
	[Fact]
	public void AResumedRunGoesThroughTheClosetAndBackToRuby()
	{
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/appCloset/button");
		string screen = Phone.Screen();
		Assert.Equal("DressingRoom", UnityEngine.Application.loadedLevelName);
		Assert.Contains("\"This is where you change your clothes.\"", screen);
		Assert.Contains(Closet + "/TutorialArrowRight(Clone)", screen);
		Assert.Equal((int)Step.ArriveInTheCloset, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap(Closet + "/parentGridHeader/scrollHeader/gridHeader/20");
		screen = Phone.Screen();
		Assert.Contains("\"Pick an outfit, then leave the closet.\"", screen);
		Assert.Contains(Closet + "/cartController/parentCart/btnExit/TutorialArrowUp(Clone)", screen);
		Assert.Equal((int)Step.ChangeOutfit, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap(Closet + "/cartController/parentCart/btnExit");
		PhonePlayer.Tap(Closet + "/cartController/exitCheckoutCont/parentCheckout/btnBuyAll");
		Assert.Equal(TestEngine.ClubScene, UnityEngine.Application.loadedLevelName);
		Assert.Contains("\"Back to Ruby\"", Phone.Screen());
		PhonePlayer.Tap("Level/3 - Markers/DialogueBubble_ruby/dialogueBtn");
		Assert.Equal((int)Step.TalkToRubyAfterChanging, game.ServerUser().tutorialProgress);
	}
}
