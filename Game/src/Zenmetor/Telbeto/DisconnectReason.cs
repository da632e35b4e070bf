namespace zenmetor.Telbeto
{
	/// <summary>
	/// Why the connection to the chat server ended: it could not be made, or it was lost after.
	/// </summary>
	public enum DisconnectReason
	{
		CONNECTION_FAILED = 0,
		CONNECTION_LOST
	}
}
