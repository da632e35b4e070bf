/// <summary>
/// Log channels named by constant; each is the channel string that gtLogger prints.
/// </summary>
public static class DEBUG_CHANNEL
{
	public const string MANAGERS = "managers";
}
