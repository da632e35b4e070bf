/*
 * Response payload holding a mail id; ToString prints the id line, then the inherited status text.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class MarkMailMessageAsReadResponse : AbstractTelbetoResponseMessage
{

	 public MarkMailMessageAsReadResponse() 
	 {}

	public string id {get; set;}

	public override string ToString() {
		String s = "MarkMailMessageAsReadResponse: \n" + 
			"  id: " + id + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
