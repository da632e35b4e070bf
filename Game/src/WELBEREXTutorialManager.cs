/*
 * Runs the game's first-play tutorial as a persistent singleton state machine whose whole progress
 * is one TutorialTask value, currentTask. Game code reports events through the public step methods
 * and the On... hooks (variable changes, camera swipes, leaving or loading a location). Each hook
 * tests which step is current and calls StartTask, which shows a prompt, arrow or HUD for the new
 * step, may redirect to another step, stores the result and logs an analytics step id. The many
 * Is...Disabled predicates compare currentTask against thresholds to lock apps, HUDs and exits.
 * Update sends progress to the server whenever it changes; LoadTutorialProgress reads it back, and
 * the next OnLocationChanged rebuilds the saved step with resuming set.
 */
using UnityEngine;
using System;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;

public class WELBEREXTutorialManager : MonoBehaviour
{
	/// <summary>
	/// The numeric values carry meaning. Many predicates below compare with &lt; and &gt;= or test
	/// ranges, so the order of the numbers is the order of the steps. Some numbers are skipped,
	/// such as 3, 8, 31 and 32. A new step needs a number between its neighbours, and every value
	/// must fit in 8 bits because SetTutorialProgress keeps only the low byte.
	/// </summary>
	public enum TutorialTask : int {
		NULL = 0,
		TutorialReady = 1,
		RequestBubbleTap = 2,
		ExplainTapBubble = 4, 
		ExplainTapFlowers = 5,
		ExplainInspiration = 6,
		SwipeToCoffeeShop = 7,
		InviteToCoffeeShop = 9,
		EnterCoffeeShop = 10,
		ExplainPhone = 11,
		ExplainQuestsApp = 12, 
		ExplainQuestList = 13, 
		PointOutPhoneCloseButton = 14,
		SwipeToRuby = 15, 
		PointOutRuby = 16,
		TalkToRuby = 17, 
		ExplainCharm = 18, 
		PutOnBreak = 19,
		ExplainQuestCompletion = 20,
		OpenPhoneForClosetApp = 21,
		OpenClosetApp = 22, 
		GoToTheCloset = 23,
		ArriveInTheCloset = 24,
		ChangeOutfit = 25,
		ExitCloset = 26,
		ReturnToCoffeeShop = 27, 
		TalkToRubyAfterChanging = 28,
		PanToPrivomex = 29, 
		PanFromPrivomex = 30,
		SingForPrivomex = 33,
		ExplainTasks = 34, 
		TaskComplete = 35,
		FinishSingingForPrivomex = 36, 
		ExitCoffeShop = 37,
		PointOutMomsGarage = 38, 
		GoToMomsGarage = 39,
		ExplainContacts = 40,
		StartRecording = 41, 
		ExplainSongTypes = 42, 
		ExplainSongTitles = 43, 
		ChooseSong = 44, 
		ExplainFriendsBubble = 45, 
		TapFriendsBubble = 46,
		PointOutContactsApp = 47, 
		PointOutContactList = 48, 
		PointOutSkills = 49, 
		SkipFriendsBubble = 50, 
		PointOutGarageExit = 51,
		ExitMomsGarage = 52,
		ExpectCall = 53,
		MakeCall = 54,
		ExplainQuestHUD = 55,
		ExplainTravelApp = 56,
		PointOutTravelApp = 57,
		PointOutWeHo = 58,
		GoToWeHo = 59,
		ArriveAtWeHo = 60, 
		EnterClearMusicManagement = 61,
		FinishTalkingToSimone = 62, 
		ExitClearMusicManagement = 63, 
		ExplainPrivomexVision = 64, 
		ActivatePrivomexVision = 65, 
		PlayPrivomexVisionMovie = 66, 
		PointOutPrivomex = 67, 
		TalkAboutPrivomexVision = 68,
		ExplainDisablePrivomexVision = 69, 
		ReturnToNormal = 70, 
		ExplainConcertTheme = 71, 
		ChooseTheme = 72, 
		PointOutLefty = 73, 
		PointOutDolphin = 74, 
		PurchaseDolphin = 75, 
		ExplainFurniture = 76, 
		PointOutVenueManager = 77,
		TalkToVenueManager = 78, 
		ArriveAtSantaBarbara = 79,
		//END
		EndTutorial = 255,
	};

	//QUESTS
	public const string TUTORIAL_QUEST_NAME = "Admire Clouds";

	//PRESET POSITIONS
	public const float COFFEE_SHOP_X_POS = 600F;
	public const float RUBY_X_POS = 1400F;

	//DIALOG COMPLETION TRIGGERS
	public const string DIALOG_TRIGGER_IS_TALKING_TO_RUBY_2_EXPLAIN_CHARM = "explaincharm";
	/// <summary>
	/// These strings are variable keys read through gtVariableTable by IsTriggerSet. Several
	/// constants share one key, so setting "putonbreak" satisfies both the TalkToRuby branch and
	/// the ExplainCharm branch of OnVariableChange.
	/// </summary>
	public const string DIALOG_TRIGGER_IS_TALKING_TO_RUBY_2_PUT_ON_BREAK = "putonbreak";
	public const string DIALOG_TRIGGER_IS_EXPLAINING_CHARM_2_PUT_ON_BREAK_1 = "putonbreak";
	public const string DIALOG_TRIGGER_IS_EXPLAINING_CHARM_2_PUT_ON_BREAK_2 = "putonbreak";
	public const string DIALOG_TRIGGER_IS_PUT_ON_BREAK_2_EXPLAIN_QUEST_COMPLETION = "openphoneforclosetapp";
	public const string DIALOG_TRIGGER_IS_TALKING_TO_RUBY_AFTER_CHANGING_2_PAN_TO_PRIVOMEX = "pantokaty";
	public const string DIALOG_TRIGGER_IS_PANNING_FROM_PRIVOMEX_2_SING_FOR_PRIVOMEX = "singforkaty";
	public const string DIALOG_TRIGGER_IS_SINGING_FOR_PRIVOMEX_2_FINISH_SINGING_FOR_PRIVOMEX = "finishsingingforkaty";
	public const string DIALOG_TRIGGER_DID_ENTER_MOMS_GARAGE_2_START_RECORDING = "startrecording";
	/// <summary>
	/// Besides OnVariableChange, this key is read directly by IsMomsGarageExitDisabled, so setting
	/// it also unlocks the garage exit whatever the current step is.
	/// </summary>
	public const string DIALOG_TRIGGER_FIRST_RECORDING_COMPLETE = "completerecording";
	public const string DIALOG_TRIGGER_DID_MAKE_CALL_2_EXPLAIN_TRAVEL_APP = "explaintravelapp";
	public const string DIALOG_TRIGGER_DID_ENTER_CLEAR_MUSIC_MANAGEMENT_2_FINISH_TALKING_TO_SIMONE = "finishtalkingtosimone";
	public const string DIALOG_TRIGGER_IS_TALKING_ABOUT_PRIVOMEX_VISION_2_POINT_OUT_DISABLING_PRIVOMEX_VISION_1 = "pointoutdisablingkatyvision";
	public const string DIALOG_TRIGGER_IS_TALKING_ABOUT_PRIVOMEX_VISION_2_POINT_OUT_DISABLING_PRIVOMEX_VISION_2 = "pointoutdisablingkatyvision";

	//TUTORIAL MARKERS
	TutorialMarker santaBarbaraPlayerMarker;
	/// <summary>
	/// Most markers are scene objects looked up by exact GameObject name in GetTutorialMarkers. The
	/// ui button markers (inspiration, quests, closet, contacts, contact list, travel, WeHo) and
	/// the concert theme markers are instead pushed in through the Set...Marker methods. Each field
	/// keeps its last value until one of these replaces it.
	/// </summary>
	TutorialMarker santaBarbaraBubblePromptMarker;
	TutorialMarker santaBarbaraBubbleArrowMarker;
	TutorialMarker santaBarbaraCoffeeSwipeMarker;
	TutorialMarker santaBarbaraCoffeeShopMarker;
	TutorialMarker santaBarbaraCoffeeShopArrowMarker;
	TutorialMarker uiInspirationMarker;
	TutorialMarker uiMarker;
	TutorialMarker uiQuestsButtonMarker;
	TutorialMarker uiClosetButtonMarker;
	TutorialMarker closetMarker;
	TutorialMarker outfitMarker;
	TutorialMarker uiClosePhoneMarker;
	TutorialMarker uiClosetExitMarker;
	TutorialMarker uiPhoneMarker;
	TutorialMarker riseAndGrindRubyArrowMarker;
	TutorialMarker riseAndGrindRubyMarker;
	TutorialMarker riseAndGrindPlayerMarker;
	TutorialMarker riseAndGrindCharmOptionMarker;
	TutorialMarker riseAndGrindProjectMarker;
	TutorialMarker riseAndGrindExitMarker;
	TutorialMarker santaBarbaraMomsGarageMarker;
	TutorialMarker santaBarabaMomsGarageArrowMarker;
	TutorialMarker momsGarageMarker;
	TutorialMarker momsGarageFriendMarker;
	TutorialMarker momsGarageFriendBubbleMarker;
	TutorialMarker uiContactsButtonMarker;
	TutorialMarker uiContactListMarker;
	TutorialMarker momsGarageExitMarker;
	TutorialMarker uiTravelButtonMarker;
	TutorialMarker uiWeHoButtonMarker;
	TutorialMarker westHollywoodMarker;
	TutorialMarker westHollywoodArrowMarker;
	TutorialMarker privomexVisionMarker;
	TutorialMarker privomexVisionArrowMarker;
	TutorialMarker westHollywoodPrivomexMarker;
	TutorialMarker concertThemeArrowMarker;
	TutorialMarker concertThemeMarker;
	TutorialMarker birdBeachDolphinMarker;
	TutorialMarker birdBeachDolphinArrowMarker;
	TutorialMarker birdBeachFurnitureMarker;
	TutorialMarker birdBeachVenueManagerMarker;
	TutorialMarker birdBeachVenueManagerArrowMarker;

	//NAVIGATION BUTTONS
	NavigationButton momsGarageEntrance;
	/// <summary>
	/// OnLevelWasLoaded resets these to null on every scene load, finds them again by name and sets
	/// each one's active state from the lock predicates. A step that unlocks an exit therefore has
	/// to activate the button itself if the scene is already loaded.
	/// </summary>
	NavigationButton apartmentEntrance;
	NavigationButton riseAndGrindEntrance;
	NavigationButton riseAndGrindExit;
	NavigationButton momsGarageExit;
	NavigationButton bigMamasEntrance;
	NavigationButton theMoxieEntrance;
	NavigationButton clearMusicManagementExit;

	//Set at Awake
	// Nothing places the manager in a scene, so the first use creates it.
	public static WELBEREXTutorialManager Instance
	{
		get
		{
			if (instance == null)
			{
				// AddComponent runs Awake at once, and Awake assigns instance, so the return below
				// sees the newly created component.
				new GameObject("TutorialManager").AddComponent<WELBEREXTutorialManager>();
			}
			return instance;
		}
		set { instance = value; }
	}
	static WELBEREXTutorialManager instance;

	/// <summary>
	/// The only progress state. It starts as NULL (0), which counts as below every lock threshold,
	/// until ReadyTutorial or LoadTutorialProgress sets it. Every predicate and the saved progress
	/// number read this field.
	/// </summary>
	TutorialTask currentTask;
	/// <summary>
	/// At most one prompt or confirmation box is tracked at a time. PromptUser and ConfirmUser
	/// close the previous one before opening theirs.
	/// </summary>
	Window currentWindow;
	/// <summary>
	/// Registered through SetLastDialogBubble. PointOutRuby opens it again and then clears it, so
	/// it is reopened at most once.
	/// </summary>
	DialogueBubble lastDialogueBubble;
	/// <summary>
	/// The one arrow or swipe animation the manager tracks. DestroyCurrentAnimation destroys its
	/// GameObject and clears the field.
	/// </summary>
	TutorialAnimation currentAnimation;
	UIButton phoneCloseButton;
	WELBEREXConcertPC concertProjectController;
	/// <summary>
	/// Set by LoadTutorialProgress for any unfinished saved state. RestoreTutorialState consumes it
	/// on the next OnLocationChanged, and while it is set OnExitLocation ignores exits.
	/// </summary>
	bool restoreOnLevelLoad = false;
	/// <summary>
	/// CanSaveCurrentState compares against this, so a step is sent to the server once per change
	/// rather than every frame.
	/// </summary>
	private TutorialTask lastSavedTask;

