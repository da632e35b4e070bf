/*
 * Mirrors the subscribe message: it unsubscribes a list of group descriptors, with the same
 * single-callback completion path and the same null-only validation.
 */
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class UnsubscribeFromGroupNotificationsMessage : TelbetoMessage<UnsubscribeFromGroupNotificationsRequest, UnsubscribeFromGroupNotificationsResponse>
	{
		public delegate void OnResponse( UnsubscribeFromGroupNotificationsMessage unsubscribeFromGroupNotificationsMessage );
		public OnResponse onResponse;

		public UnsubscribeFromGroupNotificationsMessage( List<GroupDescriptor> groups )
			: this( new UnsubscribeFromGroupNotificationsRequest(groups) )
		{
		}

		public UnsubscribeFromGroupNotificationsMessage( UnsubscribeFromGroupNotificationsRequest req )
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
			// Base completion runs before the callback, so the callback sees the message after the
			// base has finished completing it.
			base.CompleteRequest();
			if( onResponse != null )
			{
				onResponse( this );
			}
		}

		protected override bool ValidateRequest()
		{
			// An empty list still passes.
			if( request.groups == null ) return false;
			return true;
		}

	}
}
