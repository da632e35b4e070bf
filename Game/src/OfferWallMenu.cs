/*
 * Shows an offer prompt popup and runs the rewarded-video and offer-wall flows behind its buttons.
 * Create reuses a registered instance or loads the prefab and parents it under UiManager's
 * MenuRoot. Init then registers the menu, hides it, and builds one of three popup variants from
 * the insufficient-currency flag and the cost type. Open subscribes to AdManager's static events
 * and queues the popup, and Close unsubscribes and destroys the GameObject. Popup buttons call
 * back into this class by method name through EventDelegate. A finished video sends a payout
 * request whose reply grants the award and resyncs the player's video counts, and closing the
 * offer-wall thank-you popup requests offer-wall payouts.
 */
using System.Collections.Generic;
using AppProtos;
using UnityEngine;
using pellaNo.Objects;

public class OfferWallMenu : Menu
{
	/// <summary>
	/// Reply strings compared in OnVideoComplete. Any other reply only hides the video UI and
	/// starts a new prefetch.
	/// </summary>
	private const string OFFER_VIDEO_CANCELLED = "CANCELLED";
	private const string OFFER_VIDEO_FINISHED = "CLOSE_FINISHED";
	private const string OFFER_VIDEO_ABORTED = "CLOSE_ABORTED";
	private const string OFFER_VIDEO_ERROR = "ERROR";
	private const string OFFER_WALL_COMPLETE = "COMPLETE";

	#region Variables
	public UIButton btnCloseVideoWatcher;
	public GameObject parentVideos;
	public UIButton btnPlayVideo;
	public UISprite sprLoading;
	public TweenRotation loadingAnim;
	public UILabel lblFailedToLoadVideo;
	/// <summary>
	/// Handles to the popups this menu has queued. Each close handler nulls its field, and Back
	/// reports true only when all three are null.
	/// </summary>
	private AwardVideoBox _awardVideoPopup;
	private TwoDecisionBox _twoDecisionPopup;
	private NoButtonPopup _noButtonPopup;
	private bool _isInsufficientCurrency;
	/// <summary>
	/// Create overwrites this before Init with its own argument, so calling Create with the default
	/// argument leaves it at None, not Energy.
	/// </summary>
	private Cost.Type currCost = Cost.Type.Energy;
	/// <summary>
	/// Stays None unless CreateTwoStepPopup maps a known cost type. It is the reward kind sent with
	/// the award request in OnVideoComplete.
	/// </summary>
	private GetVideoPayoutRequest.Type _rewardRequestType = GetVideoPayoutRequest.Type.None;


	/// <summary>
	/// A new value is generated each time the program starts, so it identifies this menu type to
	/// MenuManager only within one run.
	/// </summary>
	public static readonly System.Guid Guid = System.Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/OfferWallMenu";

	#endregion

	#region Methods

	/// <summary>
	/// Delegated method to create a menu from this class type.
	/// </summary>
	/// <returns>The newly created OfferWallMenu</returns>
	public static OfferWallMenu Create(bool argShowLowCurrency = false, Cost.Type currCost = Cost.Type.None)
	{
		// Check to see if the menu is already open, if it is, just return it
		OfferWallMenu menu = (OfferWallMenu) gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		// Only one instance is kept. If a menu is already registered, it is returned as-is and the
		// new arguments are ignored.
		if (menu) { return menu; }

		// Retrieve the Prefab from Resources
		OfferWallMenu prefab = (OfferWallMenu) Resources.Load(prefabPath, typeof(OfferWallMenu));

		// Check to make sure we got our resource properly. If we didn't, we'll want to know about it
		if (!prefab) { gtLogger.LogError("Could not find menu prefab at path: " + prefabPath); return null; }

		// Instantiate the prefab into a PODO
		menu = Instantiate(prefab) as OfferWallMenu;

		//Instantiate the prefab into position
		menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
		menu.transform.localPosition = Vector3.zero;
		menu.transform.localScale = Vector3.one;

		// Must be set before Init because CreateTwoStepPopup reads this field, not Init's
		// parameter.
		menu.currCost = currCost;
		// Then initialize it.
		menu.Init(argShowLowCurrency, currCost);
		return menu;
	}

