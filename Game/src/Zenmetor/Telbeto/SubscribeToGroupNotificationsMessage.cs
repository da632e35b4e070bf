/*
 * Subscribes to notifications for a list of group descriptors and passes the message to an
 * optional callback after base completion.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SubscribeToGroupNotificationsMessage : TelbetoMessage<SubscribeToGroupNotificationsRequest, SubscribeToGroupNotificationsResponse>
	{
		public delegate void OnResponse( SubscribeToGroupNotificationsMessage subscribeToGroupNotificationsMessage );
		public OnResponse onResponse;

		public SubscribeToGroupNotificationsMessage( List<GroupDescriptor> groups )
			: this( new SubscribeToGroupNotificationsRequest(groups) )
		{
		}

		public SubscribeToGroupNotificationsMessage( SubscribeToGroupNotificationsRequest req )
			: base( req )
		{
		}

		public void Send( OnResponse deleg )
		{
			// Set before the send, so the callback is ready whenever completion runs.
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
			// A null list fails. An empty list, or null descriptors inside it, are not rejected
			// here.
			if( request.groups == null ) return false;
			return true;
		}

	}
}
