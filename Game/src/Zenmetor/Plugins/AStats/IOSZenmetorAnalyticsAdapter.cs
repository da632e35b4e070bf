/*
 * Translates the game-facing IZenmetorAnalytics calls, which take nullable numbers and any
 * IDictionary, into AnalyticsClientBase calls that take plain ints and concrete Dictionary maps.
 * Each public method turns a missing int into 0, converts the user map through ToDictionary and
 * forwards to one client method. All three mission methods go to LogMissionResolution, each with
 * its own MissionResolution value. IsHC and IsSC sort currency names into sink or source types,
 * and only a name that is neither "hc" nor "sc" is passed on as the third currency name.
 */
using System.Collections.Generic;
using Zenmetor.ZenmetorAnalytic;

namespace Zenmetor.Plugins.AStats
{
    /// <summary>
    /// Adapts the nullable, IDictionary-based IZenmetorAnalytics calls to AnalyticsClientBase.
    /// Missing numbers become 0, and maps that are not Dictionary instances are copied.
    /// </summary>
    public class IOSZenmetorAnalyticsAdapter : IZenmetorAnalytics
    {
        /// <summary>
        /// Wrapped client that receives every forwarded call; it is stored without a null check, so
        /// a null client fails on the first call.
        /// </summary>
        private readonly AnalyticsClientBase mClient;

        public IOSZenmetorAnalyticsAdapter(AnalyticsClientBase client)
        {
            mClient = client;
        }

        /// <summary>
        /// Shared instance with every field null, so LogEvent(null) still forwards one call with
        /// null strings, zeros and no data map.
        /// </summary>
        private static readonly EventData EmptyData = new EventData();

        public void LogEvent(EventData data)
        {
            data = data ?? EmptyData;
            int level = data.L ?? 0;
            int val = data.V ?? 0;
            Dictionary<string, object> d = data.Data as Dictionary<string, object>;
            if (d == null && data.Data != null)
            {
                d = new Dictionary<string, object>(data.Data);
            }
            // L fills the level slot and V the value slot, so L=3 with V=null sends level 3 and
            // value 0.
            mClient.LogEvent(data.Name, data.St1, data.St2, data.St3, level, val, d);
        }

        public void TrackRevenue(EventData data)
        {
            // Always throws; revenue must go through LogInAppPurchaseInUsd, which sends cents and
            // also triggers the client's revenue tracking.
            throw new System.NotSupportedException("Use LogInAppPurchaseInUsd()");
        }

        public void LogInAppPurchaseInUsd(decimal price, string sku, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            // Rounds to whole cents by adding half a cent and truncating in the int cast: 4.99
            // gives 499.5, stored as 499, and 1.005 gives 101.0, stored as 101.
            int priceInCents = (int)(price * 100 + 0.5m);
            mClient.LogIAP(priceInCents, sku, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogTutorialStepCompleted(string stepName, int? stepNumber, string tutorialId, int? secondsInGame, IDictionary<string, object> userData)
        {
            // A null stepNumber becomes step 0, which the client writes as "000" at the start of
            // the step id.
            mClient.LogTutorialStepComplete(stepName, stepNumber ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogMissionStarted(string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            // Started and completed missions send a null failure reason; the client rejects a null
            // reason only for MISSION_FAILED.
            mClient.LogMissionResolution(MissionResolution.MISSION_STARTED, null, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogMissionFailed(string failureReason, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            mClient.LogMissionResolution(MissionResolution.MISSION_FAILED, failureReason, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogMissionCompleted(string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            mClient.LogMissionResolution(MissionResolution.MISSION_COMPLETED, null, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogCurrencySink(int cost, string currencyName, string item, string itemCategory, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            // A null currencyName matches neither code, so it maps to TC_SINK with a null
            // third-currency name and the client throws ArgumentNullException.
            mClient.LogCurrencySink(cost, CurrencyToSink(currencyName), IsTC(currencyName) ? currencyName : null, item, itemCategory, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void LogCurrencySource(int cost, string currencyName, string source, string sourceType, string missionId, string missionType, string missionTier, int? hcBalance, int? scBalance, int? secondsInGame, IDictionary<string, object> userData)
        {
            mClient.LogCurrencySource(cost, CurrencyToSource(currencyName), IsTC(currencyName) ? currencyName : null, source, sourceType, missionId, missionType, missionTier, hcBalance ?? 0, scBalance ?? 0, secondsInGame ?? 0, ToDictionary(userData));
        }

        public void SetUserId(string userId)
        {
            // Null or empty ids are ignored, leaving the id the client already holds.
            if (!string.IsNullOrEmpty(userId))
            {
                mClient.gameProvidedUserID = userId;
            }
        }

        public string GetDeviceId()
        {
            return mClient.deviceID;
        }

        public string GetGameName()
        {
            return mClient.gameName;
        }

        public string GetEnvironment()
        {
            return mClient.environmentName;
        }

        private static bool IsHC(string currency)
        {
            return currency == "hc";
        }

        private static bool IsSC(string currency)
        {
            return currency == "sc";
        }

        private static bool IsTC(string currency)
        {
            // Matching is exact and case-sensitive, so "HC" in capitals counts as a third
            // currency.
            return !IsHC(currency) && !IsSC(currency);
        }

        private static CurrencySinkType CurrencyToSink(string currency)
        {
            if (IsHC(currency))
            {
                return CurrencySinkType.HC_SINK;
            }

            if (IsSC(currency))
            {
                return CurrencySinkType.SC_SINK;
            }

            return CurrencySinkType.TC_SINK;
        }

        private static CurrencySourceType CurrencyToSource(string currency)
        {
            if (IsHC(currency))
            {
                return CurrencySourceType.HC_SOURCE;
            }

            if (IsSC(currency))
            {
                return CurrencySourceType.SC_SOURCE;
            }

            return CurrencySourceType.TC_SOURCE;
        }

        private static Dictionary<string, object> ToDictionary(IDictionary<string, object> dict)
        {
            // Null in gives null out.
            return (dict as Dictionary<string, object>) ?? (dict != null ? new Dictionary<string, object>(dict) : null);
        }        
    }

    public class EventData
    {
        public int? V;
        public int? L;
        public string Name;
        public string St1;
        public string St2;
        public string St3;
        public IDictionary<string, object> Data;
    }

}
