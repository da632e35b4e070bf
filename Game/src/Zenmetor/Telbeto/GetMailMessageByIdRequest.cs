/*
 * Request payload naming one mail message by id, plus the inherited passthrough string, which the
 * one-argument constructor leaves null. ToString gives a multi-line text form.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetMailMessageByIdRequest : AbstractTelbetoMessage
{

	public GetMailMessageByIdRequest(string id) 
	{
		this.id = id;
		this.passthrough = null;
	}

	public GetMailMessageByIdRequest(string id, string passthrough) 
	{
		this.id = id;
		this.passthrough = passthrough;
	}

	public string id {get; set;}
	
	public override string ToString() {
		String s = "GetMailMessageByIdRequest: \n" +
			"  id: " + id + "\n" +
			"  passthrough: " + passthrough;
        return s;
	}
   
  }
}
