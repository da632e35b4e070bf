/*
 * Sends a request to join a group named by name and type, with a maxGroupSize, optional expiry and
 * optional extra info. The message is passed to an optional callback after base completion.
 */
namespace zenmetor.Telbeto
{
	public class SendJoinGroupRequestMessage : TelbetoMessage<SendJoinGroupRequestRequest, SendJoinGroupRequestResponse>
	{
		public delegate void OnResponse( SendJoinGroupRequestMessage sendJoinGroupRequestMessage );
		public OnResponse onResponse;

		/// <summary>
		/// No extraInfo is passed here; it is optional.
		/// </summary>
		public SendJoinGroupRequestMessage( string groupName,string groupType,int maxGroupSize )
			: this( new SendJoinGroupRequestRequest(groupName, groupType, maxGroupSize) )
		{
		}

		/// <summary>
		/// Adds expirationInMillis; the three-argument form leaves expiry to the request
		/// constructor.
		/// </summary>
		public SendJoinGroupRequestMessage( string groupName,string groupType,int maxGroupSize,long expirationInMillis )
			: this( new SendJoinGroupRequestRequest(groupName, groupType, maxGroupSize, expirationInMillis) )
		{
		}

		/// <summary>
		/// Full form. extraInfo may be null here because validation ignores it.
		/// </summary>
		public SendJoinGroupRequestMessage( string groupName,string groupType,int maxGroupSize,long expirationInMillis,string extraInfo )
			: this( new SendJoinGroupRequestRequest(groupName, groupType, maxGroupSize, expirationInMillis, extraInfo) )
		{
		}

		public SendJoinGroupRequestMessage( SendJoinGroupRequestRequest req )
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
			// Unlike the invite message, no playerId is checked; name and type are the only
			// required fields.
			if( request.groupName == null ) return false;
			if( request.groupType == null ) return false;
			// maxGroupSize, expiry and the optional extraInfo are not checked.
			return true;
		}

	}
}
