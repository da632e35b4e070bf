/*
 * Request payload for a page of sent mail: page number, page size, an optional tag list and the
 * inherited passthrough string. Four constructors cover each mix of tags and passthrough and null
 * whichever is omitted.
 */
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetSentMailMessagesRequest : AbstractTelbetoMessage
{

	public GetSentMailMessagesRequest(int page, int size) 
	{
		this.page = page;
		this.size = size;
		this.tags = null;
		this.passthrough = null;
	}

	public GetSentMailMessagesRequest(int page, int size, string passthrough) 
	{
		this.page = page;
		this.size = size;
		this.tags = null;
		this.passthrough = passthrough;
	}

	public GetSentMailMessagesRequest(int page, int size, List<string> tags) 
	{
		this.page = page;
		this.size = size;
		this.tags = tags;
		this.passthrough = null;
	}

	public GetSentMailMessagesRequest(int page, int size, List<string> tags, string passthrough) 
	{
		this.page = page;
		this.size = size;
		this.tags = tags;
		this.passthrough = passthrough;
	}
	
	public int page {get; set;}
	public int size {get; set;}
	public List<string> tags {get; set;}
	
	public override string ToString() {
		// Tags print space-separated with a trailing space, so tags a and b become "a b "; null
		// tags print as empty.
		string tagsString = string.Empty;
		if ( tags != null )
		{
			foreach ( string tag in tags ) {
				tagsString += tag + " ";
			}
		}
		string s = "GetSentMailMessagesRequest: \n" +
					     "  page: " + page + "\n" +
		               "  size: " + size + "\n" +
		               "  tags: " + tagsString + "\n" +
		               "  passthrough: " + passthrough;
		return s;
	}
   
  }
}
