/*
 * Response payload holding total and unread mail counts as longs; ToString prints both, then the
 * inherited status text. Both read zero until set.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetInboxStatusResponse : AbstractTelbetoResponseMessage
{

	 public GetInboxStatusResponse() 
	 {}
	
	public long totalMailCount {get; set;}
	public long unreadMailCount {get; set;}
	
	public override string ToString() {
		String s = "GetInboxStatusResponse: \n" + 
			"  totalMailCount: " + totalMailCount + "\n" +
			"  unreadMailCount: " + unreadMailCount + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
