/*
 * Requests sizes for a list of leaderboard names and forwards completion to an optional callback
 * once base completion is done.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class GetLeaderboardsSizeMessage : TelbetoMessage<GetLeaderboardsSizeRequest, GetLeaderboardsSizeResponse>
	{
		public delegate void OnResponse( GetLeaderboardsSizeMessage getLeaderboardsSizeMessage );
		public OnResponse onResponse;

		public GetLeaderboardsSizeMessage( List<string> leaderboardNames )
			: this( new GetLeaderboardsSizeRequest(leaderboardNames) )
		{
		}

		public GetLeaderboardsSizeMessage( GetLeaderboardsSizeRequest req )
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
			// The null check lets callers send without a callback; base completion has already run
			// either way.
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// An empty name list passes; only a null list fails.
			if( request.leaderboardNames == null ) return false;
			return true;
		}

	}
}
