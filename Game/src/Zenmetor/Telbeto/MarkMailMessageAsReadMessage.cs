/*
 * Wraps a MarkMailMessageAsReadRequest for one mail id in the generic message type with a typed
 * callback. Each Send overload stores the callback, replacing any earlier one, before the
 * inherited send runs. Completion then passes this message object to the callback.
 */
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class MarkMailMessageAsReadMessage : TelbetoMessage <MarkMailMessageAsReadRequest, MarkMailMessageAsReadResponse>{
				
    public MarkMailMessageAsReadMessage( string id )
	   :this(new MarkMailMessageAsReadRequest(id))
    {}
	public MarkMailMessageAsReadMessage( MarkMailMessageAsReadRequest req )
		: base( req ){}
	public delegate void OnResponse( MarkMailMessageAsReadMessage markMailAsReadMessage );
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
	  // A null id fails validation.
	  if(request.id == null) {
		return false;		
	  }
	   return true;
        }
	
		
	}
}
