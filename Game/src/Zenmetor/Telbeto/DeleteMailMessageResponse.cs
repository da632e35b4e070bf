/*
 * Response payload holding a mail id; ToString appends the inherited status text after the id
 * line.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class DeleteMailMessageResponse : AbstractTelbetoResponseMessage
{

	 public DeleteMailMessageResponse() 
	 {}

	public string id {get; set;}

	public override string ToString() {
		String s = "DeleteMailMessageResponse: \n" + 
			"  id: " + id + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
