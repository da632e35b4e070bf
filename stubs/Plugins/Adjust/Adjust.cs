// Stand-in for the Adjust attribution SDK (namespace com.adjust.sdk): accepts the start and the tracked
// events and sends nothing anywhere.
namespace com.adjust.sdk
{
	/// <summary>Which Adjust environment the app reports to.</summary>
	public enum AdjustEnvironment
	{
		Sandbox,
		Production,
	}

	/// <summary>The app token and environment Adjust starts with.</summary>
	public class AdjustConfig
	{
		public AdjustConfig(string appToken, AdjustEnvironment environment)
		{
		}
	}

	/// <summary>An event to track, by its token, with an optional revenue.</summary>
	public class AdjustEvent
	{
		public AdjustEvent(string eventToken)
		{
		}

		public void setRevenue(double amount, string currency)
		{
		}

		public void setTransactionId(string transactionId)
		{
		}
	}

	/// <summary>The SDK's entry point; nothing is sent.</summary>
	public static class Adjust
	{
		public static void start(AdjustConfig config)
		{
		}

		public static void trackEvent(AdjustEvent adjustEvent)
		{
		}
	}
}
