using System;
using System.Collections.Generic;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// One mail as the mail responses list it: the id the mail requests name it by, its recipient,
	/// its tags and whether it has been read.
	/// </summary>
	public class MailMessage
	{
		public MailMessage()
		{
		}

		public string id { get; set; }
		public string recipientPlayerId { get; set; }
		public List<string> tags { get; set; }
		public bool read { get; set; }

		public override string ToString()
		{
			string tagsString = String.Empty;
			if (tags != null)
			{
				tagsString = String.Join(", ", tags.ToArray());
			}
			return "MailMessage: id: " + id + ", recipientPlayerId: " + recipientPlayerId + ", tags: " + tagsString + ", read: " + read;
		}
	}
}
