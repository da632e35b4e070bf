namespace zenmetor.Telbeto
{
	/// <summary>
	/// Replaces the logged-in player's nickname oldNickName with newNickName.
	/// </summary>
	public class ChangeNickNameRequest : AbstractTelbetoMessage
	{
		public ChangeNickNameRequest(string oldNickName, string newNickName)
		{
			this.oldNickName = oldNickName;
			this.newNickName = newNickName;
			this.passthrough = null;
		}

		public string oldNickName { get; set; }
		public string newNickName { get; set; }
	}
}
