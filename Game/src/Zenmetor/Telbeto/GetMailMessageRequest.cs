/*
 * Request payload for a page of mail: page number, page size, an unread-only flag, an optional tag
 * list and the inherited passthrough string. Four constructors cover each mix of tags and
 * passthrough, leaving an omitted one null.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetMailMessageRequest : AbstractTelbetoMessage
{

	public GetMailMessageRequest(int page, int size, bool unreadMessagesOnly) 
	{
		this.page = page;
		this.size = size;
		this.unreadMessagesOnly = unreadMessagesOnly;
		this.tags = null;
		this.passthrough = null;
	}

	public GetMailMessageRequest(int page, int size, bool unreadMessagesOnly, string passthrough) 
	{
		this.page = page;
		this.size = size;
		this.unreadMessagesOnly = unreadMessagesOnly;
		this.tags = null;
		this.passthrough = passthrough;
	}

	public GetMailMessageRequest(int page, int size, bool unreadMessagesOnly, List<string> tags) 
	{
		this.page = page;
		this.size = size;
		this.unreadMessagesOnly = unreadMessagesOnly;
		this.tags = tags;
		this.passthrough = null;
	}

	public GetMailMessageRequest(int page, int size, bool unreadMessagesOnly, List<string> tags, string passthrough) 
	{
		this.page = page;
		this.size = size;
		this.unreadMessagesOnly = unreadMessagesOnly;
		this.tags = tags;
		this.passthrough = passthrough;
	}

	public int page {get; set;}
	public int size {get; set;}
	public bool unreadMessagesOnly {get; set;}
	public List<string> tags {get; set;}
	
	public override string ToString() {
		// The comma-joined requests in this document differ from this one, which follows each tag
		// with a space. Tags a and b therefore print as "a b " with a trailing space, and null
		// tags print as empty.
		string tagsString = string.Empty;
		if ( tags != null )
		{
			foreach ( string tag in tags ) {
				// Repeated string concatenation builds a new string for each tag.
				tagsString += tag + " ";
			}
		}
		string s = "GetMailMessageRequest: \n" +
					     "  page: " + page + "\n" +
		               "  size: " + size + "\n" +
		               "  unreadMessagesOnly: " + unreadMessagesOnly + "\n" +
		               "  tags: " + tagsString + "\n" +
		               "  passthrough: " + passthrough;
		return s;
	}
   
  }
}
