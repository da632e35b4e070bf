/*
 * Builds a score-range leaderboard query with paging and an entity type, optionally with a sort
 * order, and hands completion to a caller callback after the inherited completion step. The two
 * field constructors differ only in whether sortOrder reaches the request constructor.
 */
namespace zenmetor.Telbeto
{
	public class GetLeaderboardEntriesByScoreRangeMessage : TelbetoMessage<GetLeaderboardEntriesByScoreRangeRequest, GetLeaderboardEntriesByScoreRangeResponse>
	{
		public delegate void OnResponse( GetLeaderboardEntriesByScoreRangeMessage getLeaderboardEntriesByScoreRangeMessage );
		public OnResponse onResponse;

		public GetLeaderboardEntriesByScoreRangeMessage( string leaderboardName,long minScore,long maxScore,int page,int pageSize,EntityType type )
			: this( new GetLeaderboardEntriesByScoreRangeRequest(leaderboardName, minScore, maxScore, page, pageSize, type) )
		{
		}

		/// <summary>
		/// Same as the previous constructor plus sortOrder. The six-argument form leaves the order
		/// to the request constructor's own overload.
		/// </summary>
		public GetLeaderboardEntriesByScoreRangeMessage( string leaderboardName,long minScore,long maxScore,int page,int pageSize,EntityType type,LeaderboardSortingOrder sortOrder )
			: this( new GetLeaderboardEntriesByScoreRangeRequest(leaderboardName, minScore, maxScore, page, pageSize, type, sortOrder) )
		{
		}

		public GetLeaderboardEntriesByScoreRangeMessage( GetLeaderboardEntriesByScoreRangeRequest req )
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
			// Page, pageSize and the score bounds are not checked, so a pageSize of 0 still
			// passes.
			if( request.leaderboardName == null ) return false;
			return true;
		}

	}
}
