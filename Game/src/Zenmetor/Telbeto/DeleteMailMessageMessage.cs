/*
 * Wraps a DeleteMailMessageRequest in the generic message type with a typed callback. Each Send
 * overload stores the callback, replacing any earlier one, before the inherited send runs.
 * Completion then passes this message object to the callback.
 */
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class DeleteMailMessageMessage : TelbetoMessage <DeleteMailMessageRequest, DeleteMailMessageResponse>{
				
    public DeleteMailMessageMessage( string id )
	   :this(new DeleteMailMessageRequest(id))
    {}
	public DeleteMailMessageMessage( DeleteMailMessageRequest req )
		: base( req ){}
	public delegate void OnResponse( DeleteMailMessageMessage deleteMailMessageMessage );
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
	  // A null id fails validation, but an empty id passes.
	  if(request.id == null) {
		return false;		
	  }
	   return true;
        }
	
		
	}
}
