/// <summary>
/// Game-centre sign-in and friends (Facebook, Google Play); its log channel.
/// </summary>
public static class GameCenterManager
{
	public const string LOG_CATEGORY = "GameCenter";
}
