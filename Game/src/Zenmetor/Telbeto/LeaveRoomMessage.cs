/*
 * Sends a request to leave roomName and, after the base completion runs, passes the whole message
 * to onResponse if one is set.
 */
namespace zenmetor.Telbeto
{
	/// <summary>
	/// Leaves a room the player joined.
	/// </summary>
	public class LeaveRoomMessage : TelbetoMessage<LeaveRoomRequest, LeaveRoomResponse>
	{
		public delegate void OnResponse( LeaveRoomMessage leaveRoomMessage );
		public OnResponse onResponse;

		public LeaveRoomMessage( string roomName )
			: base( new LeaveRoomRequest( roomName ) )
		{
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
			// A null or empty room name fails validation.
			if( string.IsNullOrEmpty( request.roomName ) ) return false;
			return true;
		}
	}
}
