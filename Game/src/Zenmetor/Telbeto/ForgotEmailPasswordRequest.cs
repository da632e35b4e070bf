
namespace zenmetor.Telbeto
{
	/// <summary>
	/// Asks the server to send a new password to the specified email.
	/// </summary>
	public class ForgotEmailPasswordRequest : AbstractTelbetoMessage
	{
		#region Constructors
		
		/// <summary>
		/// ForgotEmailPasswordRequest.
		/// </summary>
		/// <param name="email">Email - Email to send the password to.</param>
		/// <param name="gameId">GameId.</param>
		public ForgotEmailPasswordRequest (string email, string gameId)
		{
			this.email = email;
			this.gameId = gameId;
			
			// Both constructors hard-code these two values. A change here must also be made in the
			// other constructor, or requests will report different versions depending on which
			// constructor built them.
			this.protocolVersion = 1;
			this.clientSdkVersion = "2.50";
			
			// Null leaves the optional language unset.
			this.languageCode = null;
			
			// passthrough is inherited rather than declared here, and both constructors clear it.
			this.passthrough = null;
		}

		/// <summary>
		/// ForgotEmailPasswordRequest.
		/// </summary>
		/// <param name="email">Email - Email to send the password to.</param>
		/// <param name="gameId">GameId.</param>
		/// <param name="languageCode">LanguageCode.</param>
		public ForgotEmailPasswordRequest (string email, string gameId, string languageCode)
		{
			this.email = email;
			this.gameId = gameId;
			
			this.protocolVersion = 1;
			this.clientSdkVersion = "2.50";
			
			this.languageCode = languageCode;
			
			this.passthrough = null;
		}
		
		#endregion
			
		/// <summary>
		/// (string) — 
		/// Email to send the password to.
		/// </summary>
		public string email
		{
            get;
			set;
		}

		/// <summary>
		/// (string) — 
		/// GameId.
		/// </summary>
		public string gameId
		{
            get;
			set;
		}

		/// <summary>
		/// (string) optional — 
		/// An ISO 639-1 language code.
		/// </summary>
		public string languageCode
		{
            get;
			set;
		}

		/// <summary>
		/// (int32) —
		/// Protocol version. Set to 1.
		/// </summary>
		public int protocolVersion
		{
            get;
			set;
		}
		
		/// <summary>
		/// (string) — 
		/// Set to the Telbeto SDK version.
		/// </summary>
		public string clientSdkVersion
		{
            get;
			set;
		}
		
		public override string ToString()
		{
			// Null fields concatenate as empty text rather than throwing. This includes
			// languageCode from the two-argument constructor.
			string toString = "ForgotEmailPasswordRequest: " +
				"\n  email: " + email +
				"\n  gameId: " + gameId +
				"\n  protocolVersion: " + protocolVersion + 
				"\n  clientSdkVersion: " + clientSdkVersion + 
				"\n  languageCode: " + languageCode +
				"\n  passthrough: " + passthrough;
			
			return toString;			
		}
	}
}
