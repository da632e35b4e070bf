/*
 * Builds a rank-range leaderboard query from a name, a min and max rank and an entity type, and
 * passes completion on to a caller callback once the inherited completion has run.
 */
namespace zenmetor.Telbeto
{
	public class GetLeaderboardEntriesByRankRangeMessage : TelbetoMessage<GetLeaderboardEntriesByRankRangeRequest, GetLeaderboardEntriesByRankRangeResponse>
	{
		public delegate void OnResponse( GetLeaderboardEntriesByRankRangeMessage getLeaderboardEntriesByRankRangeMessage );
		public OnResponse onResponse;

		public GetLeaderboardEntriesByRankRangeMessage( string leaderboardName,long minRank,long maxRank,EntityType type )
			: this( new GetLeaderboardEntriesByRankRangeRequest(leaderboardName, minRank, maxRank, type) )
		{
		}

		public GetLeaderboardEntriesByRankRangeMessage( GetLeaderboardEntriesByRankRangeRequest req )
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
			// Only the name is checked. minRank and maxRank are not checked here, so a min of 10
			// with a max of 5 still returns true.
			if( request.leaderboardName == null ) return false;
			return true;
		}

	}
}