	/// <summary>
	/// Let the user initalize the menu with custom logic
	/// We don't have to init the menu, this is just for sake of showing
	/// </summary>
	public void Init(bool argShowInsufficientCurrency, AppProtos.Cost.Type currCost)
	{
		gtSingleton<MenuManager>.Instance.RegisterMenu(this); // Register the menu with the appropriate menu manager because we're using Guids and because it is incredibly handy
		lblFailedToLoadVideo.enabled = false;
		// Both the video area and the menu stay hidden here. Open shows the menu, and the popup
		// appears through NotificationManager.
		parentVideos.SetActive(false);
		gameObject.SetActive(false); // hide until opened
		_isInsufficientCurrency = argShowInsufficientCurrency;
		// Runs after _isInsufficientCurrency is assigned because the popup variant depends on it.
		CreateTwoStepPopup();
		IsInitialized = true;
	}

	private void CreateTwoStepPopup()
	{
		// For example, Create(true, HardCurrency) takes this branch with the reward type
		// HardCurrency and the LOC_GEMS message. Create(true, None) takes the next branch. Any
		// call with false gets the two-button offer-wall popup.
		if(_isInsufficientCurrency && currCost != Cost.Type.None)
		{
			string popupMessage = string.Empty;
			if(currCost == Cost.Type.HardCurrency)
			{
				_rewardRequestType = GetVideoPayoutRequest.Type.HardCurrency;
				popupMessage = Localization.Get("LOC_GEMS");
			}
			else if(currCost == Cost.Type.SoftCurrency)
			{
				_rewardRequestType = GetVideoPayoutRequest.Type.SoftCurrency;
				popupMessage = Localization.Get("LOC_CASH");
			}
			else if(currCost == Cost.Type.Energy)
			{
				_rewardRequestType = GetVideoPayoutRequest.Type.Energy;
				popupMessage = Localization.Get("LOC_ENERGY");
			}
			else
			{
				popupMessage = "LOC_UI_TRAVEL_UBROKE_MESS";
			}

			// Stage 1 offers free money or the store. OnFreeMoneyClicked moves the popup to stage
			// 2 (see offers or play a video), and the last delegate handles closing.
			_twoDecisionPopup = TwoDecisionBox.Create(
					"LOC_UI_TRAVEL_UBROKE",
					popupMessage,
					"LOC_UI_OFFERS",
					"LOC_UI_OFFERWALL_MESSAGE",
					"LOC_UI_GET_FREE_MONEY", // Stage 1 Button 1
					"LOC_UI_CURRENCY_STORE", // Stage 1 Button 2
					"LOC_UI_OFFERWALL_SEEOFFERS", // Stage 2 Button 1
					"LOC_UI_OFFERWALL_VIDEO", // Stage 2 Button 2
					CreateDelegate("OnFreeMoneyClicked"),
					CreateDelegate("OnStoreClicked"),
					CreateDelegate("OnSeeOffersClicked"),
					CreateDelegate("OnPlayVideosClicked"),
					CreateDelegate("OnClosePopup"));
		}
		else if(_isInsufficientCurrency)
		{
			_twoDecisionPopup = TwoDecisionBox.Create(
					"LOC_UI_TRAVEL_UBROKE",
					"LOC_UI_TRAVEL_UBROKE_MESS",
					"LOC_UI_OFFERS",
					"LOC_UI_OFFERWALL_MESSAGE",
					"LOC_UI_GET_FREE_MONEY", // Stage 1 Button 1
					"LOC_UI_CURRENCY_STORE", // Stage 1 Button 2
					"LOC_UI_OFFERWALL_SEEOFFERS", // Stage 2 Button 1
					"LOC_UI_OFFERWALL_VIDEO", // Stage 2 Button 2
					CreateDelegate("OnFreeMoneyClicked"),
					CreateDelegate("OnStoreClicked"),
					CreateDelegate("OnSeeOffersClicked"),
					CreateDelegate("OnPlayVideosClicked"),
					CreateDelegate("OnClosePopup"));
		}
		else
		{
			// With no currency shortfall, the popup starts straight at the offer choices, so no
			// store handler is wired.
			_twoDecisionPopup = TwoDecisionBox.CreateOfferWall(
					"LOC_UI_OFFERS",
					"LOC_UI_OFFERWALL_MESSAGE",
					"LOC_UI_GET_FREE_MONEY", // Stage 1 Button 1
					"LOC_UI_OFFERWALL_VIDEO", // Stage 2 Button 2
					CreateDelegate("OnSeeOffersClicked"),
					CreateDelegate("OnPlayVideosClicked"),
					CreateDelegate("OnClosePopup"));
		}
	}

