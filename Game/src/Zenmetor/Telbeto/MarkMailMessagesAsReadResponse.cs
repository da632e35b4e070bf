/*
 * Response payload carrying how many messages were marked; ToString prints that count, then the
 * inherited status text. An unset count reads as zero.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class MarkMailMessagesAsReadResponse : AbstractTelbetoResponseMessage
{

	 public MarkMailMessagesAsReadResponse() 
	 {}

	public int numberOfMessagesMarked {get; set;}

	public override string ToString() {
		String s = "MarkMailMessagesAsReadResponse: \n" + 
			"  numberOfMessagesMarked: " + numberOfMessagesMarked + "\n" +
			"  " + this.StatusToString();
        return s;
	}

  }
}
