namespace zenmetor.Telbeto
{
	/// <summary>
	/// Sends a text to a joined room. The server hands it to every member of the room, the sender
	/// too, as a ReceiveRoomMessageNotification.
	/// </summary>
	public class SendRoomMessageMessage : TelbetoMessage<SendRoomMessageRequest, SendRoomMessageResponse>
	{
		public delegate void OnResponse( SendRoomMessageMessage sendRoomMessageMessage );
		public OnResponse onResponse;

		public SendRoomMessageMessage( string roomName,string message )
			: base( new SendRoomMessageRequest( roomName, message ) )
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
			if( string.IsNullOrEmpty( request.roomName ) ) return false;
			if( request.message == null ) return false;
			return true;
		}
	}
}
