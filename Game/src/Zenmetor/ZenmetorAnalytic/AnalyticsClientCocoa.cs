/*
 * iOS analytics client that sends events to native code linked into the app, reached through
 * P/Invoke entry points in "__Internal". The constructor stores the login callback and starts the
 * native session with the static loginCallback, which runs that callback once when native code
 * calls back. The base class's typed methods reach native code through the LogEvent override,
 * which splits the data map into parallel string and numeric arrays, and LogIAP also reaches
 * TrackRevenue. Dispose ends the native session.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;

namespace Zenmetor.ZenmetorAnalytic
{
	public class AnalyticsClientCocoa : AnalyticsClientBase
	{
		// Cocoa functions (using a thin bridge "c" layer)

		private const string DLLIMPORT_NAME = "__Internal";

		/// <summary>
		/// Static, so a second client replaces the first client's callback if it has not fired yet.
		/// </summary>
		private static Action loginFinished;
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_startSession")]
		private static extern void ZenmetorAnalytic_startSession(int region, string accountId, string identityPoolId, string unauthRoleArn, string authRoleArn, 
						bool enableDebugLog, string streamName, string appName, string environment, string userID, Action callback);
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_endSession")]
		private static extern void ZenmetorAnalytic_endSession();
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_trackRevenue")]
		private static extern void ZenmetorAnalytic_trackRevenue(int val);
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_logEvent", CharSet=CharSet.Ansi)]
		private static extern void ZenmetorAnalytic_logEvent(string name, string st1, string st2, string st3, int level, int val, 
			string[] stringKeys, string[] stringValues, uint stringPairsCount, string[] numKeys, double[] values, uint numPairsCount);
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_getServiceProvidedUserID")]
		private static extern IntPtr ZenmetorAnalytic_getServiceProvidedUserID();
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_setGameProvidedUserID")]
		private static extern void ZenmetorAnalytic_setGameProvidedUserID(string userId);
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_getDeviceID")]
		private static extern IntPtr ZenmetorAnalytic_getDeviceID();
		
		[DllImport (DLLIMPORT_NAME, EntryPoint="ZenmetorAnalytic_setHeartbeatPeriod")]
		private static extern void ZenmetorAnalytic_setHeartbeatPeriod(int seconds);		

		/// <summary>
		/// Reusable buffers for LogEvent, emptied at the end of each call so the next event starts
		/// clean.
		/// </summary>
		private readonly List<string> _stringKeys = new List<string>(10);
		private readonly List<string> _stringValues = new List<string>(10);
		private readonly List<string> _numKeys = new List<string>(10);
		private readonly List<double> _numValues = new List<double>(10);

		public AnalyticsClientCocoa(AWSRegion region, string accountId, string identityPoolId, string unauthRoleArn, string authRoleArn, string streamName, string appName, string environment, bool nativeVerboseLogging, string userID, Action callback)
		{
			loginFinished = callback;
			_environmentName = environment;
			_appName = appName;
			// The region enum is passed as its integer value.
			ZenmetorAnalytic_startSession((int)region, accountId, identityPoolId, unauthRoleArn, authRoleArn, nativeVerboseLogging, streamName, appName, environment, userID, loginCallback);
		}

		public override void Dispose()
		{
			ZenmetorAnalytic_endSession();
		}

		public override void LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data)
		{
			if (data == null)
			{
				ZenmetorAnalytic_logEvent(name, st1, st2, st3, level, val, null, null, 0, null, null, 0);
				return;
			}

			foreach (var item in data)
			{
				// Entries whose value is null are dropped entirely.
				if (item.Value == null)
					continue;

				Type valueType = item.Value.GetType();
				// Numeric primitives such as int, long, float and double become doubles, while
				// bool, char, decimal, strings and other objects go as ToString text, so 5 is sent
				// as 5.0 and true as "True".
				if (valueType.IsPrimitive && valueType != typeof(bool) && valueType != typeof(char))
				{
					_numKeys.Add(item.Key);
					_numValues.Add(Convert.ToDouble(item.Value));
				}
				else
				{
					_stringKeys.Add(item.Key);
					_stringValues.Add(item.Value.ToString());
				}
			}

			// An empty list is sent as a null array with a count of 0.
			ZenmetorAnalytic_logEvent(name, st1, st2, st3, level, val,
				_stringKeys.Count > 0 ? _stringKeys.ToArray() : null,
				_stringValues.Count > 0 ? _stringValues.ToArray() : null,
				(uint)_stringValues.Count,
				_numKeys.Count > 0 ? _numKeys.ToArray() : null,
				_numValues.Count > 0 ? _numValues.ToArray() : null,
				(uint)_numValues.Count);

			_numKeys.Clear();
			_numValues.Clear();
			_stringKeys.Clear();
			_stringValues.Clear();
		}

		public override string serviceProvidedUserID
		{
			// PtrToStringAnsi returns null when native code returns a null pointer.
			get { return Marshal.PtrToStringAnsi(ZenmetorAnalytic_getServiceProvidedUserID()); }
		}

		public override string gameProvidedUserID
		{
			set
			{
				// Also stored in the base property, so the inherited getter returns it without
				// asking native code.
				base.gameProvidedUserID = value;
				ZenmetorAnalytic_setGameProvidedUserID(value);
			}
		}

		public override string deviceID
		{
			get { return Marshal.PtrToStringAnsi(ZenmetorAnalytic_getDeviceID()); }
		}

		public override void SetHeartbeatPeriod(int seconds)
		{
			ZenmetorAnalytic_setHeartbeatPeriod(seconds);
		}

		protected override void TrackRevenue(int val)
		{
			ZenmetorAnalytic_trackRevenue(val);
		}
		
		/// <summary>
		/// Needed under Mono AOT so this static method can be handed to native code as a callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(Action))]
		static void loginCallback()
		{
			if (loginFinished != null)
			{
				loginFinished();
				// Cleared so any later native callback does nothing.
				loginFinished = null;
			}
		}		
	}
}
