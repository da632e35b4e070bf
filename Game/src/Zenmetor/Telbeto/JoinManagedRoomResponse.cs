namespace zenmetor.Telbeto
{
	/// <summary>
	/// The name of the room the player was put in; messages for it are sent under this name.
	/// </summary>
	public class JoinManagedRoomResponse : AbstractTelbetoResponseMessage
	{
		public JoinManagedRoomResponse()
		{
		}

		public string roomName { get; set; }
	}
}
