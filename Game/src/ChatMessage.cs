using System;

/// <summary>
/// One line of a chat room, as ChatManager makes it from a received room message.
/// </summary>
public class ChatMessage
{
	public string message;
	public string nickname;
	public string playerId;
	public DateTime timeStamp;
	public EChatUserType userType;
}
