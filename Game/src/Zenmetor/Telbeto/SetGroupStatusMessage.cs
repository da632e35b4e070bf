/*
 * Sets a group, given by name and type, open or closed through the isGroupOpen flag, and passes
 * completion on to an optional callback after base completion.
 */
namespace zenmetor.Telbeto
{
	public class SetGroupStatusMessage : TelbetoMessage<SetGroupStatusRequest, SetGroupStatusResponse>
	{
		public delegate void OnResponse( SetGroupStatusMessage setGroupStatusMessage );
		public OnResponse onResponse;

		public SetGroupStatusMessage( string groupName,string groupType,bool isGroupOpen )
			: this( new SetGroupStatusRequest(groupName, groupType, isGroupOpen) )
		{
		}

		public SetGroupStatusMessage( SetGroupStatusRequest req )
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
			// Null when no callback was passed to Send and the field was not set.
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// The bool isGroupOpen cannot be null, so only the two strings are checked.
			if( request.groupName == null ) return false;
			if( request.groupType == null ) return false;
			return true;
		}

	}
}
