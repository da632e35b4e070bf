using System.Collections.Generic;
using UnityEngine;
using Zenmetor.Plugins.AStats;
using Zenmetor.ZenmetorAnalytic;

/// <summary>
/// The game's door to the analytics SDK. Init picks the client for the platform (the native
/// client on iOS, the editor client in the editor, the dummy elsewhere) and sends the game's
/// events to it through IOSZenmetorAnalyticsAdapter. Calls before Init are dropped.
/// </summary>
public class ZenmetorAnalyticsManager
{
	private static ZenmetorAnalyticsManager _instance = null;

	public static ZenmetorAnalyticsManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ZenmetorAnalyticsManager();
			}
			return _instance;
		}
	}

	private IZenmetorAnalytics analytics = null;

	public void Init(ZenmetorAnalyticsConfig config)
	{
		Init(config, CreateClient(config));
	}

	/// <summary>
	/// Sends the events to the given client; a client set before is replaced.
	/// </summary>
	public void Init(ZenmetorAnalyticsConfig config, AnalyticsClientBase client)
	{
		this.analytics = new IOSZenmetorAnalyticsAdapter(client);
		this.analytics.SetUserId(config.userID);
	}

	public void LogEvent(EventData data)
	{
		if (this.analytics != null)
		{
			this.analytics.LogEvent(data);
		}
	}

	public void LogIAPurchaseInUSD(decimal price, string sku, string missionId, string missionType, string missionTier, int hcBalance, int scBalance, int secondsInGame, Dictionary<string, object> userData)
	{
		if (this.analytics != null)
		{
			this.analytics.LogInAppPurchaseInUsd(price, sku, missionId, missionType, missionTier, hcBalance, scBalance, secondsInGame, userData);
		}
	}

	/// <summary>
	/// A null or empty id leaves the one set before.
	/// </summary>
	public void SetUserID(string userId)
	{
		if (this.analytics != null)
		{
			this.analytics.SetUserId(userId);
		}
	}

	private static AnalyticsClientBase CreateClient(ZenmetorAnalyticsConfig config)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return new AnalyticsClientCocoa(config.region, config.accountId, config.identityPoolId, config.unauthRoleArn, config.authRoleArn,
				config.streamName, config.appName, config.buildTag, config.development, config.userID, null);
		}
		if (Application.isEditor)
		{
			return new AnalyticsClientEditor();
		}
		return new AnalyticsClientDummy();
	}
}
