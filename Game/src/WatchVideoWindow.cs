/*
 * Shows a window offering a rewarded video, limited by the player's daily and unverified watch
 * counts against the game constants. Create loads and parents the prefab, Init wires the buttons
 * and the close callback, and pressing play either shows an already prefetched video or starts a
 * prefetch and waits for AdManager's static prefetch event. awaitingVideo ties that event to a
 * request made from this window, and the handler is detached again on fetch and on close.
 */
using UnityEngine;


public class WatchVideoWindow : Window
{
	[SerializeField]
	private UIButton exitButton;

	[SerializeField]
	private UIButton playButton;

	[SerializeField]
	private UISprite sprLoading;

	private static readonly string prefabPath = string.Empty;

	private bool awaitingVideo;


	public static WatchVideoWindow Create(EventDelegate onClose)
	{
		WatchVideoWindow watchVideoWindowPrefab = (WatchVideoWindow)Resources.Load(prefabPath, typeof(WatchVideoWindow));
		// Create returns null when the prefab cannot be loaded, so callers must check the result.
		if (!watchVideoWindowPrefab)
		{
			return null;
		}
		WatchVideoWindow watchVideoWindow = Instantiate(watchVideoWindowPrefab);
		watchVideoWindow.transform.parent = pellaNo.Objects.gtSingleton<UiManager>.Instance.WindowRoot;
		// Assigning transform.parent keeps the world transform, so the local scale is reset to one
		// after reparenting.
		watchVideoWindow.transform.localScale = Vector3.one;
		watchVideoWindow.Init(onClose);
		
		return watchVideoWindow;
	}

	public void Init(EventDelegate onClose)
	{
		EventDelegate.Add(exitButton.onClick, new EventDelegate.Callback(OnCloseClicked));
		AdManager.adPrefetchVideoSuccess += OnVideoFetched;

		// Both counts must be strictly below their caps; reaching either one shows the limit
		// message in a highlight colour and disables play without ever wiring the play handler.
		if (WELBEREXGameManager.Instance.Player.VideosWatchedToday < StaticDataManager.Instance.GameConstants.videoPayoutMaxDaily &&
		    WELBEREXGameManager.Instance.Player.UnverifiedVideosWatched < StaticDataManager.Instance.GameConstants.videoPayoutMaxUnverified)
		{
			bodyLabel.text = Localization.Get("LOC_UI_WATCH_VIDEO_DESC");

			EventDelegate.Add(playButton.onClick, new EventDelegate.Callback(OnPlayVideoClicked));
			LoadingIsActive(false);
		}
		else
		{
			bodyLabel.text = Localization.Get("LOC_UI_VIDEO_DAILY_LIMIT");
			bodyLabel.color = new Color32(220, 17, 129, 255);
			playButton.isEnabled = false;
		}


		EventDelegate.Add(onCloseComplete, onClose);

		this.gameObject.SetActive(true);
		IsInitialized = true;
	}
	
	void OnVideoFetched(bool argIsSuccess)
	{
		// Fetch results that arrive when this window has not asked for one are ignored.
		if (!awaitingVideo)
		{
			return;
		}
		awaitingVideo = false;

		// The spinner stops on both success and failure; a failed fetch shows the play button again.
		TweenRotation tween = sprLoading.GetComponent<TweenRotation>();
		tween.enabled = false;
		sprLoading.enabled = false;

		AdManager.adPrefetchVideoSuccess -= OnVideoFetched;

		if (argIsSuccess)
		{
			AdManager.Instance.DisplayVideo();
	
			WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Video", string.Empty);

			HideVideos();
		}
		else
		{
			LoadingIsActive(false);
		}
	}
		
	void OnPlayVideoClicked()
	{
		if (AdManager.Instance.GetVideoPrefetchStatus())
		{
			playButton.gameObject.SetActive(false);
			AdManager.Instance.DisplayVideo();

			WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY", "Fyber", "Video", string.Empty);

			HideVideos();
		}
		else
		{
			// Removing before adding keeps a single registration, since Init already subscribed
			// and repeated clicks would otherwise stack handlers.
			AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
			AdManager.adPrefetchVideoSuccess += OnVideoFetched;
			awaitingVideo = true;
			AdManager.Instance.PreFetchVideo();

			LoadingIsActive(true);
		}
	}
	
	// Called when the Rewarded Video has completed. 
	private void OnVideoComplete(string argReply)
	{ 
	}

	void HideVideos()
	{
		sprLoading.enabled = false;
		playButton.gameObject.SetActive(false);
	}

	void LoadingIsActive(bool isActive)
	{
		if (isActive)
		{
			sprLoading.enabled = true;
			TweenRotation tween = sprLoading.GetComponent<TweenRotation>();
			tween.Play(true);

			playButton.gameObject.SetActive(false);
		}
		else
		{
			TweenRotation tween = sprLoading.GetComponent<TweenRotation>();
			tween.enabled = false;
			sprLoading.enabled = false;

			playButton.gameObject.SetActive(true);
		}
	}

	void OnCloseClicked()
	{
		// The event is static, so it must be detached here or it would keep calling into this
		// destroyed window.
		AdManager.adPrefetchVideoSuccess -= OnVideoFetched;
		pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(this);
		Destroy();
	}

}
