/*
 * Wraps a GetInboxStatusRequest, with no tags or a given tag list, in the generic message type. A
 * Send overload stores the typed callback, replacing any earlier one, and completion hands this
 * message object to it.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class GetInboxStatusMessage : TelbetoMessage <GetInboxStatusRequest, GetInboxStatusResponse>{
				
    public GetInboxStatusMessage()
	   :this(new GetInboxStatusRequest())
    {}

	public GetInboxStatusMessage(List<string> tags)
		:this(new GetInboxStatusRequest(tags))
	{}

	public GetInboxStatusMessage( GetInboxStatusRequest req )
		: base( req ){}
	public delegate void OnResponse( GetInboxStatusMessage getInboxStatusMessage );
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
	   // No field is required, so every request passes validation, including one with null tags.
	   return true;
        }
	
		
	}
}
