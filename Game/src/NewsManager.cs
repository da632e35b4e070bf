using System;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fixed set of news categories. The private constructor means only these instances exist. ToString
/// gives the name used as the URL segment in CreateNewsURL.
/// </summary>
public sealed class NewsCategory
{
    private readonly int index;
    private readonly string name;

    private NewsCategory(int index, string name)
    {
        this.index = index;
        this.name = name;
    }

    public static readonly NewsCategory ALL = new NewsCategory(0, "all");
    public static readonly NewsCategory HEADLINES = new NewsCategory(1, "headlines");
    public static readonly NewsCategory SALES = new NewsCategory(2, "sales");
    public static readonly NewsCategory NEWCARS = new NewsCategory(3, "newcars");
    public static readonly NewsCategory TOURNAMENTS = new NewsCategory(4, "tournaments");
    public static readonly NewsCategory TURFWARS = new NewsCategory(5, "turfwars");

    public override string ToString()
    {
        return name;
    }
}

public static class NewsManager
{
    public delegate void BrowserLoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public static event BrowserLoadCompleteDelegate OnBrowserLoadComplete;

    public delegate void BrowserShouldCloseDelegate(UniWebView webView);
    public static event BrowserShouldCloseDelegate OnBrowserShouldClose;

    private static UniWebView browser;

    private static INewsService _service;
    public static INewsService Service
    {
        get
        {
            // Falls back to a NullNewsService, so callers never get null. Passing null to
            // ProvideService brings this fallback back on the next access.
            if (_service == null)
            {
                _service = new NullNewsService();
            }
            return _service;
        }
    }

    /// <summary>
    /// Provide an INewsService implementation for this tool to use.
    /// </summary>
    public static void ProvideService(INewsService svc)
    {
        _service = svc;
    }

    private static void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        string path = message.path;

        // "exit" destroys the view itself. Any other path is forwarded to the game as a deep link.
        // Either way the browser is then closed and OnBrowserShouldClose is raised.
        switch (path)
        {
            case "exit":
                UnityEngine.Object.Destroy(webView.gameObject);
                browser = null;
                break;
            default:
                Service.OpenDeepLink(path, message.args);
                break;
        }

        OnWebViewShouldClose(webView);
    }

    private static void OnReceivedKeyCode(UniWebView webView, int keyCode)
    {
    }

    private static void OnLoadBegin(UniWebView webView, string loadingUrl)
    {
    }

    private static void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // Listeners are told before the view is shown, and also on failure. Because
        // autoShowWhenLoadComplete is false, a failed load stays hidden.
        if (OnBrowserLoadComplete != null)
        {
            OnBrowserLoadComplete(webView, success, errorMessage);
        }

        if (success)
        {
            webView.Show();
        }
        else
        {
            gtLogger.LogWarning("Something wrong in webview loading: " + errorMessage);
        }
    }

    private static bool OnWebViewShouldClose(UniWebView webView)
    {
        // This destroys the tracked browser, not the webView argument. After "exit" it is already
        // null, so only the event fires.
        if (browser != null)
        {
            UnityEngine.Object.Destroy(browser.gameObject);
            browser = null;
        }

        if (OnBrowserShouldClose != null)
        {
            OnBrowserShouldClose(webView);
        }

        return true;
    }

    public static string newsPageRoot
    {
        get
        {
            return Service.newsPageRoot;
        }
    }

    public static int articleStatsUnread = 0;
    public static int articleStatsNewestID = 0;

    /// <summary>
    /// Generate a URL to a news tab.
    /// </summary>
    /// <param name="category">Category to open. Recommended NewsCategory value converted to string</param>
    /// <returns>String with the URL</returns>
    public static string CreateNewsURL(string category = null)
    {
        // The root must end with "/" because segments are appended without a separator. For
        // example, root "R/", language "en" and "sales" give "R/en/newstabs/sales".
        string url = newsPageRoot;

        if (Service.GetLanguageIdentifier() != null)
        {
            url += Service.GetLanguageIdentifier() + "/";
        }

        if (category == "newsmanifest")
        {
            url += category;
        }
        else
        {
            url += "newstabs/" + category;
        }

        // Trim strips slashes at both ends before adding ".html". A null category gives
        // "R/en/newstabs/", which becomes "R/en/newstabs.html".
        if (staticHtml)
        {
            url = url.Trim(new char[] { "/"[0] }) + ".html";
        }

        return url;
    }

    public static bool staticHtml = false;
    public static bool newsShowInSession=false;

    /// <summary>
    /// Opens a web browser window covering the game.
    /// </summary>
    /// <param name="category">Category to open. Recommended NewsCategory value converted to string</param>
    /// <param name="topOffset">If a browser is NOT already created, add an offset from the top of the screen for the browser window.</param>
    /// <param name="leftOffset">If a browser is NOT already created, add an offset from the left of the screen for the browser window.</param>
    /// <param name="bottomOffset">If a browser is NOT already created, add an offset from the bottom of the screen for the browser window.</param>
    /// <param name="rightOffset">If a browser is NOT already created, add an offset from the right of the screen for the browser window.</param>
    /// <returns>True if a browser window just opened that was not already open, false otherwise.</returns>
    public static bool CreateBrowser(string category = null, int topOffset = 0, int leftOffset = 0, int bottomOffset = 0, int rightOffset = 0)
    {
        bool opened = false;

        // Only one browser exists at a time. When it is reused, the category and the offsets are
        // ignored and it is just shown again.
        if (browser == null)
        {
            var webViewGo = new GameObject("Browser");
            browser = webViewGo.AddComponent<UniWebView>();

            // Adding this method toggles the WebView into a "desktop mode," which prevents images from being scaled way down to fit on the phone.
            browser.SetUseWideViewPort(true);
            browser.url = CreateNewsURL(category);

            Debug.LogWarning(browser.url);

            browser.OnReceivedMessage += OnReceivedMessage;
            browser.OnWebViewShouldClose += OnWebViewShouldClose;
            browser.OnReceivedKeyCode += OnReceivedKeyCode;
            browser.OnLoadComplete += OnLoadComplete;
            browser.OnLoadBegin += OnLoadBegin;
            // Showing is left to OnLoadComplete, so the view appears only after a successful load.
            browser.autoShowWhenLoadComplete = false;
            browser.toolBarShow = false;
            browser.insets = new UniWebViewEdgeInsets(topOffset, leftOffset, bottomOffset, rightOffset);

            browser.SetShowSpinnerWhenLoading(true);
            browser.zoomEnable = true;
            browser.Load();

            opened = true;
        }
        else
        {
            browser.Show();
        }

        // Runs on every call, including right after a new Load has started.
        browser.CleanCache();

        return opened;
    }

    /// <summary>
    /// Closes the open browser window.
    /// </summary>
    public static void CloseBrowser()
    {
        if (browser != null)
        {
            // Hides first, then goes through the normal close path so OnBrowserShouldClose
            // listeners are notified.
            browser.Hide();
            OnWebViewShouldClose(browser);
        }
    }

    /// <summary>
    /// Tells the existing browser to navigate to a new URL.
    /// </summary>
    /// <param name="url">URL to load in the browser</param>
    public static void NavigateBrowser(string url)
    {
        // Does nothing if no browser is open; it never creates one.
        if (browser != null)
        {
            browser.url = url;
            browser.Load();
        }
    }
}
