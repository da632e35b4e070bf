/*
 * Holds the text and color of one audition outcome, copied field by field to and from
 * JSONAuditionResult; projectAuditionResultId is not carried through JSON.
 */
using UnityEngine;

public class ProjectAuditionResult
{
	public string color;
	public uint projectAuditionResultId;
	public string text;
	
	public ProjectAuditionResult()
	{
	
	}
	
	public void    loadJSON(JSONAuditionResult json)
	{
		text = json.text;
		color = json.color;
	}
	
	public JSONAuditionResult    saveJSON()
	{
		JSONAuditionResult jsonAudition = new JSONAuditionResult();
		jsonAudition.text = this.text;
		jsonAudition.color = this.color;
		return jsonAudition;
	}
}
