// The game's wrapper of the Helpshift support service. No support service is reachable from this
// build, so it stands in plainly: the FAQ session ends as soon as it is asked for, and no messages
// ever wait.
using System;

/// <summary>
/// Opens the support FAQ for the player and reports the support session's end and the number of
/// support messages waiting.
/// </summary>
public class HelpshiftManager
{
	private static HelpshiftManager instance;

	/// <summary>
	/// Raised with the number of waiting messages, as text, when the service sends one.
	/// </summary>
	public static event Action<string> HSDidReceiveInAppNotificationCount;

	/// <summary>
	/// Raised when the player leaves the support screens.
	/// </summary>
	public static event Action<bool> HSSessionEnded;

	private HelpshiftInitSettings settings;

	public static HelpshiftManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new HelpshiftManager();
			}
			return instance;
		}
	}

	public void Init(HelpshiftInitSettings settings)
	{
		this.settings = settings;
	}

	/// <summary>
	/// No FAQ screen can open, so the session ends at once.
	/// </summary>
	public void ShowFAQ(HelpshiftUserInfo userInfo)
	{
		gtLogger.LogWarning("helpshift", "No support service; the FAQ for {0} is not shown.", userInfo.userId);
		if (HSSessionEnded != null)
		{
			HSSessionEnded(false);
		}
	}

	/// <summary>
	/// Messages waiting for the player; fetchFromServer asks the service again.
	/// </summary>
	public int GetNotificationCount(bool fetchFromServer)
	{
		return 0;
	}
}
