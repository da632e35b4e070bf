using com.adjust.sdk;

/// <summary>
/// The game's door to the Adjust attribution SDK: starts it with the app's token and tracks the
/// events the game names by their tokens, a purchase with its revenue and transaction id.
/// </summary>
public class AdjustManager
{
	private static AdjustManager _instance = null;

	public static AdjustManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new AdjustManager();
			}
			return _instance;
		}
	}

	public void Init(string appToken)
	{
		Adjust.start(new AdjustConfig(appToken, AdjustEnvironment.Production));
	}

	public void LogGenericEvent(string eventToken)
	{
		Adjust.trackEvent(new AdjustEvent(eventToken));
	}

	/// <summary>
	/// revenue in currency units (e.g. 4.99 "USD"). The store's purchase token is not sent: the
	/// SDK takes none.
	/// </summary>
	public void LogIAPurchaseEvent(string eventToken, double revenue, string currency, string purchaseToken, string transactionId)
	{
		AdjustEvent adjustEvent = new AdjustEvent(eventToken);
		adjustEvent.setRevenue(revenue, currency);
		adjustEvent.setTransactionId(transactionId);
		Adjust.trackEvent(adjustEvent);
	}
}
