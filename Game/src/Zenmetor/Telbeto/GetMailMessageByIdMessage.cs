/*
 * Wraps a GetMailMessageByIdRequest in the generic message type with a typed callback. Each Send
 * overload stores the callback, replacing any earlier one, before the inherited send runs.
 * Completion then passes this message object to the callback.
 */
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class GetMailMessageByIdMessage : TelbetoMessage <GetMailMessageByIdRequest, GetMailMessageByIdResponse>{
				
    public GetMailMessageByIdMessage( string id )
	   :this(new GetMailMessageByIdRequest(id))
    {}
	public GetMailMessageByIdMessage( GetMailMessageByIdRequest req )
		: base( req ){}
	public delegate void OnResponse( GetMailMessageByIdMessage getMailMessageByIdMessage );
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
	  // A null id fails validation; an empty string passes.
	  if(request.id == null) {
		return false;		
	  }
	   return true;
        }
	
		
	}
}
