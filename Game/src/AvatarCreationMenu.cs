/*
 * Drives the avatar creation menu: naming the player, choosing a gender, randomizing or opening
 * the dressing room, and linking a Facebook account. Create either reuses the instance already
 * registered with MenuManager, swapping in new callbacks, or instantiates the prefab and runs
 * Init, which registers, seeds the name and gender from the current player, and opens. The name
 * and gender handlers write straight to the player and PlayerLoginValues and fill the parameters
 * of the two EventDelegate fields; Close nulls those fields, so Create must supply them again
 * before the handlers run. Facebook linking chains login, a server update, a friends fetch and a
 * friends sync; a conflict status opens a picker whose choice resends the update with a forced
 * sync type.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using pellaNo.Social;
using pellaNo.Objects;
using pellaNo.Manager;
using Facebook.Unity;

public class AvatarCreationMenu : Menu
{
	/// <summary>
	/// Generated anew on each run; it is the key this menu is registered under in MenuManager and
	/// what GetGuid returns.
	/// </summary>
	public static readonly System.Guid Guid = System.Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/AvatarCreationMenu";

	public UIInput inputName;
	public LoadingSpinner loadingSpinner;
	public UIButton btnCustomize;
	public UIButton btnRandomizeCustomization;
	public UIToggle toggleFemale;
	public BoxCollider colliderFemale;
	public UIToggle toggleMale;
	public BoxCollider colliderMale;
	public UILabelButton btnFBLogin;
	public UIButton btnComplete;
	public UISprite sprCompleteGreenBg;
	public BoxCollider colliderComplete;
	public UISprite sprCompleteCheck;
	public UISprite sprCompleteCheckDisabled;

	private string _defaultName = null;
	private EventDelegate onCompleteCallback;
	private EventDelegate onGenderCallback;
	private SaveGameConflictBox _conflictBox;

	public static AvatarCreationMenu Create(EventDelegate playerCreatedCB, EventDelegate genderChangeCallback)
	{
		// Check if this menu already exists in the manager
		AvatarCreationMenu newMenu = (AvatarCreationMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);

		// Reuse path: only the callbacks are replaced. Init is not rerun, so the name field,
		// toggles and Facebook button keep their current state, and the menu is not reopened here.
		if (newMenu != null)
		{	
			newMenu.onGenderCallback = genderChangeCallback;
			newMenu.onCompleteCallback = playerCreatedCB;

			return newMenu;
		}

		// Create an instance of the AvatarCreationMenu prefab
		AvatarCreationMenu tempMenu = (AvatarCreationMenu)Resources.Load(prefabPath, typeof(AvatarCreationMenu));

		// Resources.Load gives null when no asset of this type sits at the path, so callers of
		// Create must handle a null result.
		if (!tempMenu)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}

		newMenu = Instantiate(tempMenu);

		// Initialize the AvatarCreationMenu prefab
		newMenu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
		// Parent is set first so the zero position and unit scale are relative to the menu root.
		newMenu.transform.localPosition = Vector3.zero;
		newMenu.transform.localScale = Vector3.one;
		// The callbacks must be set before Init, because Init's forced gender toggle fills and
		// executes onGenderCallback.
		newMenu.onGenderCallback = genderChangeCallback;
		newMenu.onCompleteCallback = playerCreatedCB;

		newMenu.Init(playerCreatedCB);

		return newMenu;
	}

	public void Init(EventDelegate playerCreatedCB)
	{
		// Register this menu with the manager
		gtSingleton<MenuManager>.Instance.RegisterMenu(this);

		// Caps typed input at the game's username limit.
		inputName.characterLimit = StaticDataManager.Instance.GameConstants.usernameMaxChars;

		// Deactivate this menu because OpenMenu will activate this object
		gameObject.SetActive(false);

        // The localized placeholder is cached once; a username equal to it counts as "no name
        // chosen" in the name handlers.
        if ( _defaultName == null)
        {
            _defaultName = Localization.Get("LOC_UI_NEW_PLAYER");
        }

		if (WELBEREXGameManager.Instance.Player.Username != _defaultName)
		{	
			inputName.value = WELBEREXGameManager.Instance.Player.Username;
		}
		else
		{
			inputName.value = _defaultName;
		}

		// Check the toggle based on the current gender
		if ( WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female )
		{
			// Forced so the toggles, colliders and gender callback are synced even when the player
			// already has this gender.
			OnFemaleToggle( true );
		}
		else
		{
			OnMaleToggle( true );
		}

		// Sets the complete button from the seeded name; a real name is also written back to the
		// player and login values.
		OnNameInputFinish();
		SetupFacebookUI();

		// Let the manager know this menu is initialized
		IsInitialized = true;

		// Uses this menu's own Open, which activates the object; it does not go through
		// MenuManager.OpenMenu, so the menu is not pushed on the manager's active stack.
		Open();
	}

	public override bool Open()
	{
		base.Open();
		gameObject.SetActive(true);
		return true;
	}

	public override bool Close()
	{
		base.Close();
		// Both callbacks are dropped here, so the gender and complete handlers need a fresh Create
		// before they can fire again.
		onGenderCallback = null;
		onCompleteCallback = null;
		gameObject.SetActive(false);

		//Prevent menu from closing when it did not close properly. This stops the dressing room from opening after the 
		//Facebook login success callback
		return false;
	}

	public override bool Pause()
	{
		base.Pause();

		return true;
	}

	public override bool UnPause()
	{
		base.UnPause();

		return true;
	}

	/// <summary>
	/// The button is hidden and shows the logged-in text only when a Facebook session exists, is
	/// logged in, and its user id equals the id SocialManager records as linked; every other case
	/// shows the login text.
	/// </summary>
	private void SetupFacebookUI()
    {
        if ( SocialManager.Instance.Facebook != null )
        {
            if ( SocialManager.Instance.Facebook.IsLoggedIn() && SocialManager.Instance.LinkedFacebookId == SocialManager.Instance.Facebook.UserId )
            {
                btnFBLogin.HideButton();
                btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGGED_IN");
            }
            else
            {
                btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGIN_BUT");
            }
        }
        else
        {
            btnFBLogin.lblBtnText.text = Localization.Get("LOC_UI_LOGIN_BUT");
        }
    }

	/// <summary>
	/// argForce true selects female regardless of the toggle state; false acts only on a real
	/// change. Example: the player is male and the user taps female, so the toggle is on and the
	/// gender differs, which sets the gender, swaps the clothes and runs the callback.
	/// </summary>
	public void OnFemaleToggle(bool argForce)
	{
		if (toggleFemale.value || argForce)
		{
			if (WELBEREXGameManager.Instance.Player.Gender != Player.eGender.Female || argForce)
			{
				if (argForce)
				{
					toggleFemale.value = true;
				}

				toggleMale.Set(false);
				// The selected toggle's collider is turned off so tapping it again cannot uncheck
				// it; the other stays clickable.
				colliderFemale.enabled = false;
				colliderMale.enabled = true;
				// Assumes the gender delegate has at least one parameter; it receives the newly
				// chosen gender.
				onGenderCallback.parameters[0].value = Player.eGender.Female;

				// On a forced call with the gender already female, this is skipped and only the UI
				// and callback are refreshed.
				if (WELBEREXGameManager.Instance.Player.Gender != Player.eGender.Female)
				{
					WELBEREXGameManager.Instance.Player.SetGender(Player.eGender.Female);
					SwapDefaultClothes(Player.eGender.Female);
				}

				onGenderCallback.Execute();
			}
		}
	}

	/// <summary>
	/// Mirrors OnFemaleToggle, but also logs the sex-change analytics event (even on Init's forced
	/// call) and clears the female-only colors before switching.
	/// </summary>
	public void OnMaleToggle(bool argForce)
	{
		if (toggleMale.value || argForce)
		{
			if (WELBEREXGameManager.Instance.Player.Gender != Player.eGender.Male || argForce)
			{
				if (argForce)
				{
					toggleMale.value = true;
				}

				WELBEREXAnalyticsManager.Instance.AvatarChangeSex();
				toggleFemale.Set(false);
				colliderFemale.enabled = true;
				colliderMale.enabled = false;
				onGenderCallback.parameters[0].value = Player.eGender.Male;

				if (WELBEREXGameManager.Instance.Player.Gender != Player.eGender.Male)
				{
					// Lip and eye-shadow colors are reset to 0 before the gender changes to male.
					ClearFemaleColors();
					WELBEREXGameManager.Instance.Player.SetGender(Player.eGender.Male);
					SwapDefaultClothes(Player.eGender.Male);
				}

				onGenderCallback.Execute();
			}
		}
	}

	public override System.Guid GetGuid()
	{
		return Guid;
	}

	public void OnCustomizeClicked()
	{
		WELBEREXAnalyticsManager.Instance.AvatarCreationCustomize();
		gtGameManager.StartSceneTransition("DressingRoom");
	}

	public void OnRandomCustomizationClicked()
	{
		// Clicks are ignored until the skin applier is ready; the spinner is hidden by the
		// completion callback passed to SetRandomCustomization.
		if (WELBEREXGameManager.Instance.Player.playerSkinApplier.IsReady)
		{
			WELBEREXAnalyticsManager.Instance.AvatarCreationRandomize();
			ShowLoadingSpinner();
			WELBEREXGameManager.Instance.Player.SetRandomCustomization(HideLoadingSpinner);
		}
	}

	/// <summary>
	/// Facebook is initialized lazily; after init the login starts from OnFacebookInitialized.
	/// </summary>
	public void OnFacebookLoginClicked()
	{
		if(SocialManager.Instance.Facebook == null)
			SocialManager.Instance.InitFacebook(OnFacebookInitialized);
		else
			SocialManager.Instance.Facebook.Login(OnFacebookConnected);
	}

	private void OnFacebookInitialized()
	{
		SocialManager.Instance.Facebook.Login(OnFacebookConnected);
	}

    /// <summary>
    /// A completed login sends the access token with LinkIfNoOtherUserIsLinked; a failed login logs
    /// out; any other response type is ignored.
    /// </summary>
    private void OnFacebookConnected( gtFacebook.EFBResponseType type, IResult result )
    {
        if ( type == gtFacebook.EFBResponseType.LoginComplete )
        {
			RestFacebookUpdate request = new RestFacebookUpdate(SocialManager.Instance.Facebook.FBAccessToken, UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked, OnFacebookUpdateSuccess, OnFacebookUpdateFailure);
			NetworkRestCenter.Instance.Execute(request);
        }
        else if ( type == gtFacebook.EFBResponseType.LoginFailure )
        {
            SocialManager.Instance.Facebook.Logout();
        }
    }

    /// <summary>
    /// Success records the Facebook id as linked, starts the friends sync and refreshes the button.
    /// A conflict lists the account already linked on the server, plus the local user when one
    /// exists, in a picker.
    /// </summary>
    private void OnFacebookUpdateSuccess( RestFacebookUpdate argResponse )
    {
        if( argResponse.PayloadReply.status == UpdateSocialNetworkResponse.Status.Success )
        {
            SocialManager.Instance.LinkedFacebookId = SocialManager.Instance.Facebook.UserId;
            SocialManager.Instance.Facebook.GetFriends( OnGetFriendsAfterOnFacebookUpdateSuccess );
            SetupFacebookUI();
        }
        else if ( argResponse.PayloadReply.status == UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId )
        {
            // Conflict found, launch conflict popup
            List<User> conflictedUsers = new List<User>() { argResponse.PayloadReply.user };
            if ( PlayerLoginValues.Instance.User != null )
            {
                conflictedUsers.Add(PlayerLoginValues.Instance.User);
            }
            // Kept in a field so the pick and cancel callbacks can close this popup.
            _conflictBox = SaveGameConflictBox.Create(conflictedUsers, s => UserSelectedCb(s), new EventDelegate(CancelUserSelectionCb));
            gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

	private void OnGetFriendsAfterOnFacebookUpdateSuccess(List<string> facebookIds)
	{
        // Sends the Facebook friend ids to the server; no failure callback is given.
        RestFriendsSocialNetworkAdd facebookUpdate = new RestFriendsSocialNetworkAdd(null, facebookIds, OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookUpdateSuccess, null);
        NetworkRestCenter.Instance.Execute(facebookUpdate);
	}

	private void OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookUpdateSuccess(GetSocialDataResponse socialDataResponse)
	{
		if (socialDataResponse.status == GetSocialDataResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
		}
	}
		
	/// <summary>
	/// Same as OnFacebookUpdateSuccess, except its friends chain ends in a game restart; it handles
	/// the reply after switching to the other account.
	/// </summary>
	private void OnFacebookConflictUpdateSuccess( RestFacebookUpdate argResponse )
    {
        if( argResponse.PayloadReply.status == UpdateSocialNetworkResponse.Status.Success )
        {
            SocialManager.Instance.LinkedFacebookId = SocialManager.Instance.Facebook.UserId;
            SocialManager.Instance.Facebook.GetFriends( OnGetFriendsAfterOnFacebookConflictUpdateSuccess );
            SetupFacebookUI();
        }
        else if ( argResponse.PayloadReply.status == UpdateSocialNetworkResponse.Status.AnotherUserAlreadyLinkedToSocialNetworkId )
        {
            // Conflict found, launch conflict popup
			List<User> conflictedUsers = new List<User>() { argResponse.PayloadReply.user };
			if ( PlayerLoginValues.Instance.User != null )
			{
				conflictedUsers.Add(PlayerLoginValues.Instance.User);
			}
			_conflictBox = SaveGameConflictBox.Create(conflictedUsers, s => UserSelectedCb(s), new EventDelegate(CancelUserSelectionCb));
			gtSingleton<NotificationManager>.Instance.QueueNotification(_conflictBox);
        }
    }

	private void OnGetFriendsAfterOnFacebookConflictUpdateSuccess(List<string> facebookIds)
	{
        RestFriendsSocialNetworkAdd facebookUpdate = new RestFriendsSocialNetworkAdd(null, facebookIds, OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookConflictUpdateSuccess, null);
        NetworkRestCenter.Instance.Execute(facebookUpdate);
	}

	private void OnUpdateServerFriendsAfterOnGetFriendsAfterOnFacebookConflictUpdateSuccess(GetSocialDataResponse socialDataResponse)
	{
		if (socialDataResponse.status == GetSocialDataResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.UpdateSocialFriendsList(socialDataResponse.friends);
		}

		// Restarts even if the friends sync did not succeed, so the game reloads as the newly
		// chosen account.
		WELBEREXGameManager.Instance.Restart();
	}

	/// <summary>
	/// Closes the picker without sending another update; the Facebook session is left as it is.
	/// </summary>
	private void CancelUserSelectionCb()
    {
        if ( _conflictBox != null )
        {
			gtSingleton<NotificationManager>.Instance.CloseNotification(_conflictBox);
        }
    }

    private void UserSelectedCb( User argUser )
    {
        if ( _conflictBox != null )
        {
            gtSingleton<NotificationManager>.Instance.CloseNotification(_conflictBox);
            // Destruction waits until the popup's close completes.
            EventDelegate.Add(_conflictBox.onCloseComplete, new EventDelegate(() => { _conflictBox.Destroy(); }));
        }

        UpdateSocialNetworkOauthRequest.UserSyncType userSyncType;
        RestFacebookUpdate.Success facebookUpdateSuccess;

        // Keeping the local account overwrites the linked one; picking the other account migrates
        // to it and, on success, leads to the restart path. With no local user, the pick migrates.
        if ( PlayerLoginValues.Instance.User != null && argUser.id == PlayerLoginValues.Instance.User.id )
        {
            userSyncType = UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser;
            facebookUpdateSuccess = OnFacebookUpdateSuccess;
        }
        else
        {
			userSyncType = UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser;
			facebookUpdateSuccess = OnFacebookConflictUpdateSuccess;
        }

        // The chosen account is stored locally before the request, whatever the server replies.
        PlayerLoginValues.Instance.SetUser(argUser);

        RestFacebookUpdate facebookUpdate = new RestFacebookUpdate(SocialManager.Instance.Facebook.FBAccessToken, userSyncType, facebookUpdateSuccess, OnFacebookUpdateFailure);
        NetworkRestCenter.Instance.Execute(facebookUpdate);
    }

    private void OnFacebookUpdateFailure( Error argError )
    {
        gtLogger.LogError("Updating user facebook failed!  -  " + argError.message.ToString());  
    }

	/// <summary>
	/// Empty or placeholder names disable Complete; any other name is stored on both the login
	/// values and the player.
	/// </summary>
	public void OnNameInputFinish()
	{
		if (string.IsNullOrEmpty(inputName.value) || inputName.value == _defaultName)
		{
			EnableCompleteBtn(false);
		}
		else
		{
			PlayerLoginValues.Instance.SetUsername(inputName.value);
			WELBEREXGameManager.Instance.Player.SetUsername(inputName.value);
			EnableCompleteBtn(true);
		}
	}

	/// <summary>
	/// Same check as OnNameInputFinish, run on each edit so the button tracks the text live.
	/// </summary>
	public void OnNameChange()
	{
		if (string.IsNullOrEmpty(inputName.value) || inputName.value == _defaultName)
		{
			EnableCompleteBtn(false);
		}
		else
		{
			PlayerLoginValues.Instance.SetUsername(inputName.value);
			WELBEREXGameManager.Instance.Player.SetUsername(inputName.value);
			EnableCompleteBtn(true);
		}
	}

	/// <summary>
	/// Keeps the button state and its three sprites in step; the disabled check is shown exactly
	/// when the others are hidden.
	/// </summary>
	private void EnableCompleteBtn(bool argEnable)
	{
		sprCompleteGreenBg.enabled = argEnable;
		btnComplete.isEnabled = argEnable;
		sprCompleteCheck.enabled = argEnable;
		sprCompleteCheckDisabled.enabled = !argEnable;
	}

	/// <summary>
	/// Passes the name as parameter 0 and "is male" as parameter 1, then disables Complete until
	/// the name is edited again.
	/// </summary>
	public void OnCompleteClicked()
	{
		if (onCompleteCallback != null)
		{
			onCompleteCallback.parameters[0].value = inputName.value;
			onCompleteCallback.parameters[1].value = toggleMale.value;
			onCompleteCallback.Execute();
			EnableCompleteBtn(false);
		}
	}

	/// <summary>
	/// From each inventory list, keeps the first item of the given gender that is marked
	/// default-equipped, so at most one per entry. Example: lists [10, 11] and [20], with 11 a
	/// female default and 20 male, give [11] for Female. The equipped set is then replaced with
	/// these.
	/// </summary>
	private void SwapDefaultClothes(Player.eGender argGender)
	{
		List<BodyItem> tempList = new List<BodyItem>();

		foreach (KeyValuePair<int, List<int>> kvp in WELBEREXGameManager.Instance.Player.Inventory)
		{
			List<int> itemList = kvp.Value;

			for (int i = 0; i < itemList.Count; i++)
			{
				BodyItem tempItem = StaticDataManager.Instance.BodyItem[itemList[i]];

				if (tempItem != null && tempItem.genderId == (long)argGender)
				{
                    if ( tempItem.isDefaultEquipped )
					{
						tempList.Add(tempItem);

						break;
					}
				}
			}
		}

		WELBEREXGameManager.Instance.Player.ClearEquippedItems();
		WELBEREXGameManager.Instance.Player.SetEquippedItems(tempList);
	}

	private void ClearFemaleColors()
	{
		WELBEREXGameManager.Instance.Player.SetLipColor(0);
		WELBEREXGameManager.Instance.Player.SetEyeShadowColor(0);
	}

	/// <summary>
	/// The spinner's Init is what shows it.
	/// </summary>
	public void ShowLoadingSpinner()
	{
		loadingSpinner.Init();
	}

	public void HideLoadingSpinner()
	{
		loadingSpinner.Hide();
	}
}