	private EventDelegate CreateDelegate(string argMethodName)
	{
		// The popup resolves the handler by this name on this component, so each string passed
		// here must match a method name in this class.
		return new EventDelegate{ target = this, methodName = argMethodName };
	}

	/// <summary>
	/// Brings the menu to the forefront of the UI.
	/// </summary>
	/// <returns>True if successful.</returns>
	public override bool Open()
	{
		base.Open(); // call base open to make sure all the logic it does is done
		// Removing before adding keeps OnVideoFetched from being subscribed twice when a prefetch
		// subscription from OnPlayVideosClicked is still in place.
		AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
		AdManager.adPrefetchVideoSuccess += OnVideoFetched;
		AdManager.adVideoComplete += OnVideoComplete;
		AdManager.offerwallReturn += OnOfferWallReturn;
		gameObject.SetActive(true);
		gtSingleton<NotificationManager>.Instance.QueueNotification(_twoDecisionPopup, true);
		return true; // return logic's success
	}

	/// <summary>
	/// Closes the menu up.
	/// </summary>
	/// <returns>True if successful</returns>
	public override bool Close()
	{
		base.Close(); // call base close to make sure all the logic it does is done
		// Unsubscribing before destruction stops AdManager's static events from calling into a
		// destroyed menu.
		AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
		AdManager.adVideoComplete -= OnVideoComplete;
		AdManager.offerwallReturn -= OnOfferWallReturn;
		// This is Unity's object destroy, not Menu.Destroy, so no MenuManager deregistration
		// happens here. That is done by DeregisterThisMenu or OpenStoreMenu.
		Destroy(gameObject);
		return true; // return logic's success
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
	/// Get Guid of menu.
	/// </summary>
	/// <returns>GUID for this menu.</returns>
	public override System.Guid GetGuid()
	{
		return Guid;
	}

	#region User Input %
	private void OpenStoreMenu()
	{
		// Removes this menu from MenuManager before the store is created and opened. The
		// GameObject itself is left in place.
		gtSingleton<MenuManager>.Instance.DeregisterMenu(this, true);
		StoreMenu menu = null;
		if(currCost != Cost.Type.None)
		{
			// Energy maps to Freebies, HardCurrency and SoftCurrency map to their own package
			// types, and any other non-None cost keeps Freebies.
			OrderPackageContent.Type reqContentType = OrderPackageContent.Type.Freebies;
			if(currCost == Cost.Type.Energy)
			{
				reqContentType = OrderPackageContent.Type.Freebies;
			}
			else if(currCost == Cost.Type.HardCurrency)
			{
				reqContentType = OrderPackageContent.Type.HardCurrency;
			}
			else if(currCost == Cost.Type.SoftCurrency)
			{
				reqContentType = OrderPackageContent.Type.SoftCurrency;
			}
			menu = StoreMenu.Create(reqContentType);
		}
		else
		{
			menu = StoreMenu.Create();
		}
		gtSingleton<MenuManager>.Instance.OpenMenu(menu);
	}

	public void OnStoreClicked()
	{
		if(_twoDecisionPopup != null)
		{
			// The store opens only after the popup finishes closing, through onCloseComplete.
			// Clearing the field makes a repeat click go straight to OpenStoreMenu.
			gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
			_twoDecisionPopup.onCloseComplete.Add(CreateDelegate("OpenStoreMenu"));
			_twoDecisionPopup = null;
		}
		else
		{
			OpenStoreMenu();
		}
	}

	public void OnFreeMoneyClicked()
	{
		if(_twoDecisionPopup != null)
		{
			// Only advances the popup to its second stage. No ad or network call is made.
			_twoDecisionPopup.SetToStage2(true);
		}
	}

	private void HideVideos()
	{
		sprLoading.enabled = false;
		parentVideos.SetActive(false);
	}

	public void OnPlayVideosClicked()
	{
		// Both counts must be below their game constants. For example, with a daily maximum of 5,
		// a player at 5 videos gets the limit popup instead.
		if(WELBEREXGameManager.Instance.Player.VideosWatchedToday < StaticDataManager.Instance.GameConstants.videoPayoutMaxDaily
			&& WELBEREXGameManager.Instance.Player.UnverifiedVideosWatched < StaticDataManager.Instance.GameConstants.videoPayoutMaxUnverified)
		{
			if(_awardVideoPopup != null)
			{
				gtSingleton<NotificationManager>.Instance.CloseNotification(_awardVideoPopup);
				_awardVideoPopup = null;
			}
			if(_twoDecisionPopup != null)
			{
				// The field is not cleared, so OnCloseVideoWatcher can later reactivate this popup
				// and force it open.
				_twoDecisionPopup.gameObject.SetActive(false);
				gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
			}
			// A video that is already prefetched plays at once. Otherwise the menu subscribes,
			// starts a fetch and shows the spinner until OnVideoFetched runs.
			if(AdManager.Instance.GetVideoPrefetchStatus())
			{
				OnVideoFetched(true);
			}
			else
			{
				AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
				AdManager.adPrefetchVideoSuccess += OnVideoFetched;
				AdManager.Instance.PreFetchVideo();
				sprLoading.enabled = true;
				loadingAnim.Play(true);
				parentVideos.SetActive(true);
			}
		}
		else
		{
			if(_twoDecisionPopup != null)
			{
				gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
			}
			if (_awardVideoPopup != null)
			{
				gtSingleton<NotificationManager>.Instance.CloseNotification(_awardVideoPopup);
			}
			// Its single delegate deregisters the menu once this limit popup has closed.
			_noButtonPopup = NoButtonPopup.Create(Localization.Get("LOC_UI_VIDEO_DAILY_LIMIT"), Localization.Get("LOC_UI_LOAD_VIDEO_FAIL"), CreateDelegate("OnCloseExceededVideosPopup"));
			LogCategory.General.SetEnabled(true);
			LogCategory.General.SetEnabled(false);
			gtSingleton<NotificationManager>.Instance.QueueNotification(_noButtonPopup, true);
		}
	}
	#endregion

	private void OnVideoComplete(string argReply)
	{
		// The video UI is hidden for every reply, including unrecognized ones.
		HideVideos();
		if(argReply == OFFER_VIDEO_FINISHED)
		{
			// The reward kind comes from _rewardRequestType, which is None when the menu was not
			// opened for a currency shortfall.
			RestAwardVideo req = new RestAwardVideo(_rewardRequestType, OnVideoAwardSuccess, OnVideoAwardError);
			NetworkRestCenter.Instance.Execute(req);
		}
		else if(argReply == OFFER_VIDEO_ABORTED || argReply == OFFER_VIDEO_CANCELLED)
		{
			OnCloseVideoWatcher(false);
		}
		else if(argReply == OFFER_VIDEO_ERROR)
		{
			OnCloseVideoWatcher(false);
		}
		// A fresh prefetch follows every reply so the next play can start without waiting.
		AdManager.Instance.PreFetchVideo();
	}

	private void OnVideoAwardSuccess(GetVideoPayoutResponse argReply)
	{
		// The award is granted locally only on Success. Either limit status shows the limit popup
		// instead.
		if(argReply.status == GetVideoPayoutResponse.Status.Success)
		{
			WELBEREXGameManager.Instance.Player.GivePlayerAward(argReply.award);
			WELBEREXGameManager.Instance.LogAdEvent("AD_CONVERSION", "Fyber", "Video", argReply.award.item.type.ToString());
			// The popup's first button plays another video through OnPlayVideosClicked, and its
			// second closes the popup and deregisters the menu.
			_awardVideoPopup = AwardVideoBox.Create(argReply.award, CreateDelegate("OnPlayVideosClicked"), CreateDelegate("CloseRewardPopup"));
			gtSingleton<NotificationManager>.Instance.QueueNotification(_awardVideoPopup, true);
		}
		else if(argReply.status == GetVideoPayoutResponse.Status.DailyAwardLimitExceeded || argReply.status == GetVideoPayoutResponse.Status.UnverifiedLimitExceeded)
		{
			_noButtonPopup = NoButtonPopup.Create(Localization.Get("LOC_UI_VIDEO_DAILY_LIMIT"), Localization.Get("LOC_UI_LOAD_VIDEO_FAIL"), CreateDelegate("OnCloseExceededVideosPopup"));
			gtSingleton<NotificationManager>.Instance.QueueNotification(_noButtonPopup, true);
		}
		// The counts are synced from the reply for every status, so the gate in
		// OnPlayVideosClicked uses the server's values.
		WELBEREXGameManager.Instance.Player.VideosWatchedToday = argReply.videosWatchedToday;
		WELBEREXGameManager.Instance.Player.UnverifiedVideosWatched = argReply.unverifiedVideoCount;
	}

	private void OnCloseExceededVideosPopup()
	{
		if(_noButtonPopup != null)
		{
			// Deregistration waits for the popup to finish closing, through onCloseComplete.
			_noButtonPopup.onCloseComplete.Add(CreateDelegate("DeregisterThisMenu"));
			gtSingleton<NotificationManager>.Instance.CloseNotification(_noButtonPopup);
			_noButtonPopup = null;
		}
	}

	private void OnVideoAwardError(Error argError)
	{
		// A null error is ignored and nothing is logged.
		if (argError != null)
		{
			gtLogger.LogError("Failed to give player video award : " + argError.message);
			NetworkErrorHandler.Instance.HandleError(argError);
		}
	}

	public void OnSeeOffersClicked()
	{
		if(_twoDecisionPopup != null)
		{
			_twoDecisionPopup.gameObject.SetActive(false);
			gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
		}
		AdManager.Instance.DislayOfferWall();
		WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Offerwall", string.Empty);
		if(_twoDecisionPopup != null)
		{
			_twoDecisionPopup.gameObject.SetActive(false);
			gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
		}
		// The thank-you popup is queued right after the offer wall is displayed. The payout
		// request is sent only when this popup is closed.
		_noButtonPopup = NoButtonPopup.Create(Localization.Get("LOC_UI_OFFERWALL_THANK_YOU"), Localization.Get("LOC_UI_OFFERWALL_BODY_THANK_YOU"), CreateDelegate("OnCloseOfferWallRewardPopup"));
		gtSingleton<NotificationManager>.Instance.QueueNotification(_noButtonPopup, true);
	}

	private void OnVideoFetched(bool argIsSuccess)
	{
		if(argIsSuccess)
		{
			// Unsubscribing here stops the prefetch that OnVideoComplete starts from auto-playing
			// another video when it succeeds.
			loadingAnim.enabled = false;
			sprLoading.enabled = false;
			AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
			AdManager.Instance.DisplayVideo();
			WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Video", string.Empty);
		}
		else
		{
			// On failure, the close button and the failure label are shown, and the user leaves
			// through OnCloseVideoWatcher.
			btnCloseVideoWatcher.gameObject.SetActive(true);
			loadingAnim.enabled = false;
			sprLoading.enabled = false;
			lblFailedToLoadVideo.enabled = true;
		}
	}

	public void OnClosePopup()
	{
		if(_twoDecisionPopup != null)
		{
			// The menu is deregistered only after the popup finishes closing.
			_twoDecisionPopup.onCloseComplete.Add(CreateDelegate("DeregisterThisMenu"));
			gtSingleton<NotificationManager>.Instance.CloseNotification(_twoDecisionPopup);
			_twoDecisionPopup = null;
		}
	}

	private void OnCloseAwardPopup()
	{
		if(_awardVideoPopup != null)
		{
			_awardVideoPopup.onCloseComplete.Add(CreateDelegate("DeregisterThisMenu"));
			gtSingleton<NotificationManager>.Instance.CloseNotification(_awardVideoPopup);
			_awardVideoPopup = null;
		}
	}

	private void DeregisterThisMenu()
	{
		gtSingleton<MenuManager>.Instance.DeregisterMenu(this, true);
	}

	#region Video Awarding %
	/// <summary>
	/// OnVideoComplete passes false because OnVideoFetched has already unsubscribed itself once a
	/// video played.
	/// </summary>
	public void OnCloseVideoWatcher(bool argRemoveCallback = true)
	{
		if(argRemoveCallback)
		{
			AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
		}
		parentVideos.SetActive(false);
		// An existing popup is shown again and forced open through its Animator. Otherwise a new
		// popup is built from the current flags and queued.
		if(_twoDecisionPopup != null)
		{
			_twoDecisionPopup.gameObject.SetActive(true);
			Animator childAnimator = _twoDecisionPopup.GetComponent<Animator>();
			childAnimator.SetBool("ForceOpen", true);
		}
		else
		{
			CreateTwoStepPopup();
			if(_twoDecisionPopup != null)
			{
				gtSingleton<NotificationManager>.Instance.QueueNotification(_twoDecisionPopup, true);
			}
		}
		loadingAnim.enabled = false;
	}
	#endregion
	private System.Collections.IEnumerator Wait()
	{
		yield return new WaitForSeconds(0.5f);
		HideVideos();
		yield return new WaitForSeconds(0.5f);
		Test();
	}

	private void CloseRewardPopup()
	{
		if(_awardVideoPopup != null)
		{
			// The same close-then-deregister sequence is used for the award popup's close button.
			_awardVideoPopup.onCloseComplete.Add(CreateDelegate("DeregisterThisMenu"));
			gtSingleton<NotificationManager>.Instance.CloseNotification(_awardVideoPopup);
			_awardVideoPopup = null;
		}
	}

	private void Test()
	{
		ItemAwarded videoAward = new ItemAwarded();
		videoAward.item = new ItemQuantity();
		videoAward.item.quantity = 20;
		_awardVideoPopup = AwardVideoBox.Create(videoAward, CreateDelegate("OnPlayVideosClicked"), CreateDelegate("OnCloseAwardPopup"));
		gtSingleton<NotificationManager>.Instance.QueueNotification(_awardVideoPopup, true);
	}

	private void OnOfferWallReturn(string argReply)
	{

	}

	private void OnCloseOfferWallRewardPopup()
	{
		if(_noButtonPopup != null)
		{
			// Deregistration is queued for after the close, and the payout request goes out at
			// once.
			_noButtonPopup.onCloseComplete.Add(CreateDelegate("DeregisterThisMenu"));
			gtSingleton<NotificationManager>.Instance.CloseNotification(_noButtonPopup);
			_noButtonPopup = null;
			// Award the reward
			RestOfferWallPayout req = new RestOfferWallPayout(OnOfferWallPayoutSuccess);
			NetworkRestCenter.Instance.Execute(req);
		}
	}

	private void OnOfferWallPayoutSuccess(GetOfferWallPaymentsResponse reply)
	{
		// Nothing is shown if the status is not Success or the reply carries no payments.
		if(reply.status == GetOfferWallPaymentsResponse.Status.Success && reply.offerWallPayments.Count > 0)
		{
			AwardVideoBox offerWallRewardPopup = null;
			// The payments are granted only when the reward popup's button is pressed, not when
			// the reply arrives.
			offerWallRewardPopup = AwardVideoBox.Create(reply.offerWallPayments, "LOC_UI_OFFER_WALL_REWARD", "LOC_UI_VIDEO_REWARD_BODY", new EventDelegate(() => {
					gtSingleton<NotificationManager>.Instance.CloseNotification(offerWallRewardPopup);
					for(int i = 0; i < reply.offerWallPayments.Count; ++i)
					{
						WELBEREXGameManager.Instance.Player.GivePlayerAward(reply.offerWallPayments[i]);
					}
				}));
			gtSingleton<NotificationManager>.Instance.QueueNotification(offerWallRewardPopup);
			// Stored offer-wall rewards are cleared as soon as the popup is queued.
			PlayerLoginValues.Instance.ClearOfferWallRewards();
		}
	}


	public override bool Back()
	{
		// Returns true only when all three popup fields are null. Unlike the base Back, it never
		// invokes the back button.
		return _noButtonPopup == null && _twoDecisionPopup == null && _awardVideoPopup == null;
	}
	
	#endregion
}
