/*
 * Runs the start screen. If the player is not finalized, it hides HUDs, opens an avatar-creation
 * menu wired to PlayerCreated (name and gender submit) and CreatePlayerCharacter (gender choice),
 * and subscribes once to the fade-out event that brings the HUDs back. Otherwise Update waits
 * until game loading ends, then loads the last save location and builds the character.
 * PlayerCreated checks the name locally, then sends it to the server; only on Success or
 * SameAsExisting does it store the name, set up the loading transition, leave the scene, close the
 * menu and mark the player finalized. Escape toggles a quit confirmation box.
 */
using System;
using UnityEngine;

using AppProtos;

using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.GameSystems;
using pellaNo.Rendering;
using pellaNo;

public class WELBEREXStartScreen : MonoBehaviour
{		
	public Transform avatarMarker;
	/// <summary>
	/// Passed on as the cinematic transition time after a successful name update.
	/// </summary>
	private float closetLeavingFadeTime = 1.0f;

	private AvatarCreationMenu avatarMenu;
	/// <summary>
	/// Set true in Start only when the avatar menu is skipped; Update uses it once, after loading
	/// ends.
	/// </summary>
	private bool changeSceneOnLoadFinish;
	/// <summary>
	/// Reset to false by LoadRelativeScene, which PlayerCreated calls before checking this flag for
	/// analytics.
	/// </summary>
	private bool isLoadingEditorScene;


	/// <summary>
	/// Non-null from the moment the quit box is created until its close finishes; Escape uses this
	/// to choose between opening and closing.
	/// </summary>
	DecisionConfirmationBox ExitBox;
	
	void Start ()
	{	
		// A null player also takes the else branch.
		if(WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.IsFinalized == false){
			WELBEREXAnalyticsManager.Instance.AvatarCreationStart();

			SetHudStartingStates();

            EventDelegate createPlayerCharacterCb = new EventDelegate();
            createPlayerCharacterCb.target = this;
            createPlayerCharacterCb.methodName = "CreatePlayerCharacter";
            // Bound by method-name string, so it must keep matching CreatePlayerCharacter and its
            // single gender parameter.
            createPlayerCharacterCb.parameters[0].expectedType = typeof(Player.eGender);

			changeSceneOnLoadFinish = false;
			avatarMenu = AvatarCreationMenu.Create(CreateBtnDel(), createPlayerCharacterCb);
			gtSingleton<MenuManager>.Instance.OpenMenu(avatarMenu);
			// Once the menu has closed, it is destroyed and the field is nulled, which turns the
			// spinner helpers into no-ops.
			EventDelegate.Add(avatarMenu.onCloseComplete, new EventDelegate(() => {
				avatarMenu.Destroy();
				avatarMenu = null;
			}));

	        if( WELBEREXGameManager.Instance.Player.PlayerCharacter != null )
	            WELBEREXGameManager.Instance.Player.PlayerCharacter.transform.position = avatarMarker.position;

			// Removed again in SceneTransitionCb, so only the first fade-out restores the HUDs.
			WELBEREXGameManager.Instance.OnFadeOutDone += SceneTransitionCb;

		}else{
			changeSceneOnLoadFinish = true;
		}
	}

	void Update(){
		// The flag is cleared first, so the scene change and character creation happen only once.
		if( changeSceneOnLoadFinish && (gtGameManager.instance.IsLoading == false)){
			changeSceneOnLoadFinish = false;
			LoadRelativeScene();
			CreatePlayerCharacter( WELBEREXGameManager.Instance.Player.Gender );
		}


		if(Input.GetKeyUp(KeyCode.Escape)){
			if(ExitBox == null){
				string quitLabelText = Localization.Get("LOC_QUIT");
				string cancelLabelText = Localization.Get("LOC_CANCEL");
				string confirmationLabelText = Localization.Get("LOC_UI_QUIT_APPLICATION_CONFIRMATION");
				
				ExitBox = DecisionConfirmationBox.Create(
					quitLabelText, 
					confirmationLabelText, 
					new EventDelegate(delegate {
						Application.Quit();
					}), 
					new EventDelegate(delegate {
						gtSingleton<NotificationManager>.Instance.CloseNotification(ExitBox);
						// ExitBox is cleared only when closing completes, so until then Escape
						// takes the close branch and does not open a second box.
						EventDelegate.Add(ExitBox.onCloseComplete, delegate{
							ExitBox = null;
						});
					}),
					quitLabelText,
					cancelLabelText
					);
				
				gtSingleton<NotificationManager>.Instance.QueueNotification(ExitBox, true);
			}else{
				gtSingleton<NotificationManager>.Instance.CloseNotification(ExitBox);
				EventDelegate.Add(ExitBox.onCloseComplete, delegate{
					ExitBox = null;
				});
			}	
		}
	}

