/// <summary>
/// Checks a condition the code relies on; a failed check is logged as an error with its message
/// and the game goes on.
/// </summary>
public static class CIEDebug
{
	public static void Assert(bool condition, string message)
	{
		if (!condition)
		{
			gtLogger.LogError("Assert failed: " + message);
		}
	}
}
