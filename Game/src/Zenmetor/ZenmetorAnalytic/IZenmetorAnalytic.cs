/*
 * Declares two analytics interfaces for the same events at two levels. The client level takes
 * plain ints, enum currencies and one mission-resolution call. The game level takes nullable
 * numbers, currency names and separate started, failed and completed mission calls. Neither
 * interface holds state.
 */
using System.Collections.Generic;
using Zenmetor.Plugins.AStats;

namespace Zenmetor.ZenmetorAnalytic
{
	/// <summary>
	/// An analytics client: the calls that AnalyticsClientBase and its platform clients take and
	/// that AnalyticClientLogging forwards.
	/// </summary>
	public interface IZenmetorAnalytic
	{
		/// <summary>
		/// The three strings, level and val are the fixed fields every event carries; the enum
		/// types' names travel in st2.
		/// </summary>
		void LogEvent(string name, string st1, string st2, string st3, int level, int val);
		/// <summary>
		/// Same fields plus a dictionary of extra values.
		/// </summary>
		void LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data);
		/// <summary>
		/// Only the game's own id can be set; the service id, device id, environment and game name
		/// are read-only.
		/// </summary>
		string gameProvidedUserID { get; set; }
		string serviceProvidedUserID { get; }
		string deviceID { get; }
		string environmentName { get; }
		string gameName { get; }
		void SetHeartbeatPeriod(int seconds);
		/// <summary>
		/// The price here is whole US cents as an int, while the game-facing LogInAppPurchaseInUsd
		/// takes a decimal price.
		/// </summary>
		void LogIAP(int PriceInUSCents, string productId, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData);
		void LogTutorialStepComplete(string stepName, int stepNumber, int secondsInGame, Dictionary<string, object> userData);
		/// <summary>
		/// One call covers start, completion and failure, chosen by resolution.
		/// </summary>
		void LogMissionResolution(MissionResolution resolution, string failureReason, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData);
		/// <summary>
		/// thirdCurrencyName sits beside the enum so a currency other than hard or soft can be
		/// named.
		/// </summary>
		void LogCurrencySink(int cost, CurrencySinkType currency, string thirdCurrencyName, string item, string itemCategory, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData);
		void LogCurrencySource(int cost, CurrencySourceType currency, string thirdCurrencyName, string source, string sourceType, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData);
	}

	/// <summary>
	/// The same analytics seen from the game: nullable numbers, currencies by name ("hc", "sc" or
	/// a third one) and whole events as EventData. IOSZenmetorAnalyticsAdapter gives it over an
	/// IZenmetorAnalytic client, and ZenmetorAnalyticsManager sends the game's events through it.
	/// </summary>
	public interface IZenmetorAnalytics
	{
		/// <summary>
		/// Whole events arrive as EventData rather than as the client's separate fields.
		/// </summary>
		void LogEvent(EventData data);
		void TrackRevenue(EventData data);
		/// <summary>
		/// Nullable balances and seconds let a caller leave a value out, which the client's plain
		/// int parameters cannot express.
		/// </summary>
		void LogInAppPurchaseInUsd(decimal price, string sku, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void LogTutorialStepCompleted(string stepName, int? stepNumber, string tutorialId, int? secondsInGame, IDictionary<string, object> userData);
		void LogMissionStarted(string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void LogMissionFailed(string failureReason, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void LogMissionCompleted(string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void LogCurrencySink(int cost, string currencyName, string item, string itemCategory, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void LogCurrencySource(int cost, string currencyName, string source, string sourceType, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData);
		void SetUserId(string userId);
		/// <summary>
		/// These getters read the same values that the client exposes as properties.
		/// </summary>
		string GetDeviceId();
		string GetGameName();
		string GetEnvironment();
	}
}
