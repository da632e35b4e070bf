/*
 * Wraps a paged GetMailMessageRequest in the generic message type. The request carries a page, a
 * size, an unread-only flag and optional tags. A Send overload stores the typed callback,
 * replacing any earlier one, and completion passes this message object to it.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class GetMailMessageMessage : TelbetoMessage <GetMailMessageRequest, GetMailMessageResponse>{
				
    public GetMailMessageMessage( int page, int size, bool unreadMessagesOnly )
	   :this(new GetMailMessageRequest(page, size, unreadMessagesOnly))
    {}
    public GetMailMessageMessage( int page, int size, bool unreadMessagesOnly, List<string> tags )
	   :this(new GetMailMessageRequest(page, size, unreadMessagesOnly, tags))
    {}
	public GetMailMessageMessage( GetMailMessageRequest req )
		: base( req ){}
	public delegate void OnResponse( GetMailMessageMessage getMailMessage );
    public OnResponse onResponse;
        
    public void Send( OnResponse deleg ){
		onResponse = deleg;
		Send();
	}
		
	public void Send( OnResponse deleg, float timeout ){ 
		onResponse = deleg;
		Send(timeout);
	}
        
        protected override void CompleteRequest(){
		base.CompleteRequest();
		if( onResponse != null ) 
			onResponse( this );
	}        
        
	protected override bool ValidateRequest()
	{
	   // No field is checked here, so zero or negative page and size values pass validation.
	   return true;
        }
	
		
	}
}
