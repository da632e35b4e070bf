using Example;
using Xunit;
using Step = WELBEREXTutorialManager.TutorialTask;

/// <summary>
/// A player whose tutorial the server holds at the prompt to Mom's garage, on the Santa Barbara street, Mom's text
/// read already (as ProjectPlayer).
/// </summary>
public sealed class TutorialAtMomsGarage : PhonePlayer
{
	public TutorialAtMomsGarage() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.PointOutMomsGarage;
		user.locationId = 2;
		user.userVariables.Add(new AppProtos.UserVariable { key = "mom_text_read", integerValue = 1 });
	}, TutorialAtTheSwipe.Street)
	{
	}
}

/// <summary>
/// A run resumed at the prompt to Mom's garage records the first song there and leaves for the call.
/// </summary>
public class TutorialGarageTests : IClassFixture<TutorialAtMomsGarage>
{
	const string Markers = "Level/3 - Markers";
	const string Menus = "UiRoot(Clone)/Menus";
	readonly TutorialAtMomsGarage game;

	public TutorialGarageTests(TutorialAtMomsGarage game)
	{
		this.game = game;
	}

	/// <summary>
	/// The street points at the garage's entrance, which goes in; Mom's option starts the recording, whose song type
	/// and title menus are explained; the chosen title's working scene points at the friend bubble; the recorded song
	/// points at the garage's exit, and out on the street the arrow waits at the phone. Each step is saved.
	/// </summary>
	[Fact]
	public void AResumedRunRecordsTheSongInMomsGarageAndLeavesForTheCall()
	{
		string screen = Phone.Screen();
		Assert.Contains("\"Head to Mom's garage to record your first song.\"", screen);
		Assert.Contains(Markers + "/TutorialArrowUp(Clone)", screen);
		PhonePlayer.Tap(Markers + "/momsGarageEntrance/EntranceButton(Clone)");
		Assert.Equal("SantaBarbara_MomsGarage_normal", UnityEngine.Application.loadedLevelName);
		Assert.Equal((int)Step.GoToMomsGarage, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap(Markers + "/DialogueBubble_mom/dialogueBtn");
		PhonePlayer.Tap(Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		Assert.Contains("\"Choose the kind of song your inspiration fits best.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainSongTypes, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Menus + "/SongTypeMenu(Clone)/songTypes0/btnConfirm");
		Assert.Contains("\"Choose a title for your song.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainSongTitles, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Menus + "/SongGenMenu(Clone)/confirmBtn");
		screen = Phone.Screen();
		Assert.Equal("SantaBarbara_MomsGarage_project", UnityEngine.Application.loadedLevelName);
		Assert.Contains("\"Tap the friend bubble to bring someone in to help.\"", screen);
		Assert.Contains(Markers + "/TutorialArrowUp(Clone)", screen);
		Assert.DoesNotContain(Markers + "/momsGarageExit", screen);
		Assert.Equal((int)Step.ExplainFriendsBubble, game.ServerUser().tutorialProgress);

		ProjectJobTests.Work("garage_record_vocals", "garage_record_guitar");
		PhonePlayer.Tap("UiRoot(Clone)/Windows/QuestCompletedNotify(Clone)/confirmBtn");
		screen = Phone.Screen();
		Assert.DoesNotContain("PromptBox", screen);
		Assert.Contains(Markers + "/TutorialArrowLeft(Clone)", screen);
		Assert.Equal((int)Step.PointOutGarageExit, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Markers + "/momsGarageExit/EntranceButton(Clone)");
		Assert.Equal(TutorialAtTheSwipe.Street, UnityEngine.Application.loadedLevelName);
		Assert.Contains("UiRoot(Clone)/Hud/PhoneHud(Clone)/TutorialArrowDown(Clone)", Phone.Screen());
		Assert.Equal((int)Step.ExpectCall, game.ServerUser().tutorialProgress);
	}
}
