/// <summary>
/// The kind of outside account a player signed in with.
/// </summary>
public enum ThirdPartyType
{
	None,
	GooglePlay,
	Facebook,
}
