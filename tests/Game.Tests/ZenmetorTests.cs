using System.Collections.Generic;
using System.Reflection;
using AppProtos;
using UnityEngine;
using Xunit;
using Zenmetor.ZenmetorAnalytic;

/// <summary>
/// The analytics path from the game's steps to the analytics client (Zenmetor).
/// </summary>
public class ZenmetorTests
{
	/// <summary>
	/// A static-data analytics row that WELBEREXAnalyticsManager matches reaches the analytics
	/// client once: a repeatable step once per event even after the static data was loaded again
	/// (as on a restart), a one-time step once per device.
	/// </summary>
	[Fact]
	public void MatchedAnalyticsStepReachesTheClientOnce()
	{
		TestEngine.Prepare();
		PlayerPrefs.DeleteKey("007_QuestDone");
		PlayerPrefs.DeleteKey("008_FirstTravel");
		List<Analytics> rows = new List<Analytics> { Row(7, "QuestDone", Analytics.Type.QuestComplete, 12, true), Row(8, "FirstTravel", Analytics.Type.TravelToLocation, 0, false) };
		typeof(StaticDataManager).GetField("_analytics", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(StaticDataManager.Instance, rows);
		WELBEREXGameManager.InitAnalytics();
		StepClient client = new StepClient();
		ZenmetorAnalyticsManager.Instance.Init(new ZenmetorAnalyticsConfig(), client);

		WELBEREXAnalyticsManager.Instance.init();
		WELBEREXAnalyticsManager.Instance.init();
		WELBEREXAnalyticsManager.Instance.QuestComplete(12);
		WELBEREXAnalyticsManager.Instance.QuestComplete(13);
		WELBEREXAnalyticsManager.Instance.TravelToLocation(3);
		WELBEREXAnalyticsManager.Instance.TravelToLocation(4);

		Assert.Equal(new[] { "007_QuestDone", "008_FirstTravel" }, client.steps);
	}

	private static Analytics Row(int id, string stepName, Analytics.Type type, int intVal1, bool repeatable)
	{
		Analytics row = new Analytics();
		row.analyticsId = id;
		row.stepName = stepName;
		row.name = type;
		row.intVal1 = intVal1;
		row.repeatable = repeatable;
		return row;
	}

	/// <summary>
	/// An analytics client that keeps the names of the step events it gets.
	/// </summary>
	private class StepClient : AnalyticsClientBase
	{
		public readonly List<string> steps = new List<string>();

		public override void LogEvent(string name, string st1, string st2, string st3, int level, int val, Dictionary<string, object> data)
		{
			if (st2 == "STEP_COMPLETED")
			{
				steps.Add(name);
			}
		}
	}
}
