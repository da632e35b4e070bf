/*
 * Base analytics client that turns typed game events (purchases, tutorial steps, mission results,
 * currency sinks and sources) into one generic LogEvent call with a category string, an event
 * string and a key-value map. Each typed method checks its required arguments first. Then, under
 * _lock, it copies the caller's entries into the shared _data map, writes its own keys over them,
 * calls LogEvent and clears the map. The base LogEvent, TrackRevenue and SetHeartbeatPeriod do
 * nothing and the id properties return null, so a subclass that overrides nothing drops every
 * event.
 */
using System;
using System.Collections.Generic;

namespace Zenmetor.ZenmetorAnalytic
{	
	public abstract class AnalyticsClientBase : IDisposable, IZenmetorAnalytic
	{
		protected string _appName;
		protected string _environmentName;
		
		protected AnalyticsClientBase()
		{
		}

		public virtual void Dispose()
		{
		}

		public void LogEvent(string name, string st1, string st2, string st3, int level, int val)
		{
			LogEvent(name, st1, st2, st3, level, val, null);
		}
		
		public virtual void LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data)
		{
		}
		
		/// <summary>
		/// Serialises the typed log methods, which all share the single _data map.
		/// </summary>
		private readonly object _lock = new object();
		
		/// <summary>
		/// Scratch map reused by every typed call; it must be empty on entry because user entries
		/// are added with Add, which throws on a repeated key.
		/// </summary>
		private readonly Dictionary<string, object> _data = new Dictionary<string, object>(9);

		public virtual string gameProvidedUserID { get; set;}

		public virtual string serviceProvidedUserID { get { return null; } }

		public virtual string deviceID { get { return null; } }

		public string environmentName
		{
			get { return _environmentName; }
		}

		public string gameName
		{
			get { return _appName; }
		}

		public virtual void SetHeartbeatPeriod(int seconds)
		{
		}

		public void LogIAP(int PriceInUSCents, string productId, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			if (productId == null || missionId == null || missionType == null)
			{
				throw new ArgumentNullException();
			}						
			
			lock(_lock)
			{
				if (userData != null)
				{
					foreach (var item in userData)
						_data.Add(item.Key, item.Value);			
				}
				
				// Written after the user entries with the indexer, so a user key such as "hc" or
				// "mid" is replaced by the fixed value.
				_data["hc"] = HCBalance;			
				_data["sc"] = SCBalance;			
				_data["mid"] = missionId;			
				_data["mt"] = missionType;						
				_data["iap_pack"] = productId;						
				
				// A zero time-in-game is left out of the map instead of being sent as 0.
				if (secondsInGame != 0)
					_data["tig"] = secondsInGame;
						
				if (tier != null)
					_data["tier"] = tier;				
				
				// The price goes in the value slot, and TrackRevenue then gets the same cents
				// while the lock is still held.
				LogEvent(null, "IAP", "IAP_SUCCESS", null, 0, PriceInUSCents, _data);				
				TrackRevenue(PriceInUSCents);
				
				_data.Clear();
			}
		}

		public void LogTutorialStepComplete(string stepName, int stepNumber, int secondsInGame, Dictionary<string, object> userData)
		{
			if (stepName == null)
			{
				throw new ArgumentNullException("stepName");
			}					
			
			lock(_lock)
			{		
				if (userData != null)
				{
					foreach (var item in userData)
						_data.Add(item.Key, item.Value);			
				}			

				// Pads the step number to at least three digits: step 7 named "intro" gives
				// "007_intro", and step 1234 gives "1234_intro".
				_data["tid"] = stepNumber.ToString("D3") + "_" + stepName;						
				
				if (secondsInGame != 0)
					_data["tig"] = secondsInGame;
				
				LogEvent(stepName, "PROG", "TUTORIAL_STEP_COMPLETED", null, stepNumber, 0, _data);	
				
				_data.Clear();
			}		
		}

