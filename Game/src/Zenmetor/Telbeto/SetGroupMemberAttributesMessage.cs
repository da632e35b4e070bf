/*
 * Sets player attributes for a list of players in a group given by name and type. An extra
 * parameterless constructor builds the request with no arguments. Completion goes to an optional
 * callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SetGroupMemberAttributesMessage : TelbetoMessage<SetGroupMemberAttributesRequest, SetGroupMemberAttributesResponse>
	{
		public delegate void OnResponse( SetGroupMemberAttributesMessage setGroupMemberAttributesMessage );
		public OnResponse onResponse;

		public SetGroupMemberAttributesMessage( string groupName,string groupType,List<string> playerIds,List<PlayerAttribute> attributes )
			: this( new SetGroupMemberAttributesRequest(groupName, groupType, playerIds, attributes) )
		{
		}

		/// <summary>
		/// Parameterless form. The request must have groupName, groupType, playerIds and attributes
		/// set before sending, or ValidateRequest returns false for the first one that is null.
		/// </summary>
		public SetGroupMemberAttributesMessage()
			: this( new SetGroupMemberAttributesRequest() )
		{
		}

		public SetGroupMemberAttributesMessage( SetGroupMemberAttributesRequest req )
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
			// The player list is required here too; an empty list passes.
			if( request.playerIds == null ) return false;
			if( request.attributes == null ) return false;
			return true;
		}

	}
}
