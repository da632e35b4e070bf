/*
 * Sets group attributes for many groups in one request built from a list of groups with
 * attributes, and reports completion through an optional callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SetGroupAttributesForGroupsMessage : TelbetoMessage<SetGroupAttributesForGroupsRequest, SetGroupAttributesForGroupsResponse>
	{
		public delegate void OnResponse( SetGroupAttributesForGroupsMessage setGroupAttributesForGroupsMessage );
		public OnResponse onResponse;

		public SetGroupAttributesForGroupsMessage( List<GroupAttributes> groupsAndAttributes )
			: this( new SetGroupAttributesForGroupsRequest(groupsAndAttributes) )
		{
		}

		public SetGroupAttributesForGroupsMessage( SetGroupAttributesForGroupsRequest req )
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
			// Runs first, so the callback sees the message in its completed state.
			base.CompleteRequest();
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// Only a null list is rejected; entries inside it, null or not, are not inspected
			// here.
			if( request.groupsAndAttributes == null ) return false;
			return true;
		}

	}
}
