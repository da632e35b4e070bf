namespace zenmetor.Telbeto
{
	/// <summary>
	/// Joins the player to a room that the server keeps; the response names the room joined.
	/// </summary>
	public class JoinManagedRoomMessage : TelbetoMessage<JoinManagedRoomRequest, JoinManagedRoomResponse>
	{
		public delegate void OnResponse( JoinManagedRoomMessage joinManagedRoomMessage );
		public OnResponse onResponse;

		public JoinManagedRoomMessage( string playerId,string roomName )
			: base( new JoinManagedRoomRequest( playerId, roomName ) )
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
			if( string.IsNullOrEmpty( request.roomName ) ) return false;
			return true;
		}
	}
}
