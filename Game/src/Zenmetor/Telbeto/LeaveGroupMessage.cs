/*
 * Sends a leave-group request that names the group by name and type, and invokes an optional
 * callback after the inherited completion logic.
 */
namespace zenmetor.Telbeto
{
	public class LeaveGroupMessage : TelbetoMessage<LeaveGroupRequest, LeaveGroupResponse>
	{
		public delegate void OnResponse( LeaveGroupMessage leaveGroupMessage );
		public OnResponse onResponse;

		public LeaveGroupMessage( string groupName,string groupType )
			: this( new LeaveGroupRequest(groupName, groupType) )
		{
		}

		public LeaveGroupMessage( LeaveGroupRequest req )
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
			// Runs first, so the callback sees the message after base completion.
			base.CompleteRequest();
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// Both name and type must be non-null; either one being null makes the message
			// invalid.
			if( request.groupName == null ) return false;
			if( request.groupType == null ) return false;
			return true;
		}

	}
}
