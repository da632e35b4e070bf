namespace zenmetor.Telbeto
{
	/// <summary>
	/// Base of every request sent to the chat server. The request's public properties, passthrough
	/// among them, are its body on the wire.
	/// </summary>
	public abstract class AbstractTelbetoMessage
	{
		/// <summary>
		/// Free text that the caller sends along with the request; null when not given.
		/// </summary>
		public string passthrough { get; set; }
	}
}
