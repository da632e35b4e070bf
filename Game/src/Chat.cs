/*
 * Serializable data for a dialogue. A Chat holds named variable ranges and a list of ChatTree
 * nodes, each with pages and ChatOptions. An option's rewards, costs, variable and string changes
 * and events describe what a choice does. An option can nest a further ChatTree in next_chat.
 * ToAppProto passes the whole Chat to a Quest for conversion.
 */
using System;
using System.Collections.Generic;
using TinyJSON;

using AppProtos;

[System.Serializable]
public class ChatMinMax
{
	public int min;
	public int max;
	public uint var_req_id;

	public ChatMinMax()
	{
	}

	public ChatMinMax(int Min, int Max, uint VarReqId = 0)
	{
		min = Min;
		max = Max;
		var_req_id = VarReqId;
	}
}

[System.Serializable]
public class ChatCost
{
	public uint cost_id;
	public string name;
	public int amount;
}

[System.Serializable]
public class ChatVarRequirements
{
	public Dictionary<string, ChatMinMax> var_reqs;
}

[System.Serializable]
public class ChatTree
{
	/// <summary>
	/// TinyJSON's Exclude attribute keeps this flag out of the JSON encoding.
	/// </summary>
	[Exclude]
	public bool collapsed;
	public uint chat_tree_id;
	public int goto_reference;

	public string loc_pages;
	public List<string> pages;
	public List<string> loc_key_pages;
	public List<uint> page_ids;

	public string start_sound;

	public List<ChatOptions> options;
}

[System.Serializable]
public class ChatOptions
{
	[Exclude]
	public bool collapsed;
	public uint chat_tree_id;
	public uint order;
	public bool chatExists;

	public string loc_text;
	public string text;
	public uint outcomeId;
	/// <summary>
	/// Options count as neutral unless a quality is set.
	/// </summary>
	public DialogueNodeUserResponse.QualityEnum quality = DialogueNodeUserResponse.QualityEnum.neutral;

	public List<QuestReward> rewards;
	public List<ChatCost> costs;
	public List<QuestVarChange> var_changes;
	public List<QuestStringChange> string_changes;
	public List<QuestEvent> events;

	public string icon_name;

	/// <summary>
	/// Lets a choice lead into another ChatTree, so trees nest through their options to any depth.
	/// </summary>
	public ChatTree next_chat;
}

[System.Serializable]
public class ChatVarChanges
{
	public uint chav_varchange_id;
	public string name;
	public int set;
	public int change;
}

[System.Serializable]
public class Chat
{
	public uint chat_id;
	public string chat_name;
	public string location;
	public string entity;
	public string anchor;
	public bool auto_open;
	public bool call;
	public bool feed;
	public Dictionary<string, ChatMinMax> var_reqs;
	public List<ChatTree> chat_tree;
	public int priority;
	public string filename;
	public int npc_id;
	public Dialogue.StyleEnum style = Dialogue.StyleEnum.none;
	public Dialogue.Type type = Dialogue.Type.Standard;
	public PersonalityEnum personality = PersonalityEnum.none;
	public Dialogue.RandomTypeEnum randomType = Dialogue.RandomTypeEnum.na;

	void Start()
	{

	}

	void Update()
	{

	}

	/// <summary>
	/// A new Quest is built on each call, and the conversion is left to its
	/// ConvertDialogToAppProto.
	/// </summary>
	public Dialogue ToAppProto()
	{
		Quest quest = new Quest();
		return quest.ConvertDialogToAppProto(this);
	}
}