	// Use this for initialization
	void Awake () 
	{
		// Only the first component becomes the instance. DontDestroyOnLoad keeps it, along with
		// its currentTask, across scene loads.
		if (instance == null) 
		{
			Instance = this;
			DontDestroyOnLoad (this);
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, but CanSaveCurrentState lets a request through only when
		// currentTask differs from the last saved step, a server host is known and the step is not
		// NULL.
		SaveTutorialProgress ();
	}

	/// <summary>
	/// Enters a step: it draws that step's prompt and animation, then records it. When resuming is
	/// true (a rebuild after loading), several cases check the scene or the world and redirect by
	/// setting foundTask false and replacing tutorialTask, and the switch runs again on the new
	/// step. For example, a resume saved at GoToTheCloset becomes ExitCloset, which closes the
	/// prompt and animation. Only the final step is stored in currentTask, and analytics ids are
	/// sent only when not resuming.
	/// </summary>
	void StartTask(TutorialTask tutorialTask, bool resuming = false) 
	{
		// Asking for the step that is already current does nothing, so repeated events do not
		// rebuild prompts. A resume must bypass this check because LoadTutorialProgress has
		// already put the saved step in currentTask.
		if (tutorialTask != currentTask || resuming) 
		{
			bool foundTask = false;
			// Zero means no analytics step for this task. Only a nonzero value is logged, and only
			// when not resuming, so a restore never re-logs a step. The numbers are analytics step
			// ids, not enum values: ExplainContacts logs 32, and 25 and 41 to 44 are never sent
			// from here.
			int tutorialStepComplete = 0;
			// Every redirect in the cases below ends at a case that leaves foundTask true. A new
			// redirect that led back to a step already visited in the same call would keep this
			// loop running forever.
			while (!foundTask) {
				foundTask = true;

				switch (tutorialTask) {
				case TutorialTask.TutorialReady:
					{
						// The tutorial quest is found by the hash of its name. The three
						// tutorial-controlled HUDs start hidden and are enabled later by
						// ExplainPhone, ExplainQuestHUD and ExplainPrivomexVision.
						QuestDataManager.Instance.StartQuest (gtHelpers.Hash (TUTORIAL_QUEST_NAME));

						PrivomexVisionHud.Instance.Disable ();
						PhoneHud.Instance.Disable ();
						QuestHud.Instance.Disable ();

						// If the opening task bubble is already gone on a resume, the bubble steps
						// are skipped and the tutorial goes straight to the swipe toward the
						// coffee shop.
						if (resuming) {
							TaskBubble[] bubbles = FindObjectsOfType (typeof(TaskBubble)) as TaskBubble[];
							if (bubbles.Length == 0) {
								foundTask = false;
								tutorialTask = TutorialTask.SwipeToCoffeeShop;
							}
						}
						break;
					}
				case TutorialTask.RequestBubbleTap:
					{
						// With no TaskBubble left in the scene, the tap request cannot be met, so
						// the step jumps to SwipeToCoffeeShop.
						TaskBubble[] bubbles = FindObjectsOfType (typeof(TaskBubble)) as TaskBubble[];
						if (bubbles.Length == 0) 
						{
							foundTask = false;
							tutorialTask = TutorialTask.SwipeToCoffeeShop;
						}
						else 
						{
							PromptUser (Localization.Get ("LOC_TUT_HEADER_01"), Localization.Get ("LOC_TUT_BODY_01"), santaBarbaraPlayerMarker);
							
							currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (santaBarbaraBubbleArrowMarker);
							tutorialStepComplete = 6;
						}
						break;
					}
				case TutorialTask.ExplainTapBubble:
					{
						TaskBubble[] bubbles = FindObjectsOfType (typeof(TaskBubble)) as TaskBubble[];
						if (bubbles.Length == 0) 
						{
							foundTask = false;
							tutorialTask = TutorialTask.SwipeToCoffeeShop;
						}
						else 
						{
							DestroyCurrentAnimation ();
							
							PromptUser (Localization.Get ("LOC_TUT_HEADER_01A"), Localization.Get ("LOC_TUT_BODY_01A"), santaBarbaraBubblePromptMarker);
						}
						break;
					}
				case TutorialTask.ExplainTapFlowers:
					{
						// The flowers explanation is shown only while rewards are still active.
						// With a count of 0 the tutorial moves on to the swipe.
						if (gtRewardManager.Instance.ActiveRewardCount () > 0) {
							PromptUser (Localization.Get ("LOC_TUT_HEADER_03"), Localization.Get ("LOC_TUT_BODY_03"), santaBarbaraBubblePromptMarker);
							
							tutorialStepComplete = 7;
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.SwipeToCoffeeShop;
						}
						break;
					}
				case TutorialTask.ExplainInspiration:
					{
						// ConfirmUser's Next callback moves from this step to SwipeToCoffeeShop;
						// no other event does.
						ConfirmUser (Localization.Get ("LOC_TUT_HEADER_04"), Localization.Get ("LOC_TUT_BODY_04"), Localization.Get ("LOC_UI_NEXT"));

						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiInspirationMarker);
						tutorialStepComplete = 8;
					}
					break;
				case TutorialTask.SwipeToCoffeeShop: 
					{
						// On a fresh run, or on a resume on the Santa Barbara exterior, the swipe
						// prompt is drawn. A resume anywhere else means the player is already
						// inside, so the step becomes ExplainPhone.
						if (!resuming || Application.loadedLevelName == "SantaBarbara_Exterior_normal") {
							DestroyCurrentAnimation ();
							PromptUser (Localization.Get ("LOC_TUT_HEADER_05"), Localization.Get ("LOC_TUT_BODY_05"), santaBarbaraBubblePromptMarker);

							currentAnimation = TutorialAnimation.CreateRainbowSwipeAnimation (santaBarbaraCoffeeSwipeMarker);

							// The entrance may have been hidden when the scene loaded, because
							// IsRiseAndGrindEntranceDisabled was still true then, so it is shown
							// here as soon as this step starts.
							if (riseAndGrindEntrance != null) {
								riseAndGrindEntrance.gameObject.SetActive (true);
							}
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.ExplainPhone;
							// Until currentTask is overwritten at the end of StartTask, anything
							// called from the ExplainPhone case reads EnterCoffeeShop. That is the
							// step at which IsPhoneDisabled turns false.
							currentTask = TutorialTask.EnterCoffeeShop;
						}
						break;
					}
				case TutorialTask.InviteToCoffeeShop: 
					{
						DestroyCurrentAnimation ();
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (santaBarbaraCoffeeShopArrowMarker);

						PromptUser (Localization.Get ("LOC_TUT_HEADER_06"), Localization.Get ("LOC_TUT_BODY_06"), santaBarbaraCoffeeShopMarker);

						tutorialStepComplete = 9;
						break;
					}
				// No prompt is shown here. OnLocationChanged sees DidEnterCoffeeShop once the
				// coffee shop scene loads and moves on to ExplainPhone.
				case TutorialTask.EnterCoffeeShop:
					{
						DestroyCurrentAnimation ();

						tutorialStepComplete = 10;
						break;
					}
				case TutorialTask.ExplainPhone :
					{
						PhoneHud.Instance.Enable ();
						// FindObjectsOfType skips inactive objects, so the marker scan runs after
						// the phone HUD is enabled.
						GetTutorialMarkers ();
						
						PromptUser (Localization.Get ("LOC_TUT_HEADER_07"), Localization.Get ("LOC_TUT_BODY_07"), uiMarker);
						
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiPhoneMarker);

						tutorialStepComplete = 11;
						break;
					}
				case TutorialTask.ExplainQuestsApp: 
					{
						DestroyCurrentAnimation ();

						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiQuestsButtonMarker);
						PromptUser (Localization.Get ("LOC_TUT_HEADER_08"), Localization.Get ("LOC_TUT_BODY_08"), uiMarker);

						tutorialStepComplete = 12;
						break;
					}
				case TutorialTask.ExplainQuestList : 
					{
						DestroyCurrentAnimation ();

						ConfirmUser (Localization.Get ("LOC_TUT_HEADER_08"), Localization.Get ("LOC_TUT_BODY_09"), Localization.Get ("LOC_UI_NEXT"));

						tutorialStepComplete = 13;
						break;
					}
				// phoneCloseButton is used without a null check, so SetPhoneCloseButton must have
				// run before this step starts.
				case TutorialTask.PointOutPhoneCloseButton :
					{
						GetTutorialMarkers ();

						PromptUser (Localization.Get ("LOC_TUT_HEADER_07"), Localization.Get ("LOC_TUT_BODY_10"), uiMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiClosePhoneMarker);

						phoneCloseButton.gameObject.SetActive (true);
						
						break;
					}
				// This step is reached through the SwipeToRuby method. The next camera swipe, seen
				// by OnCameraMove through IsSwipingToRuby, moves on to PointOutRuby.
				case TutorialTask.SwipeToRuby: 
					{
						CloseCurrentPrompt ();
						DestroyCurrentAnimation ();
						
						PromptUser (Localization.Get ("LOC_TUT_HEADER_09"), Localization.Get ("LOC_TUT_BODY_11"), riseAndGrindPlayerMarker);
						currentAnimation = TutorialAnimation.CreateRainbowSwipeAnimation (riseAndGrindPlayerMarker);

						tutorialStepComplete = 14;
						break;
					}
				case TutorialTask.PointOutRuby: 
					{
						DestroyCurrentAnimation ();
						
						
						PromptUser (Localization.Get ("LOC_TUT_HEADER_09"), Localization.Get ("LOC_TUT_BODY_12"), riseAndGrindRubyMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (riseAndGrindRubyArrowMarker);
						
						// This reopens the NPC bubble registered through SetLastDialogBubble, then
						// forgets it so a later entry into this step does not open it again.
						if (lastDialogueBubble != null) {
							lastDialogueBubble.Open ();
						}
						lastDialogueBubble = null;
						
						tutorialStepComplete = 15;
						break;
					}
				case TutorialTask.TalkToRuby:
					{
						if (!resuming) {
							DestroyCurrentAnimation ();
							
							CloseCurrentPrompt ();
						} else {
							// On a resume, if the "Baby Got Backup" quest is active, the player
							// has already moved past Ruby, so the tutorial jumps ahead to
							// FinishSingingForPrivomex.
							var activeQuests = QuestDataManager.Instance.GetActiveQuests ();
							foreach (var quest in activeQuests) 
							{
								if (quest.linkedQuest.questName == "Baby Got Backup") {
									foundTask = false;
									tutorialTask = TutorialTask.FinishSingingForPrivomex;
								}
							}
						}
						
						tutorialStepComplete = 16;
						break;
					}
				// No analytics id is set for this step. OnVariableChange leaves it when
				// "putonbreak" or "openphoneforclosetapp" becomes nonzero.
				case TutorialTask.ExplainCharm :
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_10"), Localization.Get ("LOC_TUT_BODY_13"), riseAndGrindRubyMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (riseAndGrindCharmOptionMarker);
						break;
					}
				case TutorialTask.PutOnBreak : 
					{
						DestroyCurrentAnimation ();

						CloseCurrentPrompt ();

						tutorialStepComplete = 17;
						break;
					}
				case TutorialTask.ExplainQuestCompletion : 
					{
						// On a resume the completion message is skipped and the flow continues at
						// opening the phone for the closet app.
						if (!resuming) {
							PromptUser (Localization.Get ("LOC_TUT_HEADER_COMPLETING_QUESTS"), Localization.Get ("LOC_TUT_BODY_COMPLETING_QUESTS"), riseAndGrindRubyMarker);
							tutorialStepComplete = 18;
						} else {
							tutorialTask = TutorialTask.OpenPhoneForClosetApp;
							foundTask = false;
						}
						break;
					}
				// No analytics id is set here. The next logged id in this stretch is
				// OpenClosetApp's 19.
				case TutorialTask.OpenPhoneForClosetApp : 
					{		
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiPhoneMarker);
						PromptUser (Localization.Get ("LOC_TUT_HEADER_11"), Localization.Get ("LOC_TUT_BODY_14"), uiMarker);
					}
					break;
				case TutorialTask.OpenClosetApp : 
					{
						DestroyCurrentAnimation ();
						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiClosetButtonMarker);
						PromptUser (Localization.Get ("LOC_TUT_HEADER_12"), Localization.Get ("LOC_TUT_BODY_15"), uiMarker);

						tutorialStepComplete = 19;
						break;
					}
				case TutorialTask.GoToTheCloset : 
					{
						// A resume saved while heading to the closet skips ahead to ExitCloset, so
						// the outfit change counts as done.
						if (!resuming) {
							CloseCurrentPrompt ();
							tutorialStepComplete = 20;
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.ExitCloset;
						}
						break;
					}
				case TutorialTask.ArriveInTheCloset : 
					{
						// The markers are scanned again so that closet scene markers, such as the
						// closet exit marker, are picked up.
						GetTutorialMarkers ();
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (outfitMarker);

						// The arrow is moved two levels up its hierarchy. Assigning
						// transform.parent keeps the world position. This needs the arrow to be
						// created with both a parent and a grandparent, because a null parent on
						// either pass throws.
						for (int i = 0; i < 2; i++) {
							currentAnimation.transform.parent = currentAnimation.transform.parent.parent;
						}
						PromptUser (Localization.Get ("LOC_TUT_HEADER_13"), Localization.Get ("LOC_TUT_BODY_16"), uiMarker);
						tutorialStepComplete = 21;
						break;
					}
				case TutorialTask.ChangeOutfit : 
					{
						DestroyCurrentAnimation ();
						
						PromptUser (Localization.Get ("LOC_TUT_HEADER_14"), Localization.Get ("LOC_TUT_BODY_17"), uiMarker);
						// The scan runs again after the cart is activated, because
						// FindObjectsOfType finds only active objects and uiClosetExitMarker must
						// be found before the arrow is created.
						CustomizationCartController.Instance.parentCart.gameObject.SetActive (true);
						
						GetTutorialMarkers ();
						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiClosetExitMarker);

