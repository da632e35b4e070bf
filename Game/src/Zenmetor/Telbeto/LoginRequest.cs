namespace zenmetor.Telbeto
{
	/// <summary>
	/// Logs a player in on the chat server: the game's player id, its game id and the store it was
	/// installed from (e.g. "APP_STORE").
	/// </summary>
	public class LoginRequest : AbstractTelbetoMessage
	{
		public LoginRequest(string playerId, string gameId, string storeName)
		{
			this.playerId = playerId;
			this.gameId = gameId;
			this.storeName = storeName;
			this.passthrough = null;
		}

		public string playerId { get; set; }
		public string gameId { get; set; }
		public string storeName { get; set; }
	}
}
