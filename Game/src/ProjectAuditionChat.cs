/// <summary>
/// Holds one audition chat line with its speaker, body, command and optional cancel and confirm
/// results, mirrored to JSONAuditionChat; loadJSON builds fresh ProjectAuditionResult children, and
/// saveJSON writes them only when they are set.
/// </summary>
public class ProjectAuditionChat  
{
	/// <summary>
	/// Empty means no NPC: saveJSON then leaves npc_id unset, and loadJSON keeps this default when
	/// npc_id is null.
	/// </summary>
	public string uniqueNpcId = string.Empty;
	public string body;
	public string command;
	public ProjectAuditionResult cancel;
	public ProjectAuditionResult confirm;
	public uint projectAuditionChatId;	
	
	public ProjectAuditionChat()
	{
		
	}		
	
	public void    loadJSON(JSONAuditionChat json)
	{
		if(json.npc_id != null)
		{
			uniqueNpcId = json.npc_id;
		}
		body = json.body;
		command = json.command;
		if(json.cancel != null)
		{
			cancel = new ProjectAuditionResult();
			cancel.loadJSON(json.cancel);
		}
		if(json.confirm != null)
		{
			confirm = new ProjectAuditionResult();
			confirm.loadJSON(json.confirm);
		}
	}		
	
	public JSONAuditionChat    saveJSON()
	{
		JSONAuditionChat jsonChat = new JSONAuditionChat();
		if(uniqueNpcId != string.Empty)
		{
			jsonChat.npc_id = uniqueNpcId;
		}
		jsonChat.body = body;
		jsonChat.command = command;
		if(cancel != null)
		{
			jsonChat.cancel = cancel.saveJSON();
		}
		if(confirm != null)
		{
			jsonChat.confirm = confirm.saveJSON();
		}
		return jsonChat;
	}
}
