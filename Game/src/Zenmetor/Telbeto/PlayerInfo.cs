namespace zenmetor.Telbeto
{
	/// <summary>
	/// A player as the chat server knows it.
	/// </summary>
	public class PlayerInfo
	{
		public PlayerInfo()
		{
		}

		public string playerId { get; set; }
		public string nickName { get; set; }
	}
}
