/*
 * Requests TTL data for leaderboards, either for a named list or through a parameterless
 * constructor, and passes completion on to an optional callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class GetLeaderboardsTTLMessage : TelbetoMessage<GetLeaderboardsTTLRequest, GetLeaderboardsTTLResponse>
	{
		public delegate void OnResponse( GetLeaderboardsTTLMessage getLeaderboardsTTLMessage );
		public OnResponse onResponse;

		public GetLeaderboardsTTLMessage( List<string> leaderboardNames )
			: this( new GetLeaderboardsTTLRequest(leaderboardNames) )
		{
		}

		/// <summary>
		/// Builds the request with its parameterless constructor. Whether ValidateRequest then
		/// passes depends on whether that constructor sets leaderboardNames, because a null list
		/// returns false.
		/// </summary>
		public GetLeaderboardsTTLMessage()
			: this( new GetLeaderboardsTTLRequest() )
		{
		}

		public GetLeaderboardsTTLMessage( GetLeaderboardsTTLRequest req )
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
			if( request.leaderboardNames == null ) return false;
			return true;
		}

	}
}
