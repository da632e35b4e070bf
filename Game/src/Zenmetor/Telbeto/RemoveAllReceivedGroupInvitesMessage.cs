/*
 * Removes all received group invites for a player over a list of group IDs, and hands the message
 * to an optional callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class RemoveAllReceivedGroupInvitesMessage : TelbetoMessage<RemoveAllReceivedGroupInvitesRequest, RemoveAllReceivedGroupInvitesResponse>
	{
		public delegate void OnResponse( RemoveAllReceivedGroupInvitesMessage removeAllReceivedGroupInvitesMessage );
		/// <summary>
		/// One delegate is held per message; each Send overload replaces it rather than adding to
		/// it.
		/// </summary>
		public OnResponse onResponse;

		public RemoveAllReceivedGroupInvitesMessage( string playerId,List<string> groupIds )
			: this( new RemoveAllReceivedGroupInvitesRequest(playerId, groupIds) )
		{
		}

		public RemoveAllReceivedGroupInvitesMessage( RemoveAllReceivedGroupInvitesRequest req )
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
			if( request.playerId == null ) return false;
			// A null list fails, while an empty list returns true.
			if( request.groupIds == null ) return false;
			return true;
		}

	}
}
