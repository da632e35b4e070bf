namespace zenmetor.Telbeto
{
	/// <summary>
	/// Asks the server to put the player in the room it keeps under roomName.
	/// </summary>
	public class JoinManagedRoomRequest : AbstractTelbetoMessage
	{
		public JoinManagedRoomRequest(string playerId, string roomName)
		{
			this.playerId = playerId;
			this.roomName = roomName;
			this.passthrough = null;
		}

		public string playerId { get; set; }
		public string roomName { get; set; }
	}
}
