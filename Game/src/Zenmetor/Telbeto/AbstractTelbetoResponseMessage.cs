namespace zenmetor.Telbeto
{
	/// <summary>
	/// Base of every response. A response read from the server carries its status and error type;
	/// one made by the client for a request that never got an answer carries FAILURE and the
	/// client's error (TIMEOUT, NOT_CONNECTED, INVALID_PARAMETERS, SEND_ERROR).
	/// </summary>
	public abstract class AbstractTelbetoResponseMessage
	{
		protected AbstractTelbetoResponseMessage()
		{
			this.errorType = ErrorType.NO_ERROR;
		}

		public TelbetoResponseStatus status { get; set; }

		public ErrorType errorType { get; set; }

		/// <summary>
		/// "status: SUCCESS", or the status followed by the error type, e.g.
		/// "status: FAILURE TIMEOUT".
		/// </summary>
		public string StatusToString()
		{
			if (this.status == TelbetoResponseStatus.SUCCESS)
			{
				return "status: " + this.status;
			}
			return "status: " + this.status + " " + this.errorType;
		}
	}
}
