namespace zenmetor.Telbeto
{
	/// <summary>
	/// The logged-in player's chat identity: its id and the nickname the server holds for it
	/// (empty for a player that never set one).
	/// </summary>
	public class LoginResponse : AbstractTelbetoResponseMessage
	{
		public LoginResponse()
		{
		}

		public PlayerInfo playerInfo { get; set; }
	}
}