		public void LogMissionResolution(MissionResolution resolution, string failureReason, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			if (missionId == null || missionType == null)
			{
				throw new ArgumentNullException();
			}					
			
			// A failed mission must carry a reason; started and completed missions may pass null.
			if (resolution == MissionResolution.MISSION_FAILED && failureReason == null)
			{
				throw new ArgumentNullException("failureReason");
			}					
			
			lock(_lock)
			{		
				if (userData != null)
				{
					foreach (var item in userData)
						_data.Add(item.Key, item.Value);			
				}

				_data["hc"] = HCBalance;			
				_data["sc"] = SCBalance;			
				_data["mid"] = missionId;			
				_data["mt"] = missionType;

				if (secondsInGame != 0)
					_data["tig"] = secondsInGame;
					
				if (tier != null)
					_data["tier"] = tier;		

				// Format "F" gives the enum member name, such as "MISSION_FAILED", which becomes
				// the event string.
				LogEvent(null, "PROG", resolution.ToString("F"), failureReason, 0, 0, _data);	
				
				_data.Clear();			
			}			
		}

		public void LogCurrencySink(int cost, CurrencySinkType currency, string thirdCurrencyName, string item, string itemCategory, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			if (item == null || itemCategory == null || missionId == null || missionType == null)
			{
				throw new ArgumentNullException();
			}					
			
			// A third-currency sink must name its currency; for HC and SC sinks the name is
			// optional and is still written as "cur" when given.
			if (currency == CurrencySinkType.TC_SINK && thirdCurrencyName == null)
			{
				throw new ArgumentNullException("thirdCurrencyName");
			}					
			
			lock(_lock)
			{		
				if (userData != null)
				{
					foreach (var item2 in userData)
						_data.Add(item2.Key, item2.Value);			
				}
				
				_data["hc"] = HCBalance;			
				_data["sc"] = SCBalance;			
				_data["mid"] = missionId;			
				_data["mt"] = missionType;			
				_data["item"] = item;			
				_data["item_category"] = itemCategory;						
				
				if (secondsInGame != 0)
					_data["tig"] = secondsInGame;
					
				if (thirdCurrencyName != null)
					_data["cur"] = thirdCurrencyName;
					
				if (tier != null)
					_data["tier"] = tier;				
				
				// The cost goes in the value slot and the sink type name, such as "HC_SINK", in
				// the second string slot.
				LogEvent(null, "ECO", currency.ToString("F"), null, 0, cost, _data);				
				
				_data.Clear();
			}			
		}

		public void LogCurrencySource(int cost, CurrencySourceType currency, string thirdCurrencyName, string source, string sourceType, string missionId, string missionType, string tier, int HCBalance, int SCBalance, int secondsInGame, Dictionary<string, object> userData)
		{
			if (source == null || sourceType == null || missionId == null || missionType == null)
			{
				throw new ArgumentNullException();
			}					
			
			if (currency == CurrencySourceType.TC_SOURCE && thirdCurrencyName == null)
			{
				throw new ArgumentNullException("thirdCurrencyName");
			}					
			
			lock(_lock)
			{		
				if (userData != null)
				{
					foreach (var item in userData)
						_data.Add(item.Key, item.Value);			
				}

				_data["hc"] = HCBalance;			
				_data["sc"] = SCBalance;			
				_data["mid"] = missionId;			
				_data["mt"] = missionType;			
				_data["source"] = source;			
				_data["source_type"] = sourceType;						

				if (secondsInGame != 0)
					_data["tig"] = secondsInGame;
					
				if (thirdCurrencyName != null)
					_data["cur"] = thirdCurrencyName;
					
				if (tier != null)
					_data["tier"] = tier;		
				
				LogEvent(null, "ECO", currency.ToString("F"), null, 0, cost, _data);				
				
				_data.Clear();
			}
		}

		/// <summary>
		/// Called only from LogIAP, after the IAP event.
		/// </summary>
		protected virtual void TrackRevenue(int val)
		{
		}
	}
}
