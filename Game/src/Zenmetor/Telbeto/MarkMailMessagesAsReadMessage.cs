/*
 * Wraps a MarkMailMessagesAsReadRequest, built from a recipient player id and a tag list, in the
 * generic message type. A Send overload stores the typed callback, replacing any earlier one, and
 * completion passes this message object to it.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class MarkMailMessagesAsReadMessage : TelbetoMessage <MarkMailMessagesAsReadRequest, MarkMailMessagesAsReadResponse>{
				
    public MarkMailMessagesAsReadMessage( string recipientPlayerId, List<string> tags )
	   :this(new MarkMailMessagesAsReadRequest(recipientPlayerId, tags))
    {}
	public MarkMailMessagesAsReadMessage( MarkMailMessagesAsReadRequest req )
		: base( req ){}
	public delegate void OnResponse( MarkMailMessagesAsReadMessage markMailMessagesAsReadMessage );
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
	  // Only the recipient id is required; null or empty tags still pass validation.
	  if(request.recipientPlayerId == null) {
		return false;		
	  }
	   return true;
        }
	
		
	}
}
