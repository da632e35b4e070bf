/*
 * Sends a join-group invite to a player for a group given by name and type. Three field
 * constructors add optional expiry and extra info, and an optional callback runs after base
 * completion.
 */
namespace zenmetor.Telbeto
{
	public class SendJoinGroupInviteMessage : TelbetoMessage<SendJoinGroupInviteRequest, SendJoinGroupInviteResponse>
	{
		public delegate void OnResponse( SendJoinGroupInviteMessage sendJoinGroupInviteMessage );
		public OnResponse onResponse;

		/// <summary>
		/// This overload passes no extraInfo; it is optional.
		/// </summary>
		public SendJoinGroupInviteMessage( string groupName,string groupType,string playerId )
			: this( new SendJoinGroupInviteRequest(groupName, groupType, playerId) )
		{
		}

		/// <summary>
		/// Adds expirationInMillis. It is a long, so values past the int range, such as 3000000000,
		/// fit.
		/// </summary>
		public SendJoinGroupInviteMessage( string groupName,string groupType,string playerId,long expirationInMillis )
			: this( new SendJoinGroupInviteRequest(groupName, groupType, playerId, expirationInMillis) )
		{
		}

		/// <summary>
		/// Full form with extraInfo. ValidateRequest checks none of the added values.
		/// </summary>
		public SendJoinGroupInviteMessage( string groupName,string groupType,string playerId,long expirationInMillis,string extraInfo )
			: this( new SendJoinGroupInviteRequest(groupName, groupType, playerId, expirationInMillis, extraInfo) )
		{
		}

		public SendJoinGroupInviteMessage( SendJoinGroupInviteRequest req )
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
			if( request.groupName == null ) return false;
			if( request.groupType == null ) return false;
			// playerId is required along with group name and type; an empty string still passes.
			if( request.playerId == null ) return false;
			return true;
		}

	}
}
