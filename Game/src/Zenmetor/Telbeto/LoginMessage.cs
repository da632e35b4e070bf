namespace zenmetor.Telbeto
{
	/// <summary>
	/// Logs the player in on the chat server; the response carries the player's chat identity.
	/// </summary>
	public class LoginMessage : TelbetoMessage<LoginRequest, LoginResponse>
	{
		public delegate void OnResponse( LoginMessage loginMessage );
		public OnResponse onResponse;

		public LoginMessage( string playerId,string gameId,string storeName )
			: base( new LoginRequest( playerId, gameId, storeName ) )
		{
		}

		protected override void CompleteRequest()
		{
			base.CompleteRequest();
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			if( string.IsNullOrEmpty( request.playerId ) ) return false;
			return true;
		}
	}
}
