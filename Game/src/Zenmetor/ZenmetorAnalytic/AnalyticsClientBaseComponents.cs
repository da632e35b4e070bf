/*
 * Two small analytics clients. AnalyticsClientDummy inherits the base unchanged, so it accepts and
 * drops every event and returns null for the ids. AnalyticClientLogging wraps another
 * IZenmetorAnalytic, passes each call straight through and returns that client's values, and it
 * can wrap any implementation, including another wrapper.
 */
using System.Collections.Generic;

namespace Zenmetor.ZenmetorAnalytic
{	
	/// <summary>
	/// Typed calls still check their arguments and throw on missing ones, but the inherited no-op
	/// LogEvent sends nothing.
	/// </summary>
	public class AnalyticsClientDummy : AnalyticsClientBase
	{
	}

	/// <summary>
	/// Forwards every member unchanged to the wrapped client. The members are explicit interface
	/// implementations, so they are reachable only through an IZenmetorAnalytic reference.
	/// </summary>
	public class AnalyticClientLogging : IZenmetorAnalytic
	{
		/// <summary>
		/// Set without a null check; a null value makes every forwarded member throw
		/// NullReferenceException.
		/// </summary>
		private readonly IZenmetorAnalytic _concrete;
		
		public AnalyticClientLogging(IZenmetorAnalytic concrete)
		{
			_concrete = concrete;
		}		
	
		void IZenmetorAnalytic.LogEvent(string name, string st1, string st2, string st3, int level, int val)
		{
			_concrete.LogEvent(name, st1, st2, st3, level, val);
		}

		/// <summary>
		/// The caller's own Dictionary reaches the wrapped client, not a copy.
		/// </summary>
		void IZenmetorAnalytic.LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data)
		{
			_concrete.LogEvent(name, st1, st2, st3, level, val, data);
		}

		string IZenmetorAnalytic.gameProvidedUserID
		{
			get
			{
				var r = _concrete.gameProvidedUserID;
				return r;
			}
			set
			{
				// When the wrapped client is AnalyticsClientCocoa, this also passes the id on to
				// the native layer.
				_concrete.gameProvidedUserID = value;
			}
		}
		
		string IZenmetorAnalytic.serviceProvidedUserID
		{
			get
			{
				var r = _concrete.serviceProvidedUserID;
				return r;
			}			
		}

		string IZenmetorAnalytic.deviceID
		{
			get
			{
				var r = _concrete.deviceID;
				return r;
			}
		}

		string IZenmetorAnalytic.environmentName
		{
			get
			{
				var r = _concrete.environmentName;
				return r;
			}
		}

		string IZenmetorAnalytic.gameName
		{
			get
			{
				var r = _concrete.gameName;
				return r;
			}
		}

		void IZenmetorAnalytic.SetHeartbeatPeriod(int seconds)
		{
			_concrete.SetHeartbeatPeriod(seconds);
		}

		/// <summary>
		/// Argument checks and locking happen in the wrapped client; nulls are forwarded as they
		/// are.
		/// </summary>
		void IZenmetorAnalytic.LogIAP(int priceInUSCents, string productId, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			_concrete.LogIAP(priceInUSCents, productId, missionId, missionType, tier, HCBalance, SCBalance, secondsInGame, userData);
		}

		void IZenmetorAnalytic.LogTutorialStepComplete(string stepName, int stepNumber, int secondsInGame, Dictionary<string, object> userData)
		{
			_concrete.LogTutorialStepComplete(stepName, stepNumber, secondsInGame, userData);
		}

		void IZenmetorAnalytic.LogMissionResolution(MissionResolution resolution, string failureReason, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			_concrete.LogMissionResolution(resolution, failureReason, missionId, missionType, tier, HCBalance, SCBalance, secondsInGame, userData);
		}

		void IZenmetorAnalytic.LogCurrencySink(int cost, CurrencySinkType currency, string thirdCurrencyName, string item, string itemCategory, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			_concrete.LogCurrencySink(cost, currency, thirdCurrencyName, item, itemCategory, missionId, missionType, tier, HCBalance, SCBalance, secondsInGame, userData);
		}

		void IZenmetorAnalytic.LogCurrencySource(int cost, CurrencySourceType currency, string thirdCurrencyName, string source, string sourceType, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			_concrete.LogCurrencySource(cost, currency, thirdCurrencyName, source, sourceType, missionId, missionType, tier, HCBalance, SCBalance, secondsInGame, userData);
		}
	}	
}
