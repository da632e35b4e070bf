/*
 * Wraps a DeleteReadMailMessagesRequest, built from a recipient player id and a tag list, in the
 * generic message type. A Send overload stores the typed callback, replacing any earlier one, and
 * completion passes this message object to it.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class DeleteReadMailMessagesMessage : TelbetoMessage <DeleteReadMailMessagesRequest, DeleteReadMailMessagesResponse>{
				
    public DeleteReadMailMessagesMessage( string recipientPlayerId, List<string> tags )
	   :this(new DeleteReadMailMessagesRequest(recipientPlayerId, tags))
    {}
	public DeleteReadMailMessagesMessage( DeleteReadMailMessagesRequest req )
		: base( req ){}
	public delegate void OnResponse( DeleteReadMailMessagesMessage deleteReadMailMessagesMessage );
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
		// The callback is optional.
		if( onResponse != null ) 
			onResponse( this );
	}        
        
	protected override bool ValidateRequest()
	{
	  // Only the recipient id is checked; null tags pass validation.
	  if(request.recipientPlayerId == null) {
		return false;		
	  }
	   return true;
        }
	
		
	}
}
