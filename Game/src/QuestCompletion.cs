/*
 * Serializable data for what completing a quest applies: a QuestCompletion groups lists of
 * rewards, variable changes, events and string changes, and each entry carries its own ID.
 */
using System.Collections.Generic;
using AppProtos;


/*
	1 QuestCompletion 1*n QuestReward
	2 QuestCompletion 1*n QuestVarChange
	3 QuestCompletion 1*n QuestEvent
	4 QuestCompletion 1*n QuestStringChange
*/

[System.Serializable]
public class QuestReward 
{
	public uint reward_id = 0;
	public string name = null;
	public int amount = 0;
	public int ref_id = 0;
}

[System.Serializable]
public class QuestVarChange 
{
	public uint var_change_id = 0;
	public string name = null;
	public int set = 0;
	public int change = 0;
}

[System.Serializable]
public class QuestEvent 
{
	public uint event_id = 0;
	public Event.Type event_type;
	/// <summary>
	/// Lists here and in QuestCompletion start null, so readers must check for null before
	/// iterating.
	/// </summary>
	public List<string> parameters = null;
	public List<uint> param_id = null;
}

[System.Serializable]
public class QuestStringChange
{
	public uint id = 0;
	public string name;
	public string value;
}

[System.Serializable]
public class QuestCompletion 
{
	public uint id = 0;
	public List<QuestReward> rewards = null;
	public List<QuestVarChange> var_changes = null;
	public List<QuestEvent> events = null;
	public List<QuestStringChange> string_changes;
}
