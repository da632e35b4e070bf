/*
 * Serializable data for one quest goal: its type, required completion count, two values and a
 * range, location, scene name and an attached QuestCompletion.
 */
using UnityEngine;
using TinyJSON;
[System.Serializable]
public class QuestGoal
{
	/// <summary>
	/// Marked Exclude, so TinyJSON neither encodes nor decodes it.
	/// </summary>
	[Exclude]public bool    collapsed = false;
	public uint 	goal_id 		= 0;
	public string   loc_name 		= null;
	public string 	name 			= null;
	public string 	type 			= null;	
	public int 		completion_req 	= 0;
	public string 	value1 			= null;
	public string 	value2 			= null;
	public int 		value_range_min = 0;
	public int 		value_range_max = 0;
	
	public QuestCompletion	completion 	= null;
	public int 				location_id = 0;
	public string 			sceneName = null;
}
