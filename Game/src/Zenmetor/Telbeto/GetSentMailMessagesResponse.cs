/*
 * Response payload for one page of sent mail: page, size, total pages, total message count and the
 * page's MailMessage list. ToString prints them, then the inherited status text.
 */
using System;
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {

public class GetSentMailMessagesResponse : AbstractTelbetoResponseMessage
{

	 public GetSentMailMessagesResponse() 
	 {}
	
	public int page {get; set;}
	public int size {get; set;}
	public int totalPages {get; set;}
	public long totalSize {get; set;}
	public List<MailMessage> messages {get; set;}
	
	public override string ToString() {
		String messagesString = string.Empty;
		if (messages != null)
		{
			foreach ( MailMessage mailMessage in messages ) {
				// Each message ends with a newline, and a null entry yields an empty line.
				messagesString += mailMessage + "\n";
			}
		}
		String s = "GetSentMailMessagesResponse: \n" + 
			"  page: " + page + "\n" +
			"  size: " + size + "\n" +
			"  totalPages: " + totalPages + "\n" +
			"  totalSize: " + totalSize + "\n" +
			"  messages: " + messagesString + "\n" +
			"  " + this.StatusToString();
        return s;
	}
   
  }
}
