namespace zenmetor.Telbeto
{
	/// <summary>
	/// Status only: PLAYER_NOT_JOINED_ROOM when the player is not in the room, PLAYER_MUTED when
	/// the server does not let the player speak.
	/// </summary>
	public class SendRoomMessageResponse : AbstractTelbetoResponseMessage
	{
		public SendRoomMessageResponse()
		{
		}
	}
}
