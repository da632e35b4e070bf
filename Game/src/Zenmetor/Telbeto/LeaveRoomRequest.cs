namespace zenmetor.Telbeto
{
	/// <summary>
	/// Takes the player out of the named room.
	/// </summary>
	public class LeaveRoomRequest : AbstractTelbetoMessage
	{
		public LeaveRoomRequest(string roomName)
		{
			this.roomName = roomName;
			this.passthrough = null;
		}

		public string roomName { get; set; }
	}
}
