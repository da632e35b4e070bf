/*
 * Wraps a leaderboard delta request for an ownerId into a message that checks its required fields
 * and reports completion through one optional callback. Send stores the callback and then runs the
 * inherited Send, and CompleteRequest invokes the callback once base completion has finished.
 */
namespace zenmetor.Telbeto
{
	public class ApplyDeltaToLeaderboardEntryMessage : TelbetoMessage<ApplyDeltaToLeaderboardEntryRequest, ApplyDeltaToLeaderboardEntryResponse>
	{
		public delegate void OnResponse( ApplyDeltaToLeaderboardEntryMessage applyDeltaToLeaderboardEntryMessage );
		/// <summary>
		/// Holds a single callback, which each Send overload replaces. When it is null, completion
		/// runs with no callback.
		/// </summary>
		public OnResponse onResponse;

		public ApplyDeltaToLeaderboardEntryMessage( string leaderboardName,string ownerId,long delta )
			: this( new ApplyDeltaToLeaderboardEntryRequest(leaderboardName, ownerId, delta) )
		{
		}

		public ApplyDeltaToLeaderboardEntryMessage( ApplyDeltaToLeaderboardEntryRequest req )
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
			if( request.leaderboardName == null ) return false;
			if( request.ownerId == null ) return false;
			return true;
		}

	}
}
