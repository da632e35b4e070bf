namespace Zenmetor.ZenmetorAnalytic
{
	/// <summary>
	/// The currency spent: hard, soft or a third one; sent by name as the event's second string.
	/// </summary>
	public enum CurrencySinkType
	{
		HC_SINK = 0,
		SC_SINK,
		TC_SINK
	}
}
