// Stand-in for the UniWebView plug-in: a web view shown over the game on a device. There is no web view
// here: Load reports the load as begun and then failed; showing and hiding do nothing.
using UnityEngine;

/// <summary>Margins of the web view from the screen's edges.</summary>
public struct UniWebViewEdgeInsets
{
	public int top, left, bottom, right;

	public UniWebViewEdgeInsets(int top, int left, int bottom, int right)
	{
		this.top = top;
		this.left = left;
		this.bottom = bottom;
		this.right = right;
	}
}

/// <summary>A message the page sends with a "uniwebview://path?key=value" link.</summary>
public class UniWebViewMessage
{
	public string path;
	public System.Collections.Generic.Dictionary<string, string> args = new System.Collections.Generic.Dictionary<string, string>();
}

/// <summary>A web view over the game.</summary>
public class UniWebView : MonoBehaviour
{
	public delegate void LoadBeginDelegate(UniWebView webView, string loadingUrl);
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
	public delegate void ReceivedKeyCodeDelegate(UniWebView webView, int keyCode);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

	public event LoadBeginDelegate OnLoadBegin;
	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;
	public event ReceivedKeyCodeDelegate OnReceivedKeyCode;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	/// <summary>The page loaded by Load.</summary>
	public string url;

	public bool autoShowWhenLoadComplete;
	public bool toolBarShow;
	public bool zoomEnable;
	public UniWebViewEdgeInsets insets;

	/// <summary>Loads the url: the load begins and fails, as there is no web view.</summary>
	public void Load()
	{
		if (OnLoadBegin != null)
		{
			OnLoadBegin(this, url);
		}
		if (OnLoadComplete != null)
		{
			OnLoadComplete(this, false, "No web view on this platform.");
		}
	}

	public void Show()
	{
	}

	public void Hide()
	{
	}

	public void CleanCache()
	{
	}

	public void SetShowSpinnerWhenLoading(bool show)
	{
	}

	public void SetUseWideViewPort(bool use)
	{
	}
}

/// <summary>The plug-in's demo scene script.</summary>
public class UniWebDemo : MonoBehaviour
{
	/// <summary>Shows an alert in the demo's web view (there is none here).</summary>
	public void ShowAlertInWebview(float time, bool first)
	{
	}
}
