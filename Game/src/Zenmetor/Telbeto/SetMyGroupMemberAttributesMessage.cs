/*
 * Sets member attributes for a group given by name and type, without a player list, unlike the
 * message that takes playerIds. A parameterless constructor is also offered, and completion goes
 * to an optional callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SetMyGroupMemberAttributesMessage : TelbetoMessage<SetMyGroupMemberAttributesRequest, SetMyGroupMemberAttributesResponse>
	{
		public delegate void OnResponse( SetMyGroupMemberAttributesMessage setMyGroupMemberAttributesMessage );
		public OnResponse onResponse;

		public SetMyGroupMemberAttributesMessage( string groupName,string groupType,List<PlayerAttribute> attributes )
			: this( new SetMyGroupMemberAttributesRequest(groupName, groupType, attributes) )
		{
		}

		/// <summary>
		/// Parameterless form. groupName, groupType and attributes must be filled in on the request
		/// before sending, or validation fails at the first null.
		/// </summary>
		public SetMyGroupMemberAttributesMessage()
			: this( new SetMyGroupMemberAttributesRequest() )
		{
		}

		public SetMyGroupMemberAttributesMessage( SetMyGroupMemberAttributesRequest req )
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
			// An empty attributes list still passes; only null fails.
			if( request.attributes == null ) return false;
			return true;
		}

	}
}
