namespace zenmetor.Telbeto
{
	/// <summary>
	/// A chat text for the named room.
	/// </summary>
	public class SendRoomMessageRequest : AbstractTelbetoMessage
	{
		public SendRoomMessageRequest(string roomName, string message)
		{
			this.roomName = roomName;
			this.message = message;
			this.passthrough = null;
		}

		public string roomName { get; set; }
		public string message { get; set; }
	}
}
