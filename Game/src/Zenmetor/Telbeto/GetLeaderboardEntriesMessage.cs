/*
 * Asks for entries of a named leaderboard for a list of owner IDs and an entity type, then calls
 * back the caller after the inherited completion has run.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class GetLeaderboardEntriesMessage : TelbetoMessage<GetLeaderboardEntriesRequest, GetLeaderboardEntriesResponse>
	{
		public delegate void OnResponse( GetLeaderboardEntriesMessage getLeaderboardEntriesMessage );
		public OnResponse onResponse;

		public GetLeaderboardEntriesMessage( string leaderboardName,List<string> ownerIds,EntityType type )
			: this( new GetLeaderboardEntriesRequest(leaderboardName, ownerIds, type) )
		{
		}

		public GetLeaderboardEntriesMessage( GetLeaderboardEntriesRequest req )
			: base( req )
		{
		}

		public void Send( OnResponse deleg )
		{
			// The callback is stored before sending, so it is already set if CompleteRequest runs
			// during Send.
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
			if( request.leaderboardName == null ) return false;
			// Only null is rejected; an empty ownerIds list still returns true.
			if( request.ownerIds == null ) return false;
			return true;
		}

	}
}
