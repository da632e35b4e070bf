// Stand-in for the Bugsnag crash-reporting notifier: accepts every call and reports nothing.
using System;

/// <summary>The crash-reporting notifier; nothing is sent anywhere.</summary>
public static class Bugsnag
{
	/// <summary>The native notifier.</summary>
	public static class NativeBugsnag
	{
		public static void Register(string apiKey)
		{
		}

		public static void SetAutoNotify(bool autoNotify)
		{
		}
	}

	/// <summary>Where in the game a report comes from.</summary>
	public static string Context { get; set; }

	public static void AddToTab(string tabName, string attributeName, string attributeValue)
	{
	}

	public static void ClearTab(string tabName)
	{
	}

	public static void ClearContext()
	{
		Context = null;
	}

	public static void Notify(Exception e, string stackTrace)
	{
	}
}
