/*
 * Queries sent join-group requests for one group type and passes the finished message to an
 * optional callback after base completion.
 */
namespace zenmetor.Telbeto
{
	public class GetSentJoinGroupRequestsMessage : TelbetoMessage<GetSentJoinGroupRequestsRequest, GetSentJoinGroupRequestsResponse>
	{
		public delegate void OnResponse( GetSentJoinGroupRequestsMessage getSentJoinGroupRequestsMessage );
		public OnResponse onResponse;

		public GetSentJoinGroupRequestsMessage( string groupType )
			: this( new GetSentJoinGroupRequestsRequest(groupType) )
		{
		}

		public GetSentJoinGroupRequestsMessage( GetSentJoinGroupRequestsRequest req )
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
			// Overwrites any callback from an earlier Send; the timeout is forwarded as given.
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
			// A null groupType fails; an empty string still passes, since only null is tested.
			if( request.groupType == null ) return false;
			return true;
		}

	}
}
