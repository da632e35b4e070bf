/*
 * Request payload holding a recipient player id, an optional tag list and the inherited
 * passthrough string, with a multi-line text form.
 */
using System;
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class DeleteReadMailMessagesRequest : AbstractTelbetoMessage
{
	
	public DeleteReadMailMessagesRequest(string recipientPlayerId, List<string> tags) 
	{
		this.recipientPlayerId = recipientPlayerId;
		this.tags = tags;
		this.passthrough = null;
	}

	public DeleteReadMailMessagesRequest(string recipientPlayerId, List<string> tags, string passthrough) 
	{
		this.recipientPlayerId = recipientPlayerId;
		this.tags = tags;
		this.passthrough = passthrough;
	}

	public string recipientPlayerId {get; set;}
	public List<string> tags {get; set;}
	
	public override string ToString() {
		string tagsString = String.Empty;
		if (tags != null)
		{
			// Tags join with a comma and a space, so a list of a and b prints as "a, b". A null
			// list prints as empty, and null entries print as empty text.
			tagsString = String.Join(", ", tags.ToArray());
		}
		String s = "DeleteReadMailMessagesRequest: \n" +
			"  recipientPlayerId: " + recipientPlayerId + "\n" +
			"  tags: " + tagsString + "\n" +
			"  passthrough: " + passthrough;
        return s;
	}
  }
}
