namespace Zenmetor.ZenmetorAnalytic
{
	/// <summary>
	/// The currency earned: hard, soft or a third one; sent by name as the event's second string.
	/// </summary>
	public enum CurrencySourceType
	{
		HC_SOURCE = 0,
		SC_SOURCE,
		TC_SOURCE
	}
}
