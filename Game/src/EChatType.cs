/// <summary>
/// The kind of chat a ChatRoom holds; the game has the global chat only.
/// </summary>
public enum EChatType
{
	Global = 0
}
