/*
 * Request payload holding an optional tag list and the inherited passthrough string. Its four
 * constructors cover each mix of the two and leave an omitted one null.
 */
using System;
using System.Collections.Generic;
using zenmetor.Telbeto;

namespace zenmetor.Telbeto {
public class GetInboxStatusRequest : AbstractTelbetoMessage
{

	public GetInboxStatusRequest() 
	{
		this.tags = null;
		this.passthrough = null;
	}

	public GetInboxStatusRequest(string passthrough) 
	{
		this.tags = null;
		this.passthrough = passthrough;
	}
	
	public GetInboxStatusRequest(List<string> tags)
	{
		this.tags = tags;
		this.passthrough = null;
	}

	public GetInboxStatusRequest(List<string> tags, string passthrough)
	{
		this.tags = tags;
		this.passthrough = passthrough;
	}

	public List<string> tags {get; set;}
	
	public override string ToString() {
		string tagsString = String.Empty;
		if (tags != null)
		{
			// Tags are comma-separated, so a list of x and y prints "x, y"; null tags print as
			// empty.
			tagsString = String.Join(", ", tags.ToArray());
		}
		String s = "GetInboxStatusRequest: \n" +
			"  tags: " + tagsString + "\n" +
			"  passthrough: " + passthrough;
		return s;
	}
   
  }
}
