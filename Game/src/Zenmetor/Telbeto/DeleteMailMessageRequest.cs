/*
 * Request payload naming one mail message by id, with the inherited passthrough string either set
 * or null, plus a multi-line text form.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class DeleteMailMessageRequest : AbstractTelbetoMessage
{

	public DeleteMailMessageRequest(string id)
	{
		this.id = id;
		this.passthrough = null;
	}

	public DeleteMailMessageRequest(string id, string passthrough)
	{
		this.id = id;
		this.passthrough = passthrough;
	}

	public string id {get; set;}
	
	public override string ToString() {
		String s = "DeleteMailMessageRequest: \n" +
			"  id: " + id + "\n" +
			"  passthrough: " + passthrough;
        return s;
	}	
  }
}