	private void SetHudStartingStates(){
		gtSingleton<HudManager>.Instance.ProjectHud.Disable();
		gtSingleton<HudManager>.Instance.QuestHud.Disable();
		gtSingleton<UiManager>.Instance.HideHuds(true);
	}
	

	/// <summary>
	/// Callback from the finished fade out, restoring functionality of the HUDs.
	/// </summary>
	void SceneTransitionCb(){
		gtSingleton<UiManager>.Instance.HideHuds(false);
		gtSingleton<HudManager>.Instance.EnableStaticHuds();
		// Unsubscribing here makes this callback run only once.
		WELBEREXGameManager.Instance.OnFadeOutDone -= SceneTransitionCb;
	}

	void ConfirmUsernameError(string errorText) {
		// Declared before Create so the OK delegate can capture the variable and close its own
		// box.
		ConfirmationBox confirmBox = null;
		confirmBox = ConfirmationBox.Create(Localization.Get("LOC_NAME_ERROR"), errorText, Localization.Get("LOC_OK"), new EventDelegate(delegate {
			gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
		}));
		gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox);
	}
	
	void PlayerCreated(string name, bool isMale){

		// input validation
		if(name == "Name"){ // player didn't enter a name
			ConfirmUsernameError(Localization.Get("LOC_PLEASE_ENTER_NAME"));
			return;
		}

		// The bounds are inclusive: with a minimum of 3 and a maximum of 12, lengths 3 and 12
		// pass, while 2 and 13 are rejected.
		if(name.Length < StaticDataManager.Instance.GameConstants.usernameMinChars){
			ConfirmUsernameError(string.Format(Localization.Get("LOC_NAME_TOO_SHORT"), StaticDataManager.Instance.GameConstants.usernameMinChars));
			return;
		}

		if(name.Length > StaticDataManager.Instance.GameConstants.usernameMaxChars){
			ConfirmUsernameError(string.Format(Localization.Get("LOC_NAME_TOO_LONG"), StaticDataManager.Instance.GameConstants.usernameMaxChars));
			return;
		}

		RestUserIdentityUpdate u = new RestUserIdentityUpdate( 
		    name, 
		    isMale ? (int) AvatarGender.MALE : (int) AvatarGender.FEMALE,
		    delegate (UserIdentityUpdateResponse.Status status) { 
                // Server-side rejections each show a localized error, and the player stays in the
                // avatar menu.
                switch (status) {
                case UserIdentityUpdateResponse.Status.NameAlreadyTaken:
                    ConfirmUsernameError(Localization.Get("LOC_NAME_ALREADY_TAKEN"));
                    break;

                case UserIdentityUpdateResponse.Status.NameContainsRestrictedWord:
                    ConfirmUsernameError(Localization.Get("LOC_NAME_CONTAINS_RESTRICTED_WORD"));
                    break;

                case UserIdentityUpdateResponse.Status.NameIsEmpty:
                    ConfirmUsernameError(Localization.Get("LOC_NAME_IS_EMPTY"));
                    break;

                case UserIdentityUpdateResponse.Status.NameIsInvalidLength:
                    int minChars = (int) StaticDataManager.Instance.GameConstants.usernameMinChars;
                    int maxChars = (int) StaticDataManager.Instance.GameConstants.usernameMaxChars;
                    ConfirmUsernameError(String.Format(Localization.Get("LOC_NAME_IS_INVALID_LENGTH"), minChars, maxChars));
                    break;

                case UserIdentityUpdateResponse.Status.DoesNotMatchFormat:
                    ConfirmUsernameError(Localization.Get("LOC_NAME_DOES_NOT_MATCH_FORMAT"));
                    break;

                // UINT32_MAX values means no change happenned
                case UserIdentityUpdateResponse.Status.Success:
                case UserIdentityUpdateResponse.Status.SameAsExisting:
                    PlayerLoginValues.Instance.SetUsername(name);
                    WELBEREXGameManager.Instance.Player.SetUsername(name);
                    // The transition settings are set before LoadRelativeScene so they apply to
                    // the scene change it starts.
                    LoadingScreenManager.Instance.cinematicActive = true;
                    LoadingScreenManager.Instance.defaultTransitionTime = gtGameManager.instance.transitionInfo.transitionDuration;
                    LoadingScreenManager.Instance.cinematicTransitionTime = closetLeavingFadeTime;

                    LoadRelativeScene();

                    gtSingleton<MenuManager>.Instance.CloseMenu(avatarMenu);
                    // Once this is set, a later Start skips avatar creation and uses the
                    // load-and-build path.
                    WELBEREXGameManager.Instance.Player.IsFinalized = true;

                    ChatManager.Instance.StartGlobalChat();

                    if( !isLoadingEditorScene ){ // don't track analytics for ids and routing
                        WELBEREXAnalyticsManager.Instance.AvatarCreationComplete();
                        
                        // Only nonzero starting balances are logged as a creation bonus.
                        if(WELBEREXGameManager.Instance.Player.CurHardCurrency != 0){
                            WELBEREXGameManager.Instance.LogCurrencyAquisition((int)WELBEREXGameManager.Instance.Player.CurHardCurrency, "hc", "game", "creation bonus");
                        }
                        if(WELBEREXGameManager.Instance.Player.CurSoftCurrency != 0){
                            WELBEREXGameManager.Instance.LogCurrencyAquisition((int)WELBEREXGameManager.Instance.Player.CurSoftCurrency, "sc", "game", "creation bonus");
                        }
                    }

                    break;
                }
            }, 
		    delegate(Error error) { 
                string errorString = "RestUserIdentityUpdate error";
                // An error message "x" gives "RestUserIdentityUpdate error 'x'"; a null error
                // leaves just the prefix.
                if (error != null) {
                    errorString += String.Format(" '{0}'", error.message);
                }

                ConfirmUsernameError(errorString);
                gtLogger.LogError(errorString);
            });
		NetworkRestCenter.Instance.Execute(u);
	}
	
	EventDelegate CreateBtnDel(){
        EventDelegate createPlayerEventDelegate = new EventDelegate();
        createPlayerEventDelegate.target = this;
        createPlayerEventDelegate.methodName = "PlayerCreated";
        createPlayerEventDelegate.parameters[0].expectedType = typeof(string);
        createPlayerEventDelegate.parameters[1].expectedType = typeof(bool);

		return createPlayerEventDelegate;
	}

	void CreatePlayerCharacter(Player.eGender argGender){
		// Without a marker, no character is built and no spinner is shown.
		if(avatarMarker != null){
			ShowLoadingSpinner();
			// HideLoadingSpinner is passed as the completion callback, while the position is set
			// right after the call returns.
			WELBEREXGameManager.Instance.Player.CreatePlayerCharacter(argGender, HideLoadingSpinner);
	        WELBEREXGameManager.Instance.Player.PlayerCharacter.transform.position = avatarMarker.position;
		}
	}

	void LoadRelativeScene(){
		isLoadingEditorScene = false; 
		gtGameManager.instance.LoadLastSaveLocation();
	}

	void ShowLoadingSpinner() {
		// The menu is null once its close has completed, so spinner calls made after that do
		// nothing.
		if (avatarMenu != null) {
			avatarMenu.ShowLoadingSpinner();
		}
	}

	void HideLoadingSpinner() {
		if (avatarMenu != null) {
			avatarMenu.HideLoadingSpinner();
		}
	}

}
