using Example;
using Xunit;
using Step = WELBEREXTutorialManager.TutorialTask;

/// <summary>A player whose tutorial the server holds back to normal (the West Hollywood exits shown), in West Hollywood.</summary>
public sealed class TutorialAtReturnToNormal : PhonePlayer
{
	public TutorialAtReturnToNormal() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.ReturnToNormal;
		user.locationId = 7;
	}, HollywoodScene)
	{
	}
}

/// <summary>
/// A run resumed back to normal travels home and plays the tutorial's first concert to its end.
/// </summary>
public class TutorialConcertTests : IClassFixture<TutorialAtReturnToNormal>
{
	const string Markers = "Level/3 - Markers";
	const string Option = Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn";
	const string Theme = "UiRoot(Clone)/Menus/ThemeMenu(Clone)";
	const string Picker = "Level/acoustic_prop/FurniturePicker(Clone)";
	readonly TutorialAtReturnToNormal game;

	public TutorialConcertTests(TutorialAtReturnToNormal game)
	{
		this.game = game;
	}

	/// <summary>
	/// Arriving on the Santa Barbara street is saved; the venue manager's concert opens the themes with their prompt
	/// and arrow; the theme chosen points at the venue's prop bubble, the prop bought explains furniture, whose Next
	/// points at the venue manager; his talk and the show's start end the tutorial, which a login then leaves ended.
	/// Each step is saved.
	/// </summary>
	[Fact]
	public void AResumedRunPlaysTheFirstConcertToTheTutorialsEnd()
	{
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/appTravel/button");
		PhonePlayer.Tap(PhonePlayer.Phone + "/menuPanel/TravelMenu(Clone)/table/TravelInfo2/travelBtn");
		Assert.Equal((int)Step.ArriveAtSantaBarbara, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap(Markers + "/riseAndGrindEntrance/EntranceButton(Clone)");
		PhonePlayer.Tap(Markers + "/DialogueBubble_venue_manager/dialogueBtn");
		PhonePlayer.Tap(Option);
		string screen = Phone.Screen();
		Assert.Contains("\"Choose a theme for your concert.\"", screen);
		Assert.Contains(Theme + "/TutorialArrowLeft(Clone)", screen);
		Assert.Equal((int)Step.ExplainConcertTheme, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap(Theme + "/themes0/btnConfirm");
		screen = Phone.Screen();
		Assert.Contains("\"Tap the bubble to add a prop to the stage.\"", screen);
		Assert.Contains(Markers + "/TutorialArrowLeft(Clone)", screen);
		Assert.Equal((int)Step.PointOutDolphin, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap("Level/acoustic_prop/AddPropTaskBubble(Clone)");
		Assert.DoesNotContain("TutorialArrowLeft", Phone.Screen());
		PhonePlayer.Tap(Picker + "/btnOptions0");
		PhonePlayer.Tap(Picker + "/btnChooseItem");
		Assert.Contains("\"Props and furniture make your places look great.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainFurniture, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap("UiRoot(Clone)/Windows/ConfirmationBox(Clone)/confirmBtn");
		screen = Phone.Screen();
		Assert.Contains("\"Talk to the venue manager to start the show.\"", screen);
		Assert.Contains(Markers + "/TutorialArrowRight(Clone)", screen);
		Assert.Equal((int)Step.PointOutVenueManager, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Markers + "/DialogueBubble_venue_manager/dialogueBtn");
		Assert.Equal((int)Step.TalkToVenueManager, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Option);
		Assert.DoesNotContain("PromptBox", Phone.Screen());
		Assert.Equal((int)Step.EndTutorial, game.ServerUser().tutorialProgress);

		WELBEREXTutorialManager.Instance.LoadTutorialProgress(game.ServerUser());
		Assert.False(WELBEREXTutorialManager.Instance.TutorialInProgress());
	}
}
