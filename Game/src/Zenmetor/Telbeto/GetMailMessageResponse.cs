/*
 * Response payload for one page of mail: page, size, totals across all pages and the page's
 * MailMessage list. ToString prints them, then the inherited status text.
 */
using System;
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {

public class GetMailMessageResponse : AbstractTelbetoResponseMessage
{

	 public GetMailMessageResponse() 
	 {}
	
	public int page {get; set;}
	public int size {get; set;}
	public long totalSize {get; set;}
	public int totalPages {get; set;}
	public List<MailMessage> messages {get; set;}
	
	public override string ToString() {
		String messagesString = string.Empty;
		if (messages != null)
		{
			foreach ( MailMessage mailMessage in messages ) {
				// Each message prints through its ToString plus a newline, and a null entry prints
				// as an empty line.
				messagesString += mailMessage + "\n";
			}
		}
		String s = "GetMailMessageResponse: \n" + 
			"  page: " + page + "\n" +
			"  size: " + size + "\n" +
			"  totalSize: " + totalSize + "\n" +
			"  totalPages: " + totalPages + "\n" +
			"  messages: " + messagesString + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
