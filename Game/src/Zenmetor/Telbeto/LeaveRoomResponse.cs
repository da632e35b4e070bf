namespace zenmetor.Telbeto
{
	/// <summary>
	/// The room that was left; PLAYER_NOT_JOINED_ROOM when the player was not in it.
	/// </summary>
	public class LeaveRoomResponse : AbstractTelbetoResponseMessage
	{
		public LeaveRoomResponse()
		{
		}

		public string roomName { get; set; }
	}
}
