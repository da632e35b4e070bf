using System;

/// <summary>
/// Server times, given in milliseconds since 1 January 1970 UTC, as dates.
/// </summary>
public static class EpochTime
{
	private static readonly DateTime kEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public static DateTime GetDateTimeFromEpoch(long milliseconds)
	{
		return kEpoch.AddMilliseconds(milliseconds);
	}

	public static DateTime MillisecondsToDateTime(this long milliseconds)
	{
		return GetDateTimeFromEpoch(milliseconds);
	}
}
