/// <summary>
/// Holds an audition scene and its optional chat, copied to and from JSONAuditionScene;
/// auditionSceneId never passes through loadJSON or saveJSON.
/// </summary>
public class AuditionScene  
{
	public uint auditionSceneId;
	public ProjectAuditionChat projectAuditionChat;
	public string scene;
		
	public AuditionScene()
	{
		
	}		
	
	public void    loadJSON(JSONAuditionScene json)
	{
		scene = json.scene;
		// A missing chat leaves any earlier chat in place.
		if(json.chat != null)
		{
			projectAuditionChat = new ProjectAuditionChat();
			projectAuditionChat.loadJSON(json.chat);
		}
	}		
	
	public JSONAuditionScene    saveJSON()
	{
		JSONAuditionScene jsonScene = new JSONAuditionScene();
		jsonScene.scene = this.scene;
		if(projectAuditionChat != null)
		{
			jsonScene.chat = projectAuditionChat.saveJSON();
		}
		return jsonScene;
	}
}