						break;
					}
				case TutorialTask.ExitCloset : 
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();

						tutorialStepComplete = 22;
						break;
					}
				case TutorialTask.ReturnToCoffeeShop :
					{
						// The body text here is the same as in PointOutRuby; only the header
						// differs.
						PromptUser (Localization.Get ("LOC_TUT_HEADER_15"), Localization.Get ("LOC_TUT_BODY_12"), riseAndGrindRubyMarker);
						break;
					}
				case TutorialTask.TalkToRubyAfterChanging : 
					{
						// A resume saved while talking to Ruby after the change jumps to
						// SingForPrivomex.
						if (!resuming) {
							CloseCurrentPrompt ();
							
							tutorialStepComplete = 23;
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.SingForPrivomex;
						}
						
						break;
					}
				case TutorialTask.PanToPrivomex :
					{
						// SetToHideOnNewData pairs with PanFromPrivomex, which reactivates the
						// dialogue box's GameObject on a fresh run.
						WELBEREXGameManager.Instance.SceneCamera.PanCameraTo (new Vector3 (-1000F, 0F, 0F), 1F);

						if (!resuming) {
							DialogueBox.CurrentDialogueBox.SetToHideOnNewData ();
						}
						break;
					}
				case TutorialTask.PanFromPrivomex :
					{
						WELBEREXGameManager.Instance.SceneCamera.PanCameraTo (new Vector3 (2222F, 0F, 0F), 0.5F);
						
						// A pan started by a resumed run has no dialogue box to show again.
						if (!resuming && DialogueBox.CurrentDialogueBox != null) {
							DialogueBox.CurrentDialogueBox.gameObject.SetActive (true);
						}
						break;
					}
				case TutorialTask.SingForPrivomex :
					{
						// OnVariableChange moves on from here, and from ExplainTasks or
						// TaskComplete, once "finishsingingforkaty" is set.
						tutorialStepComplete = 24;
						break;
					}
				case TutorialTask.ExplainTasks:
					{
						// On a resume the task prompt is not redrawn; TaskComplete just closes
						// whatever prompt is open.
						if (!resuming) {
							PromptUser (Localization.Get ("LOC_TUT_HEADER_COMPLETE_ACTIONS"), Localization.Get ("LOC_TUT_BODY_COMPLETE_ACTIONS"), riseAndGrindProjectMarker);
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.TaskComplete;
						}
					}
					break;
				case TutorialTask.TaskComplete :
					{
						CloseCurrentPrompt ();
						break;
					}
				case TutorialTask.FinishSingingForPrivomex :
					{
						// On a fresh run the coffee shop exit is shown with an arrow. On a resume
						// on the exterior the player has already left, so the step becomes
						// ExitCoffeShop. On any other resume nothing is drawn; OnLevelWasLoaded
						// activates that exit whenever currentTask is at or past
						// FinishSingingForPrivomex.
						if (!resuming) {
							if (riseAndGrindExit != null) {
								riseAndGrindExit.gameObject.SetActive (true);
							}
							
							currentAnimation = TutorialAnimation.CreateTutorialArrowLeftAnimation (riseAndGrindExitMarker);
						} else if (Application.loadedLevelName == "SantaBarbara_Exterior_normal") {
							foundTask = false;
							tutorialTask = TutorialTask.ExitCoffeShop;
						}
						
						tutorialStepComplete = 26;
						break;
					}
				case TutorialTask.ExitCoffeShop :
					{
						if (!resuming) {
							DestroyCurrentAnimation ();
						} else if (Application.loadedLevelName == "SantaBarbara_MomsGarage_normal") {
							foundTask = false;
							tutorialTask = TutorialTask.GoToMomsGarage;
						}
					}
					break;
				case TutorialTask.PointOutMomsGarage : 
					{
						if (!resuming || Application.loadedLevelName == "SantaBarbara_Exterior_normal") {
							// While a notification is showing, return leaves StartTask before
							// currentTask is set. The step is not entered and nothing is logged,
							// so a later call for the same step tries again.
							if (!NotificationManager.Instance.IsNotificationActive) {
								PromptUser (Localization.Get ("LOC_TUT_HEADER_16"), Localization.Get ("LOC_TUT_BODY_18"), santaBarbaraMomsGarageMarker);
								
								if (momsGarageEntrance != null) {
									momsGarageEntrance.gameObject.SetActive (true);
								}
								
								currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (santaBarabaMomsGarageArrowMarker);
							} else {
								return;
							}
						} else {
							// A resume saved at PointOutMomsGarage outside the exterior scene is
							// treated as already being in the garage.
							foundTask = false;
							tutorialTask = TutorialTask.GoToMomsGarage;
						}
					}
					break;
				case TutorialTask.GoToMomsGarage : 
					{
						CloseCurrentPrompt ();
						DestroyCurrentAnimation ();
						
						tutorialStepComplete = 27;
						break;
					}
				// StartRecording has no case, so it only becomes currentTask. Song types and
				// titles follow through their own public methods.
				case TutorialTask.ExplainSongTypes : 
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_17"), Localization.Get ("LOC_TUT_BODY_19"), momsGarageMarker);

						tutorialStepComplete = 28;
						break;
					}
				case TutorialTask.ExplainSongTitles : 
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_18"), Localization.Get ("LOC_TUT_BODY_20"), momsGarageMarker);

						tutorialStepComplete = 29;
						break;
					}
				case TutorialTask.ChooseSong : 
					{
						CloseCurrentPrompt ();

						tutorialStepComplete = 30;
						break;
					}
				case TutorialTask.ExplainFriendsBubble : 
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_19"), Localization.Get ("LOC_TUT_BODY_21"), momsGarageFriendMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (momsGarageFriendBubbleMarker);

						tutorialStepComplete = 31;
						break;
					}
				// Skipping and tapping the friends bubble clear the same UI. The tutorial's next
				// move comes from OnVariableChange once "completerecording" is set, because
				// DidPointOutFriendsBubble covers both steps.
				case TutorialTask.SkipFriendsBubble: 
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();
						break;
					}
				case TutorialTask.TapFriendsBubble: 
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();
						break;
					}
				case TutorialTask.ExplainContacts :
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_15B"), Localization.Get ("LOC_TUT_BODY_15B"), momsGarageFriendMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiPhoneMarker);

						tutorialStepComplete = 32;
						break;
					}
				case TutorialTask.PointOutContactsApp : 
					{
						// A resume saved here drops back to SkipFriendsBubble, which only clears
						// the prompt and arrow.
						if (!resuming) {
							DestroyCurrentAnimation ();
							CloseCurrentPrompt ();
							currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiContactsButtonMarker);
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.SkipFriendsBubble;
						}
						break;
					}
				case TutorialTask.PointOutContactList : 
					{
						if (!resuming) {
							DestroyCurrentAnimation ();
							PromptUser (Localization.Get ("LOC_TUT_HEADER_CONTACTS"), Localization.Get ("LOC_TUT_BODY_CONTACTS1"), uiMarker);
							currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (uiContactListMarker);

							for (int i = 0; i < 2; i++)
								currentAnimation.transform.parent = currentAnimation.transform.parent.parent;
						} else {
							// A resume saved in the contact list goes straight to the garage exit
							// step.
							foundTask = false;
							tutorialTask = TutorialTask.PointOutGarageExit;
						}
						break;
					}
				case TutorialTask.PointOutSkills : 
					{
						if (!resuming) {
							DestroyCurrentAnimation ();
							PromptUser (Localization.Get ("LOC_TUT_HEADER_15B"), Localization.Get ("LOC_TUT_BODY_15B"), uiMarker);
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.PointOutGarageExit;
						}
						break;
					}
				case TutorialTask.PointOutGarageExit : 
					{
						// The prefix check matches any MomsGarage scene variant. Outside it the
						// player has already left, so the step becomes ExpectCall.
						if (Application.loadedLevelName.StartsWith ("SantaBarbara_MomsGarage")) {
							DestroyCurrentAnimation ();
							CloseCurrentPrompt ();
							
							if (momsGarageExit != null) 
							{
								momsGarageExit.gameObject.SetActive (true);
							}
							
							currentAnimation = TutorialAnimation.CreateTutorialArrowLeftAnimation (momsGarageExitMarker);
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.ExpectCall;
						}
					}
					break;
				case TutorialTask.ExitMomsGarage : 
					{
						DestroyCurrentAnimation ();

						tutorialStepComplete = 33;
						break;
					}
				case TutorialTask.ExpectCall : 
					{
						// On a fresh run the markers are scanned again in the new scene and the
						// arrow points at the phone for the incoming call.
						if (!resuming) {
							GetTutorialMarkers ();

							currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiPhoneMarker);
						} else if (Application.loadedLevelName.StartsWith ("SantaBarbara_MomsGarage")) {
							foundTask = false;
							tutorialTask = TutorialTask.PointOutGarageExit;
						}
					}
					break;
				case TutorialTask.MakeCall : 
					{
						DestroyCurrentAnimation ();
						
						break;
					}
				// The Next button moves on to ExplainTravelApp through ConfirmUser's callback.
				// This is also the first step at which IsCurrentQuestDisabled is false, matching
				// the QuestHud enable here.
				case TutorialTask.ExplainQuestHUD :
					{
						ConfirmUser (Localization.Get ("LOC_TUT_HEADER_TODO"), Localization.Get ("LOC_TUT_BODY_TODO"), Localization.Get ("LOC_UI_NEXT"));
						QuestHud.Instance.Enable ();
						
						break;
					}
				case TutorialTask.ExplainTravelApp : 
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_TRAVELING_STYLE"), Localization.Get ("LOC_TUT_BODY_TRAVELING_STYLE"), uiMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (uiPhoneMarker);

						break;
					}
				case TutorialTask.PointOutTravelApp : 
					{
						DestroyCurrentAnimation ();
						currentAnimation = TutorialAnimation.CreateTutorialArrowUpAnimation (uiTravelButtonMarker);
						
						break;
					}
				case TutorialTask.PointOutWeHo : 
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();

						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (uiWeHoButtonMarker);

						// Same two-level reparenting, applied to the West Hollywood button arrow, which a
						// resumed run (the travel app closed, no marker) does not have.
						for (int i = 0; currentAnimation != null && i < 2; i++) {
							currentAnimation.transform.parent = currentAnimation.transform.parent.parent;
						}
						break;
					}
				case TutorialTask.GoToWeHo : 
					{
						CloseCurrentPrompt ();
						DestroyCurrentAnimation ();
						
						tutorialStepComplete = 34;
						break;
					}
				case TutorialTask.ArriveAtWeHo :
					{
						PromptUser (Localization.Get ("LOC_TUT_HEADER_21A"), Localization.Get ("LOC_TUT_BODY_23A"), westHollywoodMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (westHollywoodArrowMarker);
						break;
					}
				case TutorialTask.EnterClearMusicManagement : 
					{
						CloseCurrentPrompt ();
						DestroyCurrentAnimation ();
						
						tutorialStepComplete = 35;
						break;
					}
				// On a fresh run the office exit is shown now. OnLevelWasLoaded would have hidden
				// it, because IsClearMusicManagementExitDisabled was still true when the scene
				// loaded.
				case TutorialTask.FinishTalkingToSimone : 
					{
						if (!resuming) {
							if (clearMusicManagementExit != null)
								clearMusicManagementExit.gameObject.SetActive (true);
							
							tutorialStepComplete = 36;
						} else {
							foundTask = false;
							// A resume saved after the talk is treated as having left the office;
							// that case draws nothing.
							tutorialTask = TutorialTask.ExitClearMusicManagement;
						}
						
						break;
					}
				case TutorialTask.ExitClearMusicManagement :
					{

						break;
					}
				case TutorialTask.ExplainPrivomexVision :
					{
						// The HUD is enabled before the marker scan so that the PrivomexVision
						// markers, if they sit inside it, are active and can be found.
						PrivomexVisionHud.Instance.Enable ();

						GetTutorialMarkers ();
						PromptUser (Localization.Get ("LOC_TUT_HEADER_22"), Localization.Get ("LOC_TUT_BODY_24"), privomexVisionMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowDownAnimation (privomexVisionArrowMarker);

						break;
					}
				case TutorialTask.ActivatePrivomexVision :
					{
						// On a resume this step and the two after it restart at
						// ExplainPrivomexVision, which redraws the HUD, prompt and arrow.
						if (!resuming) {
							CloseCurrentPrompt ();
							DestroyCurrentAnimation ();
							tutorialStepComplete = 37;
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.ExplainPrivomexVision;
						}

						break;
					}

				// The movie itself is played by PlayPrivomexVisionMovie after it calls StartTask;
				// this case only records the step.
				case TutorialTask.PlayPrivomexVisionMovie :
					{
						break;
					}
				case TutorialTask.PointOutPrivomex : 
					{
						if (!resuming) {
							currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (westHollywoodPrivomexMarker);
							tutorialStepComplete = 38;
						} 
						else {
							foundTask = false;
							tutorialTask = TutorialTask.ExplainPrivomexVision;
						}
						break;
					}
				case TutorialTask.TalkAboutPrivomexVision :
					{
						if (!resuming) {
							DestroyCurrentAnimation ();
						} else {
							foundTask = false;
							tutorialTask = TutorialTask.ExplainPrivomexVision;
						}

						break;
					}
				case TutorialTask.ExplainDisablePrivomexVision :
					{
						if (!resuming) {
							PromptUser (Localization.Get ("LOC_TUT_HEADER_23"), Localization.Get ("LOC_TUT_BODY_25"), privomexVisionMarker);
							tutorialStepComplete = 39;
						} else {
							foundTask = false;
							// A resume saved during the explanation of turning PrivomexVision off
							// goes on to ReturnToNormal, which unlocks the WeHo exits.
							tutorialTask = TutorialTask.ReturnToNormal;
						}
						
						break;
					}
				case TutorialTask.ReturnToNormal :
					{
						// ReturnToNormal is the threshold of AreWehoExitsDisabled, so the two
						// entrances found at load are shown here without a scene reload.
						CloseCurrentPrompt ();
						
						if (theMoxieEntrance != null) {
							theMoxieEntrance.gameObject.SetActive (true);
						}
						
						if (bigMamasEntrance != null) {
							bigMamasEntrance.gameObject.SetActive (true);
						}

						break;
					}
				// This step is entered from OnLevelWasLoaded, which logs step 40 itself.
				case TutorialTask.ArriveAtSantaBarbara :
					{
						CloseCurrentPrompt ();
						break;
					}
				case TutorialTask.ExplainConcertTheme : 
					{
						// On a resume nothing is drawn for the theme step; only currentTask is
						// set.
						if (!resuming) {
							GetTutorialMarkers ();
							
							currentAnimation = TutorialAnimation.CreateTutorialArrowLeftAnimation (concertThemeArrowMarker);
							PromptUser (Localization.Get ("LOC_TUT_HEADER_26"), Localization.Get ("LOC_TUT_BODY_27"), concertThemeMarker);
						}
						
						break;
					}
				case TutorialTask.ChooseTheme :
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();
						
						tutorialStepComplete = 45;
						break;
					}
				case TutorialTask.PointOutLefty : 
					{
						break;
					}
				case TutorialTask.PointOutDolphin ://At Venue
					{
						// OnLocationChanged reaches this step when the venue scene loads while
						// DidChooseTheme is true.
						currentAnimation = TutorialAnimation.CreateTutorialArrowLeftAnimation (birdBeachDolphinArrowMarker);
						PromptUser (Localization.Get ("LOC_TUT_HEADER_27"), Localization.Get ("LOC_TUT_BODY_28"), birdBeachDolphinMarker);
						
						tutorialStepComplete = 46;
						break;
					}
				case TutorialTask.PurchaseDolphin ://When buying Dolphin
					{
						DestroyCurrentAnimation ();
						break;
					}
				case TutorialTask.ExplainFurniture :
					{
						ConfirmUser (Localization.Get ("LOC_TUT_HEADER_28"), Localization.Get ("LOC_TUT_BODY_29"), Localization.Get ("LOC_UI_NEXT"));
						
						tutorialStepComplete = 47;
						break;
					}
				case TutorialTask.PointOutVenueManager :
					{
						CloseCurrentPrompt ();
						
						PromptUser (Localization.Get ("LOC_TUT_HEADER_29"), Localization.Get ("LOC_TUT_BODY_30"), birdBeachVenueManagerMarker);
						currentAnimation = TutorialAnimation.CreateTutorialArrowRightAnimation (birdBeachVenueManagerArrowMarker);

						// The project bubble is created only if SetConcertProjectController has
						// registered a controller.
						if (concertProjectController != null) {
							concertProjectController.CreateProjectDialogBubble ();
						}
			
						break;
					}
				case TutorialTask.TalkToVenueManager :
					{
						DestroyCurrentAnimation ();
						CloseCurrentPrompt ();
						break;
					}
				case TutorialTask.EndTutorial :
					{
						// The flag is set on the interstitial ad manager only here, when the last
						// step is entered. The step is logged as 100.
						WELBEREXInterstitialAdManager.Instance.IsTutorialFinished = true;
						tutorialStepComplete = 100;
						break;
					}
				// Steps with no case, such as NULL, StartRecording or an unnamed number from a
				// save, only become currentTask, with nothing drawn and nothing logged.
				default : 
					{
						break;
					}
				}
			}
			
			// Whatever step the redirects ended on is stored here, and the next Update sends it to
			// the server.
			currentTask = tutorialTask;

			// Resumes never log, and steps whose case leaves the id at 0 are not logged either.
			if (!resuming && tutorialStepComplete != 0) {
				WELBEREXGameManager.LogStepComplete(true, "tutorial", tutorialStepComplete);
			}
		}
	}

	public bool TutorialInProgress()
	{
		// Returns false both before any progress exists (NULL) and after the end.
		return currentTask != TutorialTask.NULL && currentTask != TutorialTask.EndTutorial;
	}

	/// <summary>
	/// The HUD parts that the tutorial unlocks step by step.
	/// </summary>
	public enum eTutorialUiType
	{
		UI_PrivomexVision,
		UI_Phone,
		UI_CurrentQuest,
	}

	public bool IsTutorialFinished()
	{
		return currentTask == TutorialTask.EndTutorial;
	}

	/// <summary>
	/// Whether the tutorial still keeps a phone app closed.
	/// </summary>
	public bool IsAppLocked(BtnOpenMenu.eMenuType menuType)
	{
		// Quests, Contacts, Travel and Closet each unlock at their own step. Every other menu type
		// stays locked until ReturnToNormal.
		switch (menuType)
		{
			case BtnOpenMenu.eMenuType.Quests:
				return IsQuestsAppDisabled();
			case BtnOpenMenu.eMenuType.Contacts:
				return IsContactsAppDisabled();
			case BtnOpenMenu.eMenuType.Travel:
				return IsTravelAppDisabled();
			case BtnOpenMenu.eMenuType.Closet:
				return IsClosetAppDisabled();
			default:
				return AreOtherAppsDisabled();
		}
	}

	/// <summary>
	/// Whether the tutorial still keeps a HUD part closed.
	/// </summary>
	public bool IsUiItemLocked(eTutorialUiType uiType)
	{
		// Any type other than PrivomexVision and Phone is treated as the current quest HUD.
		switch (uiType)
		{
			case eTutorialUiType.UI_PrivomexVision:
				return IsPrivomexVisionDisabled();
			case eTutorialUiType.UI_Phone:
				return IsPhoneDisabled();
			default:
				return IsCurrentQuestDisabled();
		}
	}

	public bool IsFirstTimeInCloset()
	{
		// Returns true for GoToTheCloset, ArriveInTheCloset and ChangeOutfit.
		return IsInCloset();
	}

	/// <summary>
	/// Shows or hides the HUDs the tutorial controls, as the current step allows.
	/// </summary>
	public void UpdateUI()
	{
		// Each HUD is shown exactly when its lock predicate is false. For example, at
		// EnterCoffeeShop (10) the phone HUD shows, but the quest HUD stays hidden until
		// ExplainQuestHUD (55).
		SetHudEnabled(PhoneHud.Instance, !IsPhoneDisabled());
		SetHudEnabled(PrivomexVisionHud.Instance, !IsPrivomexVisionDisabled());
		SetHudEnabled(QuestHud.Instance, !IsCurrentQuestDisabled());
	}

	private static void SetHudEnabled(Hud hud, bool enable)
	{
		// Enable or Disable is called only when the state has to change, and a missing HUD is
		// skipped, so UpdateUI can be called as often as needed.
		if (hud != null && hud.IsEnabled != enable)
		{
			if (enable)
			{
				hud.Enable();
			}
			else
			{
				hud.Disable();
			}
		}
	}

	/// <summary>
	/// A dialogue or quest set a variable: a step waiting for one of the DIALOG_TRIGGER variables
	/// moves on to the step that the trigger names.
	/// </summary>
	public void OnVariableChange()
	{
		// Only the first matching branch runs, so the order matters. From TalkToRuby, setting
		// "explaincharm" leads to ExplainCharm, and a later "putonbreak" then leads to PutOnBreak.
		// IsPutOnBreak is also true during ExplainCharm, so "openphoneforclosetapp" alone jumps
		// from ExplainCharm straight to ExplainQuestCompletion. Variables are not cleared here,
		// and a trigger whose step is already current makes StartTask do nothing.
		if (IsTalkingToRuby() && IsTriggerSet(DIALOG_TRIGGER_IS_TALKING_TO_RUBY_2_EXPLAIN_CHARM))
			ExplainCharm();
		else if (IsTalkingToRuby() && IsTriggerSet(DIALOG_TRIGGER_IS_TALKING_TO_RUBY_2_PUT_ON_BREAK))
			PutOnBreak();
		else if (IsExplainingCharm() && IsTriggerSet(DIALOG_TRIGGER_IS_EXPLAINING_CHARM_2_PUT_ON_BREAK_1))
			PutOnBreak();
		else if (IsPutOnBreak() && IsTriggerSet(DIALOG_TRIGGER_IS_PUT_ON_BREAK_2_EXPLAIN_QUEST_COMPLETION))
			ExplainQuestCompletion();
		else if (IsTalkingToRubyAfterChanging() && IsTriggerSet(DIALOG_TRIGGER_IS_TALKING_TO_RUBY_AFTER_CHANGING_2_PAN_TO_PRIVOMEX))
			PanToPrivomex();
		else if (IsPanningFromPrivomex() && IsTriggerSet(DIALOG_TRIGGER_IS_PANNING_FROM_PRIVOMEX_2_SING_FOR_PRIVOMEX))
			SingForPrivomex();
		else if ((IsSingingForPrivomex() || DidExplainTasks()) && IsTriggerSet(DIALOG_TRIGGER_IS_SINGING_FOR_PRIVOMEX_2_FINISH_SINGING_FOR_PRIVOMEX))
			FinishSingingForPrivomex();
		else if (DidEnterMomsGarage() && IsTriggerSet(DIALOG_TRIGGER_DID_ENTER_MOMS_GARAGE_2_START_RECORDING))
			StartRecording();
		else if (DidPointOutFriendsBubble() && IsTriggerSet(DIALOG_TRIGGER_FIRST_RECORDING_COMPLETE))
			PointOutGarageExit();
		else if (DidMakeCall() && IsTriggerSet(DIALOG_TRIGGER_DID_MAKE_CALL_2_EXPLAIN_TRAVEL_APP))
			ExplainTravelApp();
		else if (DidEnterClearMusicManagement() && IsTriggerSet(DIALOG_TRIGGER_DID_ENTER_CLEAR_MUSIC_MANAGEMENT_2_FINISH_TALKING_TO_SIMONE))
			FinishTalkingToSimone();
		else if (IsTalkingAboutPrivomexVision() && IsTriggerSet(DIALOG_TRIGGER_IS_TALKING_ABOUT_PRIVOMEX_VISION_2_POINT_OUT_DISABLING_PRIVOMEX_VISION_1))
			PointOutDisablingPrivomexVision();
	}

	private static bool IsTriggerSet(string trigger)
	{
		// Any nonzero value counts as set.
		return gtVariableTable.GetValue(trigger) != 0;
	}

	/// <summary>
	/// The player leaves a location (not the load before a saved step is rebuilt): going in to the
	/// coffee shop, Mom's garage or the management office, and the steps that wait for leaving the closet, the
	/// coffee shop, the garage or the management office move on.
	/// </summary>
	/// <param name="sceneName">The scene loaded next; none for a restart.</param>
	public void OnExitLocation(string sceneName = null)
	{
		// Reloading the scene the player is in leaves no location.
		if (IsRestoringTutorialState() || sceneName == Application.loadedLevelName)
			return;
		// The predicates tested here match different steps, so at most one branch applies. Leaving
		// the closet before the outfit has been changed does not advance the tutorial.
		if (IsGoingToCoffeeShop())
			EnterCoffeeShop();
		else if (HasChangedOutfit())
			ExitCloset();
		else if (IsSingingForPrivomexFinished())
			ExitCoffeeShop();
		else if (IsGoingToMomsGarage())
			GoToMomsGarage();
		else if (IsPointingOutGarageExit())
			ExitMomsGarage();
		else if (DidArriveAtWeHo())
			EnterClearMusicManagement();
		else if (DidFinishTalkingToSimone())
			ExitClearMusicManagement();
	}

	/// <summary>
	/// A new location finished loading: a saved step is rebuilt, a new player's tutorial starts, and
	/// the steps that wait for arriving there move on.
	/// </summary>
	public void OnLocationChanged(uint locationId)
	{
		// The tutorial waits for the player to be named (the avatar menu's Customize visits the closet first).
		if (WELBEREXGameManager.Instance.Player == null || !WELBEREXGameManager.Instance.Player.IsFinalized)
			return;
		// The order matters. The saved step is rebuilt first. A brand-new player then goes from
		// NULL to TutorialReady to RequestBubbleTap in this one call. The arrival checks then run
		// against whatever currentTask has become. For example, a save at EnterCoffeeShop is
		// rebuilt and then moves on to ExplainPhone.
		RestoreTutorialState();
		ReadyTutorial();
		StartTutorialForNewUser();
		// Each check here tests a different single step, so one load advances the tutorial at most
		// one arrival step, apart from the PrivomexVision movie pair.
		if (DidEnterCoffeeShop())
			ExplainPhone();
		else if (WentToCloset())
			ArriveInTheCloset();
		else if (DidExistCloset())
			ReturnToCoffeeShop();
		else if (DidExitCoffeeShop())
			PointOutMomsGarage();
		else if (DidChooseSong())
			ExplainFriendsBubble();
		else if (DidExitMomsGarage())
			ExpectCall();
		else if (DidGoToWeHo())
			ArriveAtWeHo();
		else if (DidExitClearMusicManagement() && Application.loadedLevelName == "WestHollywood_Exterior_normal")
			ExplainPrivomexVision();
		else if (DidActivatePrivomexVision())
		{
			// The movie plays to its end before the call returns.
			PlayPrivomexVisionMovie();
			PointOutPrivomex();
		}
		else if (DidChooseTheme())
			PointOutDolphin();
	}

	/// <summary>
	/// The player swiped the scene camera: along the street toward the coffee shop, or toward Ruby.
	/// </summary>
	public void OnCameraMove()
	{
		// While the tutorial is at InviteToCoffeeShop, further swipes ask for the same step, which
		// StartTask ignores.
		if (IsGoingToCoffeeShop())
			InviteToCoffeeShop();
		else if (IsSwipingToRuby())
			PointOutRuby();
	}

	/// <summary>
	/// The player tapped what the tutorial arrow pointed at: its prompt and animation go.
	/// </summary>
	public void OnArrowTargetClicked()
	{
		// This clears the UI but leaves currentTask unchanged; the step changes only through the
		// other hooks.
		CloseCurrentPrompt();
		DestroyCurrentAnimation();
	}

	/// <summary>
	/// Unity calls this after each scene load. It handles the arrival step for Santa Barbara, then
	/// re-finds the navigation buttons and shows or hides them from the locks, then re-finds the
	/// markers.
	/// </summary>
	void OnLevelWasLoaded ()
	{

		var loc = gtGameManager.currentLocation;
		if (loc != null && loc.SceneName.StartsWith("SantaBarbara_Exterior_", StringComparison.OrdinalIgnoreCase)) 
		{
			// Arriving at the Santa Barbara exterior after PrivomexVision was explained counts as the
			// arrival step. It is logged here with a literal 40, because StartTask leaves
			// tutorialStepComplete at 0 for ArriveAtSantaBarbara.
			if (DidReturnToNormal () || IsExplainingDisablePrivomexVision ()) {
				StartTask (TutorialTask.ArriveAtSantaBarbara);
				WELBEREXGameManager.LogStepComplete(true, "tutorial", 40);
			}
		}

		// Clearing first means that buttons from the previous scene are not reused, and that a
		// button missing from this scene leaves its field null for the checks below.
		momsGarageEntrance = null;
		apartmentEntrance = null;
		riseAndGrindEntrance = null;
		riseAndGrindExit = null;
		momsGarageExit = null;
		bigMamasEntrance = null;
		theMoxieEntrance = null;
		clearMusicManagementExit = null;
		
		// Buttons are matched by exact GameObject name and others are ignored. If two share a
		// name, the later one found wins.
		NavigationButton [] navigationButtons = FindObjectsOfType (typeof(NavigationButton)) as NavigationButton [];
		
		foreach (NavigationButton navigationButton in navigationButtons) 
		{
			if (navigationButton.name == "apartmentEntrance") {
				apartmentEntrance = navigationButton;
			} else if (navigationButton.name == "momsGarageEntrance") {
				momsGarageEntrance = navigationButton;
			} else if (navigationButton.name == "riseAndGrindEntrance") {
				riseAndGrindEntrance = navigationButton;
			} else if (navigationButton.name == "riseAndGrindExit") {
				riseAndGrindExit = navigationButton;
			} else if (navigationButton.name == "momsGarageExit") {
				momsGarageExit = navigationButton;
			} else if (navigationButton.name == "bigMamasEntrance") {
				bigMamasEntrance = navigationButton;
			} else if (navigationButton.name == "theMoxieEntrance") {
				theMoxieEntrance = navigationButton;
			} else if (navigationButton.name == "clearMusicManagementExit") {
				clearMusicManagementExit = navigationButton;
			} 
		}

		//ACTIVATE ENTRANCES
		if (momsGarageEntrance != null) {
			// Each button's active state is the inverse of its lock. For example, with a saved
			// step of PointOutMomsGarage (38), the garage entrance (threshold 38) and the coffee
			// shop exit (threshold 36) are active, while the apartment entrance stays hidden until
			// ReturnToNormal (70).
			momsGarageEntrance.gameObject.SetActive(!IsMomsGarageEntranceDisabled ());
		}
		if (apartmentEntrance != null) {
			apartmentEntrance.gameObject.SetActive(!IsApartmentEntranceDisabled ());
		}
		if (riseAndGrindEntrance != null) {
			riseAndGrindEntrance.gameObject.SetActive(!IsRiseAndGrindEntranceDisabled ());
		}
		//DEACTIVATE EXITS
		if (riseAndGrindExit != null) {
			riseAndGrindExit.gameObject.SetActive(!IsRiseAndGrindExitDisabled ());
		}
		if (momsGarageExit != null) {
			momsGarageExit.gameObject.SetActive(!IsMomsGarageExitDisabled ());
		}
		if (bigMamasEntrance != null) {
			// Both West Hollywood entrances share one lock and unlock together at ReturnToNormal.
			bigMamasEntrance.gameObject.SetActive(!AreWehoExitsDisabled ());
		}
		if (theMoxieEntrance != null) {
			theMoxieEntrance.gameObject.SetActive(!AreWehoExitsDisabled ());
		}
		if (clearMusicManagementExit != null) {
			clearMusicManagementExit.gameObject.SetActive(!IsClearMusicManagementExitDisabled ());
		}
		
		GetTutorialMarkers ();
	}

	private void GetTutorialMarkers ()
	{
		// Unlike the buttons, fields are not cleared before the scan, so a marker not found here
		// keeps its earlier value. A destroyed Unity object compares equal to null, which
		// PromptUser's null check catches.
		TutorialMarker[] tutorialMarkers = FindObjectsOfType (typeof(TutorialMarker)) as TutorialMarker[];
		foreach (TutorialMarker tutorialMarker in tutorialMarkers) 
		{
			if (tutorialMarker.name == "santaBarbaraPlayerMarker") {
				santaBarbaraPlayerMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraBubblePromptMarker") {
				santaBarbaraBubblePromptMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraBubbleArrowMarker") {
				santaBarbaraBubbleArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraCoffeeSwipeMarker") {
				santaBarbaraCoffeeSwipeMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraCoffeeShopMarker") {
				santaBarbaraCoffeeShopMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraCoffeeShopArrowMarker") {
				santaBarbaraCoffeeShopArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarabaMomsGarageArrowMarker") {
				santaBarabaMomsGarageArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "uiMarker") {
				uiMarker = tutorialMarker;
			} else if (tutorialMarker.name == "uiClosePhoneMarker") {
				uiClosePhoneMarker = tutorialMarker;
			} else if (tutorialMarker.name == "outfitMarker") {
				outfitMarker = tutorialMarker;
			} else if (tutorialMarker.name == "uiClosetExitMarker") {
				uiClosetExitMarker = tutorialMarker;
			} else if (tutorialMarker.name == "uiPhoneMarker") {
				uiPhoneMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindPlayerMarker") {
				riseAndGrindPlayerMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindRubyMarker") {
				riseAndGrindRubyMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindRubyArrowMarker") {
				riseAndGrindRubyArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindCharmOptionMarker") {
				riseAndGrindCharmOptionMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindProjectMarker") {
				riseAndGrindProjectMarker = tutorialMarker;
			} else if (tutorialMarker.name == "riseAndGrindExitMarker") {
				riseAndGrindExitMarker = tutorialMarker;
			} else if (tutorialMarker.name == "closetMarker") {
				closetMarker = tutorialMarker;
			} else if (tutorialMarker.name == "santaBarbaraMomsGarageMarker") {
				santaBarbaraMomsGarageMarker = tutorialMarker;
			} else if (tutorialMarker.name == "momsGarageMarker") {
				momsGarageMarker = tutorialMarker;
			} else if (tutorialMarker.name == "momsGarageFriendMarker") {
				momsGarageFriendMarker = tutorialMarker;
			} else if (tutorialMarker.name == "momsGarageFriendBubbleMarker") {
				momsGarageFriendBubbleMarker = tutorialMarker;
			} else if (tutorialMarker.name == "momsGarageExitMarker") {
				momsGarageExitMarker = tutorialMarker;
			} else if (tutorialMarker.name == "westHollywoodMarker") {
				westHollywoodMarker = tutorialMarker;
			} else if (tutorialMarker.name == "westHollywoodArrowMarker") {
				westHollywoodArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "privomexVisionArrowMarker") {
				privomexVisionArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "privomexVisionMarker") {
				privomexVisionMarker = tutorialMarker;
			} else if (tutorialMarker.name == "westHollywoodPrivomexMarker") {
				westHollywoodPrivomexMarker = tutorialMarker;
			} else if (tutorialMarker.name == "birdBeachDolphinMarker") {
				birdBeachDolphinMarker = tutorialMarker;
			} else if (tutorialMarker.name == "birdBeachDolphinArrowMarker") {
				birdBeachDolphinArrowMarker = tutorialMarker;
			} else if (tutorialMarker.name == "birdBeachFurnitureMarker") {
				birdBeachFurnitureMarker = tutorialMarker;
			} else if (tutorialMarker.name == "birdBeachVenueManagerMarker") {
				birdBeachVenueManagerMarker = tutorialMarker;
			} else if (tutorialMarker.name == "birdBeachVenueManagerArrowMarker") {
				birdBeachVenueManagerArrowMarker = tutorialMarker;
			}
		}
	}

	public void StartTutorialForNewUser ()
	{
		// Only a freshly readied tutorial starts with the bubble tap request; any other step is
		// left as it is.
		if (currentTask == TutorialTask.TutorialReady) {
			StartTask(TutorialTask.RequestBubbleTap);
		}
	}

	private void PromptUser (string promptTitle, string promptText, TutorialMarker marker) 
	{
		// Any open window is closed before a new one opens, so at most one tutorial window is on
		// screen.
		if (currentWindow != null) 
		{
			currentWindow.Close ();
		}
		
		if (marker != null) 
		{
			currentWindow = PromptBox.Create(promptTitle, promptText, marker);
			currentWindow.Open ();
		} 
		else 
		{
			// With a null marker no new prompt opens. The error log names the title and the text,
			// and the step continues.
			gtLogger.LogError("Null marker for " + promptTitle + " " + promptText);
		}
	}

	private void ConfirmUser (string confirmTitle, string confirmText, string confirmReply) 
	{
		if (currentWindow != null) 
		{
			currentWindow.Close ();
		}

		// The callback reads currentTask when Next is tapped, not when the box is created. It then
		// moves on from ExplainInspiration, ExplainQuestList, ExplainQuestHUD or ExplainFurniture;
		// from any other step the tap does nothing.
		currentWindow = ConfirmationBox.Create (confirmTitle, confirmText, confirmReply, new EventDelegate(delegate(){
			if (currentTask == TutorialTask.ExplainInspiration) 
			{
				StartTask(TutorialTask.SwipeToCoffeeShop);
			} 
			else if (currentTask == TutorialTask.ExplainQuestList) 
			{
				StartTask(TutorialTask.PointOutPhoneCloseButton);
			} 
			else if (currentTask == TutorialTask.ExplainQuestHUD) 
			{
				StartTask(TutorialTask.ExplainTravelApp);
			} 
			else if (currentTask == TutorialTask.ExplainFurniture) 
			{
				StartTask(TutorialTask.PointOutVenueManager);
			}
		}));
		currentWindow.Open ();
	}

	public void PlayPrivomexVisionMovie() 
	{
		StartTask(TutorialTask.PlayPrivomexVisionMovie);
		string filepath = System.IO.Path.Combine("file://" + Application.persistentDataPath, "movies/tutorial.mp4");
		Handheld.PlayFullScreenMovie (filepath, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFit);
	}

	public void SetLastDialogBubble(DialogueBubble dialogBubble)
	{
		// This simply replaces the stored bubble. PointOutRuby is the only reader.
		if (dialogBubble != lastDialogueBubble) {
			lastDialogueBubble = dialogBubble;
		}
	}

	public void SetConcertProjectController (WELBEREXConcertPC pc)
	{
		concertProjectController = pc;
	}

	public void CloseCurrentPrompt ()
	{
		// The field is cleared so that later calls, and the close in PromptUser, skip the box that
		// has already been closed.
		if (currentWindow != null) 
		{	
			currentWindow.Close ();
			currentWindow = null;
		}
	}

	public void DestroyCurrentAnimation ()
	{
		if (currentAnimation != null) 
		{
			// The whole GameObject is destroyed, not only the component.
			Destroy (currentAnimation.gameObject);
			currentAnimation = null;
		}
	}

	public void SetPhoneCloseButton (UIButton button)
	{
		phoneCloseButton = button;
	}

	/// <summary>
	/// These setters let UI objects register their markers with the manager. The markers must be
	/// registered before the step that points at them, or PromptUser logs an error or the arrow
	/// gets a null target.
	/// </summary>
	public void SetInspirationMarker (TutorialMarker marker)
	{
		uiInspirationMarker = marker;
	}

	public void SetOutfitMarker (TutorialMarker marker)
	{
		outfitMarker = marker;
	}

	public void SetQuestsButtonMarker (TutorialMarker marker)
	{
		uiQuestsButtonMarker = marker;
	}

	public void SetClosetButtonMarker (TutorialMarker marker)
	{
		uiClosetButtonMarker = marker;
	}

	public void SetContactsButtonMarker (TutorialMarker marker)
	{
		uiContactsButtonMarker = marker;
	}

	public void SetContactListMarker (TutorialMarker marker)
	{
		uiContactListMarker = marker;
	}

	public void SetTravelButtonMarker (TutorialMarker marker)
	{
		uiTravelButtonMarker = marker;
	}

	public void SetWeHoButtonMarker (TutorialMarker marker)
	{
		uiWeHoButtonMarker = marker;
	}

	public void SetConcertThemeMarker (TutorialMarker marker)
	{
		concertThemeMarker = marker;
	}

	public void SetConcertThemeArrowMarker (TutorialMarker marker)
	{
		concertThemeArrowMarker = marker;
	}

	public ConfirmationBox GetOpenConfirmationBox ()
	{
		// Returns null when no window is open or when the open window is a prompt box.
		return currentWindow as ConfirmationBox;
	}
	
	//DISABLE CONDITIONS
	//WHILE DOING ANY OF THESE DON'T SHOW QUEST COMPLETE
	public bool IsSuppressingQuestComplete ()
	{	
		// True for every step with a number below ExplainPhone (11), which includes NULL and
		// EnterCoffeeShop (10).
		return currentTask < TutorialTask.ExplainPhone;
	}

	/// <summary>
	/// Every lock below has the form "currentTask below a threshold". Once a step is passed, the
	/// unlock holds and comes back on load from the saved number. NULL locks everything and
	/// EndTutorial (255) unlocks everything.
	/// </summary>
	public bool IsPrivomexVisionDisabled ()
	{
		return currentTask < TutorialTask.ExitClearMusicManagement;
	}

	public bool IsPhoneDisabled ()
	{
		return currentTask < TutorialTask.EnterCoffeeShop;
	}

	public bool IsCurrentQuestDisabled ()
	{
		return currentTask < TutorialTask.ExplainQuestHUD;
	}

	public bool IsQuestsAppDisabled ()
	{
		return currentTask < TutorialTask.ExplainQuestsApp;
	}

	public bool IsClosetAppDisabled ()
	{
		return currentTask < TutorialTask.OpenClosetApp;
	}

	public bool IsContactsAppDisabled ()
	{
		return currentTask < TutorialTask.ExplainContacts;
	}

	public bool IsTravelAppDisabled() 
	{
		// The travel app opens at ExplainTravelApp (56), the step whose arrow points at the phone.
		return currentTask < TutorialTask.ExplainTravelApp;
	}

	//Global all other apps and some exits
	public bool AreOtherAppsDisabled ()
	{
		// Every app not named in IsAppLocked stays closed until ReturnToNormal (70).
		return currentTask < TutorialTask.ReturnToNormal;
	}

	public bool IsMomsGarageEntranceDisabled ()
	{
		return currentTask < TutorialTask.PointOutMomsGarage;
	}

	public bool IsApartmentEntranceDisabled ()
	{	
		return currentTask < TutorialTask.ReturnToNormal;
	}

	public bool IsRiseAndGrindEntranceDisabled ()
	{
		// The coffee shop entrance opens at SwipeToCoffeeShop (7), which is also where StartTask
		// activates it.
		return currentTask < TutorialTask.SwipeToCoffeeShop;
	}

	public bool IsRiseAndGrindExitDisabled ()
	{
		return currentTask < TutorialTask.FinishSingingForPrivomex;
	}

	public bool IsClosetExitDisabled ()
	{
		return currentTask < TutorialTask.ChangeOutfit;
	}

	public bool IsMomsGarageExitDisabled ()
	{
		// Either condition unlocks the exit. For example, at ChooseSong (44) the step alone keeps
		// it locked, but a nonzero "completerecording" opens it.
		return currentTask < TutorialTask.PointOutGarageExit && gtVariableTable.GetValue(DIALOG_TRIGGER_FIRST_RECORDING_COMPLETE) == 0;
	}

	public bool IsClearMusicManagementExitDisabled ()
	{
		return currentTask < TutorialTask.FinishTalkingToSimone;
	}

	public bool AreWehoExitsDisabled ()
	{
		return currentTask < TutorialTask.ReturnToNormal;
	}

	public bool IsPhoneCloseButtonDisabled ()
	{
		return currentTask < TutorialTask.PointOutPhoneCloseButton;
	}

	public bool TutorialCostumeIsLocked() 
	{
		return currentTask < TutorialTask.GoToTheCloset;
	}

	public bool QuestTravelButtonsDisabled()
	{
		// The quest travel buttons stay off until GoToWeHo (59), so while the travel app is being
		// pointed out only the WeHo route is offered.
		return currentTask < TutorialTask.GoToWeHo;
	}

	public bool IsReady ()
	{
		return currentTask == TutorialTask.TutorialReady;
	}

	/*
	 * DIALOG TASKS
	 */
	public bool IsRequestingBubbleTap ()
	{
		// The predicates below mostly test a single step. Those that cover several steps say so in
		// their own code, and the range tests depend on the enum's number order.
		return currentTask == TutorialTask.RequestBubbleTap;
	}

	public bool IsExplainingTappingBubble ()
	{
		return currentTask == TutorialTask.ExplainTapBubble;
	}

	public bool IsExplainingTappingFlowers ()
	{
		return currentTask == TutorialTask.ExplainTapFlowers;
	}

	public bool IsGoingToCoffeeShop ()
	{
		return currentTask == TutorialTask.SwipeToCoffeeShop || currentTask == TutorialTask.InviteToCoffeeShop;
	}

	public bool DidEnterCoffeeShop ()
	{
		return currentTask == TutorialTask.EnterCoffeeShop;
	}

	public bool IsExplainingPhone ()
	{
		return currentTask == TutorialTask.ExplainPhone;
	}

	public bool IsExplainingQuestsApp ()
	{
		return currentTask == TutorialTask.ExplainQuestsApp;
	}

	public bool IsExplainingQuestList ()
	{
		return currentTask == TutorialTask.ExplainQuestList;
	}

	public bool IsPointingOutPhoneCloseButton ()
	{
		return currentTask == TutorialTask.PointOutPhoneCloseButton;
	}

	public bool IsSwipingToRuby ()
	{
		return currentTask == TutorialTask.SwipeToRuby;
	}

	public bool IsPointingOutRuby ()
	{
		// Also true during SwipeToRuby, before the Ruby arrow is shown.
		return currentTask == TutorialTask.SwipeToRuby || currentTask == TutorialTask.PointOutRuby;
	}

	public bool IsTalkingToRuby ()
	{
		return currentTask == TutorialTask.TalkToRuby;
	}

	public bool IsExplainingCharm ()
	{
		return currentTask == TutorialTask.ExplainCharm;
	}

	public bool IsPutOnBreak ()
	{
		// Also true during ExplainCharm. This lets OnVariableChange move from ExplainCharm
		// straight to ExplainQuestCompletion.
		return currentTask == TutorialTask.PutOnBreak || currentTask == TutorialTask.ExplainCharm;
	}

	public bool IsExplainingQuestCompletion ()
	{
		return currentTask == TutorialTask.ExplainQuestCompletion;
	}

	public bool IsOpeningPhoneForClosetApp ()
	{
		return currentTask == TutorialTask.OpenPhoneForClosetApp;
	}


	public bool IsOpeningClosetApp ()
	{
		return currentTask == TutorialTask.OpenClosetApp;
	}

	public bool WentToCloset ()
	{
		return currentTask == TutorialTask.GoToTheCloset;
	}

	public bool HasArrivedInCloset ()
	{
		return currentTask == TutorialTask.ArriveInTheCloset;
	}

	public bool HasChangedOutfit ()
	{
		return currentTask == TutorialTask.ChangeOutfit;
	}

	public bool IsInCloset ()
	{
		return currentTask == TutorialTask.GoToTheCloset || currentTask == TutorialTask.ArriveInTheCloset || currentTask == TutorialTask.ChangeOutfit;
	}

	public bool DidExistCloset ()
	{
		return currentTask == TutorialTask.ExitCloset;
	}

	public bool DidReturnToCoffeeShop ()
	{
		// Also true at ExitCloset, before ReturnToCoffeeShop has been entered.
		return currentTask == TutorialTask.ReturnToCoffeeShop || currentTask == TutorialTask.ExitCloset;
	}

	public bool IsTalkingToRubyAfterChanging ()
	{
		return currentTask == TutorialTask.TalkToRubyAfterChanging;
	}

	public bool IsPanningToPrivomex ()
	{
		return currentTask == TutorialTask.PanToPrivomex;
	}

	public bool IsPanningFromPrivomex ()
	{
		return currentTask == TutorialTask.PanFromPrivomex;
	}

	public bool IsSingingForPrivomex ()
	{
		// Also true during ExplainTasks, so the finish-singing trigger works from either step.
		return currentTask == TutorialTask.SingForPrivomex || currentTask == TutorialTask.ExplainTasks;
	}

	public bool DidExplainTasks ()
	{
		return currentTask == TutorialTask.ExplainTasks || currentTask == TutorialTask.TaskComplete;
	}

	public bool IsSingingForPrivomexFinished ()
	{
		return currentTask == TutorialTask.FinishSingingForPrivomex;
	}

	public bool DidExitCoffeeShop ()
	{
		return currentTask == TutorialTask.ExitCoffeShop;
	}

	public bool IsGoingToMomsGarage ()
	{
		return currentTask == TutorialTask.PointOutMomsGarage;
	}

	public bool DidEnterMomsGarage ()
	{
		return currentTask == TutorialTask.GoToMomsGarage;
	}

	public bool DidStartRecording ()
	{
		return currentTask == TutorialTask.StartRecording;
	}

	public bool IsExplainingSongTypes ()
	{
		return currentTask == TutorialTask.ExplainSongTypes;
	}

	public bool IsExplainingSongTitles ()
	{
		return currentTask == TutorialTask.ExplainSongTitles;
	}

	public bool DidChooseSong ()
	{
		return currentTask == TutorialTask.ChooseSong;
	}

	public bool IsPointingOutFriendsBubble ()
	{
		return currentTask == TutorialTask.ExplainFriendsBubble;
	}

	public bool DidPointOutFriendsBubble ()
	{
		// This is a numeric range from ExplainFriendsBubble (45) to ExpectCall (53). It covers
		// tapping or skipping the bubble, the contacts steps, the garage exit and the call, so
		// "completerecording" leads back to PointOutGarageExit from any of them.
		return currentTask >= TutorialTask.ExplainFriendsBubble && currentTask <= TutorialTask.ExpectCall;
	}

	public bool DidTapFriendsBubble ()
	{
		return currentTask == TutorialTask.TapFriendsBubble;
	}

	public bool DidExplainContacts ()
	{
		// This is a numeric range from 40 to 49, so it also covers StartRecording (41) through
		// ChooseSong (44), which lie between ExplainContacts and PointOutSkills.
		return currentTask >= TutorialTask.ExplainContacts && currentTask <= TutorialTask.PointOutSkills;
	}

	public bool IsExplainingContacts ()
	{
		return currentTask == TutorialTask.ExplainContacts;
	}

	public bool IsPointingOutContactsApp ()
	{
		return currentTask == TutorialTask.PointOutContactsApp;
	}

	public bool IsPointingOutContactList ()
	{
		return currentTask == TutorialTask.PointOutContactList;
	}

	public bool IsPointingOutSkills ()
	{
		return currentTask == TutorialTask.PointOutSkills;
	}

	public bool IsPointingOutGarageExit ()
	{
		return currentTask == TutorialTask.PointOutGarageExit;
	}

	public bool DidExitMomsGarage ()
	{
		return currentTask == TutorialTask.ExitMomsGarage;
	}

	public bool IsExpectingCall ()
	{
		return currentTask == TutorialTask.ExpectCall;
	}

	public bool DidMakeCall ()
	{
		return currentTask == TutorialTask.MakeCall;
	}

	public bool IsExplainingTravelApp ()
	{
		return currentTask == TutorialTask.ExplainTravelApp;
	}

	public bool IsPointingOutTravelApp ()
	{
		return currentTask == TutorialTask.PointOutTravelApp;
	}

	public bool IsPointingOutWeHo ()
	{
		return currentTask == TutorialTask.PointOutWeHo;
	}

	public bool DidGoToWeHo ()
	{
		return currentTask == TutorialTask.GoToWeHo;
	}

	public bool DidArriveAtWeHo ()
	{
		return currentTask == TutorialTask.ArriveAtWeHo;
	}

	public bool DidEnterClearMusicManagement ()
	{
		return currentTask == TutorialTask.EnterClearMusicManagement;
	}

	public bool DidFinishTalkingToSimone ()
	{
		return currentTask == TutorialTask.FinishTalkingToSimone;
	}

	public bool DidExitClearMusicManagement ()
	{
		return currentTask == TutorialTask.ExitClearMusicManagement;
	}

	public bool IsExplainingPrivomexVision ()
	{
		return currentTask == TutorialTask.ExplainPrivomexVision;
	}

	public bool DidActivatePrivomexVision ()
	{
		return currentTask == TutorialTask.ActivatePrivomexVision;
	}

	public bool DidPlayPrivomexVisionMovie ()
	{
		return currentTask == TutorialTask.PlayPrivomexVisionMovie;
	}

	public bool IsPointingOutPrivomex ()
	{
		return currentTask == TutorialTask.PointOutPrivomex;
	}

	public bool IsTalkingAboutPrivomexVision ()
	{
		return currentTask == TutorialTask.TalkAboutPrivomexVision;
	}

	public bool IsExplainingDisablePrivomexVision ()
	{
		return currentTask == TutorialTask.ExplainDisablePrivomexVision;
	}

	public bool DidReturnToNormal ()
	{
		return currentTask == TutorialTask.ReturnToNormal;
	}

	public bool DidArriveAtSantaBarbara ()
	{
		return currentTask == TutorialTask.ArriveAtSantaBarbara;
	}

	public bool IsExplainingConcertTheme ()
	{
		return currentTask == TutorialTask.ExplainConcertTheme;
	}

	public bool DidChooseTheme ()
	{
		return currentTask == TutorialTask.ChooseTheme;
	}

	public bool DidPointOutLefty ()
	{
		return currentTask == TutorialTask.PointOutLefty;
	}

	public bool IsPointingOutDolphin ()
	{
		return currentTask == TutorialTask.PointOutDolphin;
	}

	public bool DidPurchaseDolphin ()
	{
		return currentTask == TutorialTask.PurchaseDolphin;
	}

	public bool IsExplainingFurniture ()
	{
		return currentTask == TutorialTask.ExplainFurniture;
	}

	public bool IsPointingOutVenueManager ()
	{
		return currentTask == TutorialTask.PointOutVenueManager;
	}

	public bool DidTalkToVenueManager ()
	{
		return currentTask == TutorialTask.TalkToVenueManager;
	}

	/*
	 * TASK INITIATORS
	 */

	public void ReadyTutorial ()
	{
		// A tutorial is readied only from NULL. The save attempt is still filtered by
		// CanSaveCurrentState, so nothing is sent before a server host is known.
		if (currentTask == TutorialTask.NULL) {
			StartTask (TutorialTask.TutorialReady);
			SaveTutorialProgress ();
		}
	}
	
	//Start tutorial after tap
	public void ExplainTapBubble ()
	{
		StartTask(TutorialTask.ExplainTapBubble);
	}

	//If there are rewards during tutorial after bubble closed
	public void ExplainTapFlowers ()
	{
		StartTask(TutorialTask.ExplainTapFlowers);
	}

	public void ExplainInspiration ()
	{
		StartTask(TutorialTask.ExplainInspiration);
	}
	
	//When they travel left this task is activated
	public void InviteToCoffeeShop ()
	{
		StartTask(TutorialTask.InviteToCoffeeShop);
	}

	//When a user enters the coffee shop
	public void EnterCoffeeShop ()
	{
		StartTask(TutorialTask.EnterCoffeeShop);
	}
	
	//When a user enters a location and the tutorial is in progress and unaware of how to use the phone
	public void ExplainPhone ()
	{
		StartTask(TutorialTask.ExplainPhone);
	}
	
	public void ExplainQuestsApp ()
	{
		StartTask(TutorialTask.ExplainQuestsApp);
	}

	public void ExplainQuestList ()
	{
		StartTask(TutorialTask.ExplainQuestList);
	}

	//When a user first enters the mainroom and they were unaware how to proceed after closing the app. 
	public void PointOutPhoneCloseButton ()
	{
		StartTask(TutorialTask.PointOutPhoneCloseButton);
	}
	
	//When a user first enters the mainroom and they have closed the project panel and move right
	public void SwipeToRuby ()
	{
		StartTask(TutorialTask.SwipeToRuby);
	}

	//The moment after a user has closed the local npc dialogbubble
	public void PointOutRuby ()
	{
		StartTask(TutorialTask.PointOutRuby);

	}

	//When the user is talking to ruby
	public void TalkToRuby ()
	{
		StartTask(TutorialTask.TalkToRuby);
	}
	
	public void ExplainCharm ()
	{
		StartTask(TutorialTask.ExplainCharm);
	}
	
	public void PutOnBreak ()
	{
		StartTask(TutorialTask.PutOnBreak);
	}
	
	public void ExplainQuestCompletion ()
	{
		StartTask(TutorialTask.ExplainQuestCompletion);
	}
	
	//When they have closed the project panel and open their closet app
	public void OpenPhoneForClosetApp ()
	{
		StartTask(TutorialTask.OpenPhoneForClosetApp);
	}

	public void OpenClosetApp ()
	{
		//This case is needed if the player happened to complete the closet tutorial by tapping their outfit first
		if(uiClosetButtonMarker != null)
			StartTask(TutorialTask.OpenClosetApp);
	}
	
	//When a user is in the closet
	public void GoToTheCloset ()
	{
		StartTask(TutorialTask.GoToTheCloset);
	}
	
	//Show info about changing the outfit
	public void ArriveInTheCloset ()
	{
		StartTask(TutorialTask.ArriveInTheCloset);
	}
	
	//Task that moves the onscreen guy right when tapping change
	public void ChangeOutFit ()
	{
		StartTask(TutorialTask.ChangeOutfit);
	}

	public void ExitCloset ()
	{
		StartTask(TutorialTask.ExitCloset);
	}
	
	//Tells the user to get back
	public void ReturnToCoffeeShop ()
	{
		StartTask(TutorialTask.ReturnToCoffeeShop);
	}
	
	public void TalkToRubyAfterChanging ()
	{
		StartTask(TutorialTask.TalkToRubyAfterChanging);
	}
	
	public void PanToPrivomex ()
	{
		StartTask(TutorialTask.PanToPrivomex);
	}
	
	public void PanFromPrivomex ()
	{
		StartTask(TutorialTask.PanFromPrivomex);
	}

	public void SingForPrivomex ()
	{
		StartTask(TutorialTask.SingForPrivomex);
	}
	
	//SHOW COMPLETION STATUS FOR FOUR THINGS
	public void ExplainTasks ()
	{
		StartTask (TutorialTask.ExplainTasks);
	}

	//Complete all tasks to complete this step and unlock blue box.
	public void CompleteTask ()
	{
		StartTask(TutorialTask.TaskComplete);
	}

	//FINISH RECORDING
	public void FinishSingingForPrivomex ()
	{
		StartTask(TutorialTask.FinishSingingForPrivomex);
	}
	
	public void ExitCoffeeShop ()
	{
		StartTask(TutorialTask.ExitCoffeShop);
	}

	//POINT OUT
	public void PointOutMomsGarage ()
	{
		StartTask(TutorialTask.PointOutMomsGarage);
	}
	
	//ENTER MOMS GARAGE
	public void GoToMomsGarage ()
	{
		StartTask(TutorialTask.GoToMomsGarage);
	}
	
	//STARTED RECORDING AT MOMS GARAGE
	public void StartRecording ()
	{
		StartTask(TutorialTask.StartRecording);
	}
	
	//SONG TYPES ARE EXPLAINED
	public void ExplainSongTypes ()
	{
		StartTask(TutorialTask.ExplainSongTypes);
	}
	
	//SONG TITLES ARE EXPLAINED
	public void ExplainSongTitles ()
	{
		StartTask(TutorialTask.ExplainSongTitles);
	}
	
	//After user has chosen a song
	public void ChooseSong ()
	{
		StartTask(TutorialTask.ChooseSong);
	}
	
	public void ExplainFriendsBubble()
	{
		StartTask(TutorialTask.ExplainFriendsBubble);
	}

	public void SkipFriendsBubble ()
	{
		StartTask(TutorialTask.SkipFriendsBubble);
	}

	public void TapFriendsBubble ()
	{
		StartTask(TutorialTask.TapFriendsBubble);
	}

	public void ExplainContacts ()
	{
		StartTask(TutorialTask.ExplainContacts);
	}

	public void PointOutContactsApp ()
	{
		// The step starts only once the contacts button marker has been registered, so its arrow
		// has a target.
		if(uiContactsButtonMarker != null)
			StartTask (TutorialTask.PointOutContactsApp);
	}

	public void PointOutContactList ()
	{
		StartTask (TutorialTask.PointOutContactList);
	}

	public void PointOutSkills ()
	{
		StartTask (TutorialTask.PointOutSkills);
	}
	
	//POINT OUT EXIT
	public void PointOutGarageExit ()
	{
		StartTask(TutorialTask.PointOutGarageExit);
	}
	
	//USER EXITED MOMS GARAGE
	public void ExitMomsGarage ()
	{
		StartTask(TutorialTask.ExitMomsGarage);
	}

	public void ExpectCall ()
	{
		StartTask (TutorialTask.ExpectCall);
	}
	
	public void MakeCall ()
	{
		StartTask(TutorialTask.MakeCall);
	}
	
	public void ExplainQuestHUD ()
	{
		StartTask(TutorialTask.ExplainQuestHUD);
	}
	
	public void ExplainTravelApp ()
	{
		StartTask(TutorialTask.ExplainTravelApp);
	}
	
	public void PointOutTravelApp ()
	{
		// The step starts only once the travel button marker has been registered.
		if (uiTravelButtonMarker != null)
			StartTask (TutorialTask.PointOutTravelApp);
	}
	
	public void PointOutWeHo ()
	{
		StartTask(TutorialTask.PointOutWeHo);
	}
	
	public void GoToWeHo ()
	{
		StartTask(TutorialTask.GoToWeHo);
	}
	
	public void ArriveAtWeHo ()
	{
		StartTask(TutorialTask.ArriveAtWeHo);
	}

	//USER ENTERED CLEAR MUSIC MANAGEMENT
	public void EnterClearMusicManagement ()
	{
		StartTask(TutorialTask.EnterClearMusicManagement);
	}

	//FINISHED TALKING TO SIMONE
	public void FinishTalkingToSimone ()
	{
		StartTask(TutorialTask.FinishTalkingToSimone);
	}
	
	//USER EXITED CLEAR MUSIC MANAGEMENT
	public void ExitClearMusicManagement ()
	{
		StartTask(TutorialTask.ExitClearMusicManagement);
	}
	
	public void ExplainPrivomexVision ()
	{
		StartTask(TutorialTask.ExplainPrivomexVision);
	}
	
	public void ActivatePrivomexVision ()
	{
		StartTask(TutorialTask.ActivatePrivomexVision);
	}

	public void PointOutPrivomex ()
	{
		StartTask(TutorialTask.PointOutPrivomex);
	}

	public void TalkAboutKayVision ()
	{
		StartTask(TutorialTask.TalkAboutPrivomexVision);
	}

	public void PointOutDisablingPrivomexVision ()
	{
		StartTask(TutorialTask.ExplainDisablePrivomexVision);
	}
	
	public void ReturnToNormal ()
	{
		StartTask(TutorialTask.ReturnToNormal);
	}
	
	public void ExplainConcertTheme ()
	{
		StartTask(TutorialTask.ExplainConcertTheme);
	}
	
	public void ChooseTheme ()
	{
		StartTask(TutorialTask.ChooseTheme);
	}
	
	public void PointOutLefty ()
	{
		StartTask(TutorialTask.PointOutLefty);
	}
	
	public void PointOutDolphin ()
	{
		StartTask(TutorialTask.PointOutDolphin);
	}
	
	public void PurchaseDolphin ()
	{
		StartTask(TutorialTask.PurchaseDolphin);
	}
	
	public void ExplainFurniture ()
	{
		StartTask(TutorialTask.ExplainFurniture);
	}
	
	public void PointOutVenueManager ()
	{
		StartTask(TutorialTask.PointOutVenueManager);
	}
	
	public void TalkToVenueManager ()
	{
		StartTask(TutorialTask.TalkToVenueManager);
	}
	
	//LAST STEP
	public void EndTutorial ()
	{
		StartTask(TutorialTask.EndTutorial);
	}

	public uint GetTutorialProgress ()
	{
		// The saved number is the enum's integer value alone, so only the low 8 bits are ever
		// nonzero.
		uint bits = (uint) currentTask; //Current Task

		return bits;
	}

	public void SetTutorialProgress (uint bits)
	{
		// Only the low byte is kept. 256 becomes NULL and 0x1FF becomes EndTutorial. A number that
		// matches no named step, such as 3, still becomes currentTask, and StartTask's default
		// case handles it on a resume.
		currentTask = (TutorialTask) (bits & 0xFF);
	}

	public void SaveTutorialProgress ()
	{
		// We rely on this being called repeatedly but we don't save every time.
		if ( !CanSaveCurrentState() )
			return;

		uint tutorialProgress = GetTutorialProgress ();
		
		// The step is sent as an int. lastSavedTask is updated as soon as the request is queued,
		// and the result handlers below take no action.
		RestUpdateTutorialProgress task = new RestUpdateTutorialProgress (
			(int)tutorialProgress,
			new RestUpdateTutorialProgress.Success (SaveTutorialProgressSuccess),
			new RestUpdateTutorialProgress.Failure (SaveTutorialProgressFailure));
		NetworkRestCenter.Instance.Execute (task);

		lastSavedTask = currentTask;
	}

	private void SaveTutorialProgressSuccess (AppProtos.UpdateTutorialProgressResponse.Status status)
	{
	}
	
	private void SaveTutorialProgressFailure (AppProtos.Error error)
	{
	}

	public void LoadTutorialProgress (AppProtos.User loadedUser)
	{

		// If this user lacks a 'tutorial_complete' attribute, test whether there are
		// user variables meaning that this user is old enough that the attribute
		// didn't exist yet and has existing data about the tutorial.
		if ( !loadedUser.tutorialComplete ) {
			// A true finished_tutorial variable marks the user record itself as complete before
			// the check below.
			foreach ( AppProtos.UserVariable uv in loadedUser.userVariables ) {
				if ( uv.key == "finished_tutorial" && uv.integerValue != 0 ) {
					loadedUser.tutorialComplete = true;
					break;
				}
			}
		}

		// A completed tutorial skips the stored progress number entirely, and lastSavedTask is set
		// to match, so nothing is sent afterwards.
		if ( loadedUser.tutorialComplete ) {
			// Set the tutorial as complete and ignore the values from the database.
			lastSavedTask = currentTask = TutorialTask.EndTutorial;
			WELBEREXGameManager.SaveLastTutorialStepCompleted("100");
		} else {
			uint tutorialProgress = (uint)loadedUser.tutorialProgress;
			// A finalized user with no saved progress starts at TutorialReady (1). A new,
			// unfinalized user stays at NULL, and ReadyTutorial sets TutorialReady later from
			// OnLocationChanged.
			if ((tutorialProgress == 0) && (loadedUser.finalized)) {
				tutorialProgress = 1;
			}
			else if (tutorialProgress == 0) {
				//Do not send tutorial completed to Analytics (like in case of ERR_TUTORIAL)
				WELBEREXGameManager.ClearAnalyticsSave();
				WELBEREXGameManager.LogStepComplete(true, "tutorial", 1);
			}
			// lastSavedTask is not updated in this branch, so if the loaded step differs from it,
			// a later Update may send the loaded step back to the server.
			SetTutorialProgress (tutorialProgress);
		}

		if (currentTask != TutorialTask.EndTutorial) {
			// This is set for every unfinished state, including NULL. RestoreTutorialState then
			// runs StartTask with NULL, which the default case just records.
			restoreOnLevelLoad = true;
		}
	}

	string LogTutorialProgress ()
	{
		uint bits = GetTutorialProgress ();
		
		TutorialTask task = (TutorialTask)(bits & 0xFF); //Task
		
		// Prints the step name and, in binary, the bits above the low byte. GetTutorialProgress
		// puts nothing there, so the flags part prints as 0.
		return " CurrentTask: " + task + " Flags: " + Convert.ToString ((bits & 0xffffff00) >> 8, 2);//2 refers to binary
	}

	public bool IsRestoringTutorialState ()
	{
		return restoreOnLevelLoad;
	}

	public void RestoreTutorialState ()
	{
		// The saved step is replayed with resuming set, so prompts are rebuilt and redirects
		// applied without logging, and the flag is cleared so this happens once per load.
		if (restoreOnLevelLoad) {
			StartTask (currentTask, true);
			restoreOnLevelLoad = false;
		}
	}

	private bool CanSaveCurrentState()
	{
		bool ret = true;
		// For example, right after LoadTutorialProgress marks a finished user as EndTutorial, both
		// fields match and no request is sent.
		if (currentTask == lastSavedTask) { // Same as what was last saved previously.
			ret = false;
		}
		else if ( string.IsNullOrEmpty( Network.WELBEREXNetworkManager.Instance.host ) ) { // We haven't loaded things for this user.
			ret = false;
		}
		else switch (currentTask) {
		case TutorialTask.NULL: // Could hit this while tutorial is being loaded.
			ret = false;
			break;
		default:
			break;
		}
		return ret;
	}
}
