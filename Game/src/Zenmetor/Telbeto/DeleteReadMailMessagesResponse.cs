/*
 * Response payload carrying the count of deleted messages; ToString prints that count, then the
 * inherited status text. An unset count reads as zero.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class DeleteReadMailMessagesResponse : AbstractTelbetoResponseMessage
{

	 public DeleteReadMailMessagesResponse() 
	 {}

	public int numberOfMessagesDeleted {get; set;}
	
	public override string ToString() {
		String s = "DeleteReadMailMessagesResponse: \n" + 
			"  numberOfMessagesDeleted: " + numberOfMessagesDeleted + "\n" +
			"  " + this.StatusToString();
        return s;
	}

  }
}
