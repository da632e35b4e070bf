/*
 * Sends a push notification to a list of groups in one of two forms. The short form carries the
 * message with tags, custom data and scheduled times. The long form also carries localization keys
 * and arguments, a launch image, a display number and a sound file. The finished message goes to
 * an optional callback after base completion.
 */
using System;
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	public class SendGroupPushNotificationMessage : TelbetoMessage<SendGroupPushNotificationRequest, SendGroupPushNotificationResponse>
	{
		public delegate void OnResponse( SendGroupPushNotificationMessage sendGroupPushNotificationMessage );
		public OnResponse onResponse;

		public SendGroupPushNotificationMessage( List<GroupDescriptor> groups,string message,List<string> tags,Dictionary<string,string> customData,List<DateTime> scheduledTime )
			: this( new SendGroupPushNotificationRequest(groups, message, tags, customData, scheduledTime) )
		{
		}

		/// <summary>
		/// Long form. Both forms take tags, customData and scheduledTime as the final three
		/// arguments, in that order.
		/// </summary>
		public SendGroupPushNotificationMessage( List<GroupDescriptor> groups,string message,string localizedViewButtonKey,string localizedMessageKey,string[] localizedMessageKeyArgs,string launchImage,int displayNumber,string soundFileName,List<string> tags,Dictionary<string,string> customData,List<DateTime> scheduledTime )
			: this( new SendGroupPushNotificationRequest(groups, message, localizedViewButtonKey, localizedMessageKey, localizedMessageKeyArgs, launchImage, displayNumber, soundFileName, tags, customData, scheduledTime) )
		{
		}

		public SendGroupPushNotificationMessage( SendGroupPushNotificationRequest req )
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
			// Only groups and message are required; tags, customData, scheduledTime and every
			// localization field may be null.
			if( request.groups == null ) return false;
			if( request.message == null ) return false;
			return true;
		}

	}
}
