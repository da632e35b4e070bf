/*
 * Removes all pending group joins for a player, with or without a group type, and reports back
 * through an optional callback after base completion.
 */
namespace zenmetor.Telbeto
{
	public class RemoveAllPendingGroupJoinMessage : TelbetoMessage<RemoveAllPendingGroupJoinRequest, RemoveAllPendingGroupJoinResponse>
	{
		public delegate void OnResponse( RemoveAllPendingGroupJoinMessage removeAllPendingGroupJoinMessage );
		public OnResponse onResponse;

		public RemoveAllPendingGroupJoinMessage( string playerId )
			: this( new RemoveAllPendingGroupJoinRequest(playerId) )
		{
		}

		/// <summary>
		/// Adds groupType. The one-argument form omits it, and validation never looks at it.
		/// </summary>
		public RemoveAllPendingGroupJoinMessage( string playerId,string groupType )
			: this( new RemoveAllPendingGroupJoinRequest(playerId, groupType) )
		{
		}

		public RemoveAllPendingGroupJoinMessage( RemoveAllPendingGroupJoinRequest req )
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
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// Only playerId is required, so a null groupType from either constructor still returns
			// true.
			if( request.playerId == null ) return false;
			return true;
		}

	}
}
