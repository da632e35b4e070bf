/*
 * Removes one player from a group identified by name and type, then calls the optional callback
 * with this message once base completion has run.
 */
namespace zenmetor.Telbeto
{
	public class RemovePlayerFromGroupMessage : TelbetoMessage<RemovePlayerFromGroupRequest, RemovePlayerFromGroupResponse>
	{
		public delegate void OnResponse( RemovePlayerFromGroupMessage removePlayerFromGroupMessage );
		public OnResponse onResponse;

		public RemovePlayerFromGroupMessage( string groupName,string groupType,string playerId )
			: this( new RemovePlayerFromGroupRequest(groupName, groupType, playerId) )
		{
		}

		public RemovePlayerFromGroupMessage( RemovePlayerFromGroupRequest req )
			: base( req )
		{
		}

		public void Send( OnResponse deleg )
		{
			onResponse = deleg;
			Send();
		}

		public void Send( OnResponse deleg, float timeout )
		{
			onResponse = deleg;
			Send( timeout );
		}

		protected override void CompleteRequest()
		{
			base.CompleteRequest();
			// Skipped when onResponse is null, as when the inherited Send is called without
			// setting it.
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// All three identifiers are required. The checks run in field order and stop at the
			// first null.
			if( request.groupName == null ) return false;
			if( request.groupType == null ) return false;
			if( request.playerId == null ) return false;
			return true;
		}

	}
}
