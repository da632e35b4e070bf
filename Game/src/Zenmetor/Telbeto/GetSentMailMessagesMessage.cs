/*
 * Wraps a paged GetSentMailMessagesRequest, with page, size and optional tags, in the generic
 * message type. A Send overload stores the typed callback, replacing any earlier one, and
 * completion passes this message object to it.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;
namespace zenmetor.Telbeto {
	public class GetSentMailMessagesMessage : TelbetoMessage <GetSentMailMessagesRequest, GetSentMailMessagesResponse>{
				
    public GetSentMailMessagesMessage( int page, int size )
	   :this(new GetSentMailMessagesRequest(page, size))
    {}
    public GetSentMailMessagesMessage( int page, int size, List<string> tags )
	   :this(new GetSentMailMessagesRequest(page, size, tags))
    {}
	public GetSentMailMessagesMessage( GetSentMailMessagesRequest req )
		: base( req ){}
	public delegate void OnResponse( GetSentMailMessagesMessage getSentMailMessagesMessage );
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
	   // Nothing is checked, so any page and size values, including zero or negative ones, pass
	   // validation.
	   return true;
        }
	
		
	}
}
