/*
 * Runs the full-screen news view. Awake wires the tab buttons, creates a persistent news service
 * and converts the fixed border sizes into screen-pixel offsets for the web view. Enable hides the
 * other HUDs, pauses notifications and opens the "all" page. Each tab highlights its button and
 * shows its page, reusing the browser when one exists. Disable restores the HUDs and
 * notifications, and exiting also closes the browser.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;

public class NewsHud : Hud
{
	[SerializeField]
	private UIButton	headlinesBtn;
	[SerializeField]
	private UIButton	salesBtn;
	[SerializeField]
	private UIButton	newsBtn;
	[SerializeField]
	private UIButton eventsBtn;
	[SerializeField]
	private UIButton	tipsBtn;
	[SerializeField]
	private UIButton	exitBtn;
	[SerializeField]
	private Transform			highlightTrans;
	private UISprite			curGradient;
	private bool				wasQuestHudActive;

	private const int NEWS_BORDER_WIDTH = 62;
	private const int NEWS_BORDER_HEIGHT = 67;
	private float newsHeight;
	private Vector4 pixelOffset;
	private bool browserShowing;

	public WELBEREXNewsService newsService;

	protected override void Awake()
	{
		base.Awake();
		
		EventDelegate.Add(headlinesBtn.onClick, HeadlinesClickCb);
		EventDelegate.Add(newsBtn.onClick, NewsClickCb);
		EventDelegate.Add(tipsBtn.onClick, TipsClickCb);
		EventDelegate.Add(exitBtn.onClick, ExitClickCb);

		// The events and sales tabs get handlers only when the matching game constant is 1;
		// otherwise they are disabled.
		if(StaticDataManager.Instance.GameConstants.newsEnableEventsBtn == 1)
		{
			EventDelegate.Add(eventsBtn.onClick, EventsClickCb);
			eventsBtn.isEnabled = true;
		}
		else
		{
			eventsBtn.isEnabled = false;
		}

		if(StaticDataManager.Instance.GameConstants.newsEnableSalesBtn == 1)
		{
			EventDelegate.Add(salesBtn.onClick, SalesClickCb);
			salesBtn.isEnabled = true;
		}
		else
		{
			salesBtn.isEnabled = false;
		}

		// The service lives on its own object kept across scene loads, so it outlasts this HUD.
		newsService = new GameObject("newsService").AddComponent<WELBEREXNewsService>();
		GameObject.DontDestroyOnLoad(newsService.gameObject);
		newsService.newsPageRoot = StaticDataManager.Instance.NewsBaseUrl;
		// Start is called directly here so the service starts right after its root URL is set.
		newsService.Start();

		// The page's exit message or a deep link destroys the browser in NewsManager; the next page
		// shown then creates a new one.
		NewsManager.OnBrowserShouldClose += BrowserClosedCb;

		// The height of the tab row, used as the web view's offset past the buttons.
		newsHeight = NGUIMath.CalculateRelativeWidgetBounds(headlinesBtn.transform).size.y;
		
		// Converts UI units to screen pixels. For example, a manual height of 720 on a 1440-pixel
		// screen gives 0.5, so the border of 62 becomes 124 pixels.
		var ratio = UiManager.Instance.UiRoot2d.manualHeight / (float)UniWebViewHelper.screenHeight;
		
		// x and z both get the side border, y the tab row height and w the bottom border; ShowPage
		// passes them in the order y, x, w, z.
		pixelOffset.x = pixelOffset.z = NEWS_BORDER_WIDTH / ratio;
		pixelOffset.y = newsHeight / ratio;
		pixelOffset.w = NEWS_BORDER_HEIGHT / ratio;
	}

	/// <summary>
	/// Opening always starts on the headlines tab, closes the phone menu if it is open and pauses
	/// notifications until Disable.
	/// </summary>
	public override bool Enable ()
	{
		base.Enable();

		NewsManager.newsShowInSession = true;

		HudManager.Instance.DisableStaticHuds();

		// Remembers whether the quest HUD was on, so Disable re-enables it only in that case.
		if(HudManager.Instance.QuestHud.IsEnabled)
		{
			wasQuestHudActive = true;
			HudManager.Instance.QuestHud.Disable();
		}

		highlightTrans.localPosition = headlinesBtn.transform.localPosition;
		SetHighlight(headlinesBtn);
		ShowPage("all");

		var phone = MenuManager.Instance.GetMenu(PhoneMenu.Guid);
		if(phone != null)
		{
			MenuManager.Instance.CloseMenu(phone);
		}

		NotificationManager.Instance.PauseNotifications(true);

		return true;
	}

	/// <summary>
	/// Does not close the browser; ExitClickCb does that after calling this.
	/// </summary>
	public override bool Disable()
	{
		base.Disable();

		HudManager.Instance.EnableStaticHuds();
		
		if(wasQuestHudActive)
		{
			wasQuestHudActive = false;		
			HudManager.Instance.QuestHud.Enable();
		}

		NotificationManager.Instance.PauseNotifications(false);
		
		return true;
	}

	void HeadlinesClickCb()
	{
		SetHighlight(headlinesBtn);
		ShowPage("all");
	}

	void SalesClickCb()
	{
		SetHighlight(salesBtn);
		ShowPage("sales");
	}

	void NewsClickCb()
	{
		SetHighlight(newsBtn);
		ShowPage("releases");
	}

	void EventsClickCb()
	{
		SetHighlight(eventsBtn);
		ShowPage("events");
	}

	void TipsClickCb()
	{
		SetHighlight(tipsBtn);
		ShowPage("tips");
	}

	/// <summary>
	/// Moves the highlight onto the button and swaps the visible gradient from the last selected
	/// button to this one.
	/// </summary>
	void SetHighlight(UIButton btn)
	{
		highlightTrans.localPosition = btn.transform.localPosition;
		
		if(curGradient != null)
		{
			curGradient.cachedGameObject.SetActive(false);
		}
		
		// Passing true includes inactive children, so a hidden gradient sprite is still found;
		// index 0 is the first sprite found.
		UISprite[] sprites = btn.GetComponentsInChildren<UISprite>(true);
		
		if(sprites[0] != null)
		{
			sprites[0].cachedGameObject.SetActive(true);
			curGradient = sprites[0];
		}
	}

	/// <summary>
	/// The first page creates the browser with the pixel offsets; later pages only navigate it to
	/// the page's URL.
	/// </summary>
	void ShowPage(string page)
	{
		if(!browserShowing)
		{
			NewsManager.CreateBrowser(page, (int)pixelOffset.y, (int)pixelOffset.x, (int)pixelOffset.w, (int)pixelOffset.z);
			browserShowing = true;
		}
		else
		{
			NewsManager.NavigateBrowser(NewsManager.CreateNewsURL(page));
		}
	}

	/// <summary>
	/// Clears the flag so the next ShowPage creates a new browser.
	/// </summary>
	void HidePage()
	{
		NewsManager.CloseBrowser();
		browserShowing = false;
	}

	/// <summary>
	/// Disable runs before the page is closed.
	/// </summary>
	void ExitClickCb()
	{
		Disable();
		HidePage();
	}

	/// <summary>
	/// Keeps the flag in step when NewsManager closes the browser itself.
	/// </summary>
	void BrowserClosedCb(UniWebView webView)
	{
		browserShowing = false;
	}

	/// <summary>
	/// Removes the handler from the static event so it no longer calls into this destroyed object.
	/// </summary>
	void OnDestroy()
	{
		NewsManager.OnBrowserShouldClose -= BrowserClosedCb;
	}

	/// <summary>
	/// When the app is paused, the news view exits completely, browser included.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			ExitClickCb();
		}
	}
}
