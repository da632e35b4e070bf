/*
 * Response payload holding one MailMessage, printed through its own ToString and followed by the
 * inherited status text.
 */
using System;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetMailMessageByIdResponse : AbstractTelbetoResponseMessage
{

	 public GetMailMessageByIdResponse() 
	 {}
	
	public MailMessage mail {get; set;}

	public override string ToString() {
		// A null mail concatenates as empty text.
		string mailString = null;
		if (mail != null)
		{
			mailString = mail.ToString();
		}
		String s = "GetMailMessageByIdResponse: \n" + 
			"  mail: " + mailString + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
