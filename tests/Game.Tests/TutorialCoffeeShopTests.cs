using AppProtos;
using Example;
using Xunit;
using Step = WELBEREXTutorialManager.TutorialTask;

/// <summary>
/// A player whose tutorial the server holds at the return to Ruby in the coffee shop, after her tip (the variable
/// her tip set).
/// </summary>
public sealed class TutorialBackAtRuby : PhonePlayer
{
	public TutorialBackAtRuby() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.ReturnToCoffeeShop;
		user.locationId = TestEngine.ClubId;
		user.userVariables.Add(new UserVariable { key = "openphoneforclosetapp", integerValue = 1 });
	}, TestEngine.ClubScene)
	{
	}
}

/// <summary>
/// Back from the closet, Ruby's talk pans to the star and back, her sing option starts "Baby Got Backup", whose
/// task is explained and done, and the coffee shop's exit leads to the street, where Mom's garage is pointed out.
/// </summary>
public class TutorialCoffeeShopTests : IClassFixture<TutorialBackAtRuby>
{
	const string Markers = "Level/3 - Markers";
	const string Option = Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn";
	const string Sing = "Level/sing_backup/TaskBubble(Clone)/button";
	const int BabyGotBackup = 100;
	readonly TutorialBackAtRuby game;

	public TutorialCoffeeShopTests(TutorialBackAtRuby game)
	{
		this.game = game;
	}

	/// <summary>
	/// Ruby's bubble starts the talk after changing; her first option pans to the star and back (the box shows her
	/// next page), the second starts the singing and its quest (kept on the server); the task's first tap explains
	/// the project's actions, its end completes the quest and shows the exit with its arrow; leaving points out Mom's
	/// garage on the street. Each step is saved.
	/// </summary>
	[Fact]
	public void RubysTalkLeadsThroughTheSingingOutToMomsGarage()
	{
		Assert.Contains("\"Back to Ruby\"", Phone.Screen());
		PhonePlayer.Tap(Markers + "/DialogueBubble_ruby/dialogueBtn");
		Assert.Equal((int)Step.TalkToRubyAfterChanging, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Option);
		Phone.Wait(1);
		Phone.RunUntilIdle();
		Assert.Contains("\"The biggest star in town! She's looking for a backup singer, go sing for her!\"", Phone.Screen());
		Assert.Equal((int)Step.PanFromPrivomex, game.ServerUser().tutorialProgress);
		PhonePlayer.Tap(Option);
		Assert.Equal((int)Step.SingForPrivomex, game.ServerUser().tutorialProgress);
		Assert.Contains(game.ServerUser().quests, q => q.id == BabyGotBackup);

		PhonePlayer.Tap(Sing);
		Assert.Contains("\"Complete actions to earn points for your project.\"", Phone.Screen());
		Assert.Equal((int)Step.ExplainTasks, game.ServerUser().tutorialProgress);
		for (int i = 0; i < 3; i++)
			PhonePlayer.Tap(Sing);
		string screen = Phone.Screen();
		Assert.Contains("\"Baby Got Backup\"", screen);
		Assert.DoesNotContain("\"Project Actions\"", screen);
		Assert.Contains(Markers + "/TutorialArrowLeft(Clone)", screen);
		Assert.Equal((int)Step.FinishSingingForPrivomex, game.ServerUser().tutorialProgress);

		PhonePlayer.Tap("UiRoot(Clone)/Windows/QuestCompletedNotify(Clone)/confirmBtn");
		PhonePlayer.Tap(Markers + "/riseAndGrindExit/EntranceButton(Clone)");
		Assert.Equal(TutorialAtTheSwipe.Street, UnityEngine.Application.loadedLevelName);
		screen = Phone.Screen();
		Assert.Contains("\"Head to Mom's garage to record your first song.\"", screen);
		Assert.Contains(Markers + "/TutorialArrowUp(Clone)", screen);
		Assert.Contains(Markers + "/momsGarageEntrance/EntranceButton(Clone)", screen);
		Assert.Equal((int)Step.PointOutMomsGarage, game.ServerUser().tutorialProgress);
	}
}
