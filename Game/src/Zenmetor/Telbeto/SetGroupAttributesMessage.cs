/*
 * Sets a list of attributes on one group named by name and type, and calls an optional callback
 * with the message after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SetGroupAttributesMessage : TelbetoMessage<SetGroupAttributesRequest, SetGroupAttributesResponse>
	{
		public delegate void OnResponse( SetGroupAttributesMessage setGroupAttributesMessage );
		public OnResponse onResponse;

		public SetGroupAttributesMessage( string groupName,string groupType,List<GroupAttribute> attributes )
			: this( new SetGroupAttributesRequest(groupName, groupType, attributes) )
		{
		}

		public SetGroupAttributesMessage( SetGroupAttributesRequest req )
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
			// Replaces any earlier callback before forwarding the timeout.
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
			// Three fields are required; an empty attributes list still passes.
			if( request.attributes == null ) return false;
			return true;
		}

	}
}
