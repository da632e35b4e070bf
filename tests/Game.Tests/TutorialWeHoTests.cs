using AppProtos;
using pellaNo.Objects;
using UnityEngine;
using Xunit;
using Step = WELBEREXTutorialManager.TutorialTask;

/// <summary>A player whose tutorial the server holds at waiting for the manager's call, on the Santa Barbara street, the call due.</summary>
public sealed class TutorialAtTheCall : PhonePlayer
{
	public TutorialAtTheCall() : base(user =>
	{
		user.tutorialComplete = false;
		user.tutorialProgress = (int)Step.ExpectCall;
		user.locationId = 2;
		user.userVariables.Add(new UserVariable { key = "call_from_manager", integerValue = 1 });
	}, TutorialAtTheSwipe.Street)
	{
	}
}

/// <summary>
/// A run resumed at the manager's call goes by the travel app to West Hollywood, through the management office and the
/// vision and back to normal.
/// </summary>
public class TutorialWeHoTests : IClassFixture<TutorialAtTheCall>
{
	const string Phone = PhonePlayer.Phone;
	const string Prompt = "UiRoot(Clone)/Windows/PromptBox(Clone)";
	const string Vision = "UiRoot(Clone)/Hud/PrivomexVisionHud(Clone)/privomexVisionBtn";
	const string Markers = "Level/3 - Markers/";
	const string Option = Markers + "DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn";
	readonly TutorialAtTheCall game;

	public TutorialWeHoTests(TutorialAtTheCall game)
	{
		this.game = game;
	}

	int Saved()
	{
		return game.ServerUser().tutorialProgress;
	}

	/// <summary>
	/// The call answered makes the call and its answer explains the travel app (prompt, the phone's arrow); the phone
	/// opened again points at the travel app, the app at West Hollywood's row, whose travel arrives there (prompt, arrow);
	/// the office entrance enters the management office, Simone's welcome shows its exit, leaving it explains the vision
	/// (the vision HUD's arrow); the vision button shows the vision street (its movie played) with the arrow at Privomex,
	/// her bubble starts the talk, her answer points out disabling the vision, and the button again returns to normal.
	/// Each step is saved.
	/// </summary>
	[Fact]
	public void AResumedRunGoesFromTheCallToWestHollywoodThroughTheVisionAndBack()
	{
		Assert.True(EnginePlayer.RunUntil(() => NotificationManager.Instance.GetTopNotification() is TextMessage, 10000), "no call rang");
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(Phone + "/root/phoneCallBtn");
		Assert.Equal((int)Step.MakeCall, Saved());
		PhonePlayer.Tap(Phone + "/menuPanel/PhoneCallMenu(Clone)/dialogueBox/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		string screen = Example.Phone.Screen();
		Assert.Contains("\"Use the travel app to go to other neighbourhoods.\"", screen);
		Assert.Contains("UiRoot(Clone)/Hud/PhoneHud(Clone)/TutorialArrowDown(Clone)", screen);
		Assert.Equal((int)Step.ExplainTravelApp, Saved());

		PhonePlayer.Back();
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		Assert.Contains(Phone + "/root/appTravel/TutorialArrowUp(Clone)", Example.Phone.Screen());
		Assert.Equal((int)Step.PointOutTravelApp, Saved());
		PhonePlayer.Tap(Phone + "/root/appTravel/button");
		Assert.Contains(Phone + "/menuPanel/TravelMenu(Clone)/TutorialArrowRight(Clone)", Example.Phone.Screen());
		Assert.Equal((int)Step.PointOutWeHo, Saved());
		PhonePlayer.Tap(Phone + "/menuPanel/TravelMenu(Clone)/table/TravelInfo7/travelBtn");
		Assert.Equal(PhonePlayer.HollywoodScene, Application.loadedLevelName);
		screen = Example.Phone.Screen();
		Assert.Contains("\"Welcome to West Hollywood. Find the management office.\"", screen);
		Assert.Contains(Markers + "TutorialArrowRight(Clone)", screen);
		Assert.Equal((int)Step.ArriveAtWeHo, Saved());

		PhonePlayer.Tap(Markers + "clearMusicManagementEntrance/EntranceButton(Clone)");
		Assert.Equal("WestHollywood_ManagerOffice_normal", Application.loadedLevelName);
		Assert.DoesNotContain("clearMusicManagementExit", Example.Phone.Screen());
		Assert.Equal((int)Step.EnterClearMusicManagement, Saved());
		PhonePlayer.Tap(Markers + "DialogueBubble_manager_simone/dialogueBtn");
		PhonePlayer.Tap(Option);
		Assert.Equal((int)Step.FinishTalkingToSimone, Saved());
		PhonePlayer.Tap(Markers + "clearMusicManagementExit/EntranceButton(Clone)");
		Assert.Equal(PhonePlayer.HollywoodScene, Application.loadedLevelName);
		screen = Example.Phone.Screen();
		Assert.Contains("\"Tap here to see the world through your inspiration.\"", screen);
		Assert.Contains("UiRoot(Clone)/Hud/PrivomexVisionHud(Clone)/TutorialArrowDown(Clone)", screen);
		Assert.Equal((int)Step.ExplainPrivomexVision, Saved());

		PhonePlayer.Tap(Vision);
		Assert.Equal("WestHollywood_Exterior_katyvision", Application.loadedLevelName);
		Assert.Contains(Markers + "TutorialArrowRight(Clone)", Example.Phone.Screen());
		Assert.Equal((int)Step.PointOutPrivomex, Saved());
		PhonePlayer.Tap(Markers + "DialogueBubble_privomex/dialogueBtn");
		Assert.DoesNotContain("TutorialArrowRight", Example.Phone.Screen());
		Assert.Equal((int)Step.TalkAboutPrivomexVision, Saved());
		PhonePlayer.Tap(Option);
		Assert.Contains(Prompt + "\n  \"Back to Normal\"", Example.Phone.Screen().Replace("\r", ""));
		Assert.Equal((int)Step.ExplainDisablePrivomexVision, Saved());
		PhonePlayer.Tap(Vision);
		Assert.Equal(PhonePlayer.HollywoodScene, Application.loadedLevelName);
		Assert.DoesNotContain(Prompt, Example.Phone.Screen());
		Assert.Equal((int)Step.ReturnToNormal, Saved());
	}
}
