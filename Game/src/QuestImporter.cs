/*
 * Builds the game's quest and dialogue catalogs when the component wakes. It creates the quest and
 * dialogue data managers, reads every JSON text asset under JSONFolder, then reads the quest and
 * dialogue tables from StaticDataManager, and adds each parsed QuestData and DialogueTreeData to
 * the matching manager. JSON parsing descends from a file's quests and chat objects through goals,
 * outcomes, rewards, events, dialogue nodes and options; an option can nest a further node through
 * next_chat. After each dialogue tree is built, SetDialogueNodeInfo copies the root's settings
 * down to every reachable node and marks nodes that lead to a project start. Each frame the
 * component asks the quest manager to check expiries, and on destroy it tears both managers down.
 */
using System.Collections.Generic;
using System;
using SimpleJSON;
using UnityEngine;
using Object = UnityEngine.Object;
using Event = AppProtos.Event;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.GameSystems;
using AppProtos;

public class QuestImporter : gtStaticComponent<QuestImporter>
{
	/// <summary>
	/// Resource folder searched for quest JSON text assets; each asset's name is also used as its
	/// dialogue tree name and in error logs.
	/// </summary>
	public string JSONFolder = "GameContent/Quests/";

	/// <summary>
	/// Destroys the two data managers created in OnAwake before the base teardown runs.
	/// </summary>
	public override void DestroyComponent()
	{
		gtSingleton<QuestDataManager>.Destroy();
		gtSingleton<DialogueDataManager>.Destroy();
		base.DestroyComponent();
	}

	protected override void OnAwake()
	{
		base.OnAwake();

		// Both managers must exist before the import, because every parsed quest and dialogue tree
		// is added straight into them.
		gtSingleton<QuestDataManager>.Create();
		gtSingleton<DialogueDataManager>.Create();
		ImportQuestData();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		// The existence check stops updates from touching a quest manager that has already been
		// destroyed, for example after DestroyComponent.
		if (gtSingleton<QuestDataManager>.Exists())
		{
			gtSingleton<QuestDataManager>.Instance.CheckQuestExpiries();
		}
	}

	private void ImportQuestData()
	{
		// An empty folder skips only the JSON files; the static tables are imported either way.
		TextAsset[] jsonAssets = new TextAsset[0];
		if (!string.IsNullOrEmpty(JSONFolder))
			gtFileManager.LoadAllTextFilesFromResource(JSONFolder, out jsonAssets);

		// A null result ends the import at once, so neither the JSON content nor the static quest
		// and dialogue tables are loaded.
		if (jsonAssets == null)
		{
			gtLogger.LogError("game", "QuestImporter failed to load JSON files from the given directory: \"{0}\"", JSONFolder);
			return;
		}
		// Files are handled one at a time, quests before chat. A dialogue option that looks up a
		// quest (see ParseDialogueOption) therefore finds only quests from this file or earlier
		// ones, never the static-table quests that are added afterwards.
		for (int i = 0; i < jsonAssets.Length; i++)
		{
			TextAsset currJsonAsset = jsonAssets[i];

			JSONClass json = SJSON.Parse(currJsonAsset.text).AsObject;

			JSONArray questList = json["quests"].AsArray;
			foreach (JSONNode currQuestNode in questList)
			{
				QuestData questData = ParseQuestData(currQuestNode.AsObject, jsonAssets[i].name);
				gtSingleton<QuestDataManager>.Instance.AddQuestDataToList(questData);
			}

			if (json.ContainsKey("chat"))
			{
				// The asset name becomes the tree name, and ParseDialogueNode stamps it on every
				// node as dialogueTreeName.
				string dialogueTreeName = currJsonAsset.name;
				DialogueTreeData dialogueTreeData = ParseDialogueData(dialogueTreeName, json["chat"].AsObject);
				SetDialogueNodeInfo(dialogueTreeData);
				gtSingleton<DialogueDataManager>.Instance.AddDialogueTreeToList(dialogueTreeData);
			}
		}

		// Parse our sqlite files now
		if (StaticDataManager.Instance.Quests != null)
		{
			foreach (AppProtos.Quest quest in StaticDataManager.Instance.Quests)
			{
				QuestData questData = QuestImporterStaticData.ParseQuestData(quest);
				gtSingleton<QuestDataManager>.Instance.AddQuestDataToList(questData);
			}
		}

		if (StaticDataManager.Instance.Dialogues != null)
		{
			foreach (AppProtos.Dialogue dialog in StaticDataManager.Instance.Dialogues)
			{
				DialogueTreeData dialogueTreeData = QuestImporterStaticData.ParseDialogueData(dialog);
				// Static-table dialogues get the same root propagation and project marking as JSON
				// trees.
				SetDialogueNodeInfo(dialogueTreeData);
				gtSingleton<DialogueDataManager>.Instance.AddDialogueTreeToList(dialogueTreeData);
			}
		}
	}

	/// <summary>
	/// Walks every node reachable from the tree's top-level list, breadth-first. datasToSearch
	/// starts as a copy of the tree's nodes and grows as each option's targetNode is appended, so
	/// nested next_chat nodes are visited too, while the tree's own nodes list is left unchanged.
	/// Every visited node receives the first node's location, entity, anchor, style, call,
	/// auto-open and requirement settings, and gets its givesProject value from NodeRecursive.
	/// </summary>
	private void SetDialogueNodeInfo(DialogueTreeData dialogueData)
	{
		// Clones our dialogue tree since we will be adding to this list
		List<DialogueNodeData> datasToSearch = new List<DialogueNodeData>(dialogueData.nodes);

		if (datasToSearch.Count == 0)
		{
			return; // Nothing to parse
		}

		// We know that the first node is the "root" node, parent all the info down the tree
		DialogueNodeData rootNode = datasToSearch[0];
		// Count is re-read on each pass, which is what lets the target nodes appended inside the
		// loop be visited.
		for (int i = 0; i < datasToSearch.Count; ++i)
		{
			DialogueNodeData currData = datasToSearch[i];
			currData.locationName = rootNode.locationName;
			currData.entityName = rootNode.entityName;
			currData.anchorName = rootNode.anchorName;
			currData.style = rootNode.style;
			currData.isCall = rootNode.isCall;
			currData.autoOpen = rootNode.autoOpen;
			currData.startSoundId = datasToSearch[i].startSoundId;
			currData.requirements = rootNode.requirements;

			// Add our next dialogue tree to the list, if it exists
			foreach (var option in currData.options)
			{
				if (option.targetNode != null)
				{
					datasToSearch.Add(option.targetNode);
				}
				option.targetNodeIndex = datasToSearch.Count - 1;
			}

			// Search our dialogue tree for project options, if none are found, mark as contextual
			currData.givesProject = NodeRecursive(currData);
		}
	}

	/// <summary>
	/// Searches depth-first from a node through its options' target nodes. It returns true as soon
	/// as any option outcome holds a refresh_dialogues, start_project or start_project_aud event,
	/// and false for a null node or a branch with none of these. An option's own events are checked
	/// before its target subtree is searched.
	/// </summary>
	private bool NodeRecursive(DialogueNodeData argNodeData)
	{
		bool foundProjectStart = false;
		if (argNodeData != null)
		{
			for (int i = 0; i < argNodeData.options.Count; ++i)
			{
				List<QuestEventData> questEvents = argNodeData.options[i].onSelectOutcome.outcomeEvents;
				for (int j = 0; j < questEvents.Count; ++j)
				{
					switch (questEvents[j].e_eventType)
					{
						case Event.Type.refresh_dialogues: // Dialogue add can signify a project start
							return true;
						case Event.Type.start_project:
							return true;
						case Event.Type.start_project_aud:
							return true;
						default:
							break;
					}
				}

				foundProjectStart |= NodeRecursive(argNodeData.options[i].targetNode);
			}
		}

		return foundProjectStart;
	}

	/// <summary>
	/// Fills a QuestData from one entry of a file's quests array; filename is used only in the
	/// error log.
	/// </summary>
	private QuestData ParseQuestData(JSONClass data, string filename)
	{
		QuestData newData = new QuestData();

		string nameWithTags = data["name"].Value;
		newData.questName = gtLocalizationManager.RemoveTagFromString(nameWithTags);

		// When loc_name converts to null, the quest is still parsed, its localized name is left
		// null and an error is logged.
		string localizedName = (string)data["loc_name"];
		if (localizedName != null)
		{
			newData.localizedName = Localization.Get(data["loc_name"]);
		}
		else
		{
			newData.localizedName = null;
			gtLogger.LogError("Quest JSON, " + nameWithTags + ",does not contain loc_name info. Error in QuestImporter ParseQuestData(...), filename: " + filename);
		}

		newData.failTime = data["fail_time"].AsInt;
		newData.absoluteTime = data["absolute_time"].AsBool;
		newData.hideTimer = data["hide_timer"].AsBool;

		// Success and fail outcomes both go through ParseOutcome, so they share the rewards,
		// var_changes, events and string_changes layout.
		newData.successOutcome = ParseOutcome(data["success"].AsObject);
		newData.failOutcome = ParseOutcome(data["fail"].AsObject);

		newData.questGoals = new List<QuestGoalData>();
		JSONArray goalList = data["goals"].AsArray;
		foreach (JSONNode currGoalNode in goalList)
		{
			newData.questGoals.Add(ParseQuestGoals(currGoalNode.AsObject));
		}

		return newData;
	}

	private QuestGoalData ParseQuestGoals(JSONClass data)
	{
		QuestGoalData retval = new QuestGoalData();
		string nameWithTags = data["name"].Value;
		retval.goalName = gtLocalizationManager.RemoveTagFromString(nameWithTags);
		retval.localizedName = Localization.Get(data["loc_name"].Value);
		retval.goalTypeName = data["type"].Value;
		retval.goalCompletionRequirement = data["completion_req"].AsInt;
		retval.goalHashValue1 = data["value1"].Value;
		retval.goalHashValue2 = data["value2"].Value;
		retval.goalValueRangeMin = data["value_range_min"].AsInt;
		retval.goalValueRangeMax = data["value_range_max"].AsInt;

		retval.goalCompletionOutcome = ParseOutcome(data["completion"].AsObject);

		return retval;
	}

	/// <summary>
	/// Builds a tree from a file's chat object. Shared settings are read once, and var_reqs becomes
	/// a requirement list with lowercased names. Each chat_tree entry is then parsed as a node and
	/// given those settings. The tree and all its top-level nodes share one requirements list
	/// instance.
	/// </summary>
	private DialogueTreeData ParseDialogueData(string treeName, JSONClass data)
	{
		DialogueTreeData retval = new DialogueTreeData();
		retval.name = treeName;

		string location = data["location"].Value;
		string entityName = data["entity"].Value;
		string anchorName = data["anchor"].Value;
		string style = data["style"].Value;
		bool call = data["call"].AsBool;
		bool feed = data["feed"].AsBool;
		bool autoOpen = data["auto_open"].AsBool;
		string startSound = data["start_sound"].Value;
		string iconName = data["icon_name"].Value;
		int priority = data["priority"].AsInt;

		List<DialogueRequirementItem> requirements = new List<DialogueRequirementItem>();
		foreach (var x in data["var_reqs"].AsObject)
		{
			JSONClass varReqJSON = x.Value.AsObject;
			DialogueRequirementItem tempReqData = new DialogueRequirementItem();
			tempReqData.requirementName = x.Key.ToLower();
			tempReqData.minValue = varReqJSON["min"].AsInt;
			tempReqData.maxValue = varReqJSON["max"].AsInt;
			requirements.Add(tempReqData);
		}

		retval.locationName = location;
		retval.anchorName = anchorName;
		retval.requirements = requirements;
		retval.nodes = new List<DialogueNodeData>();
		foreach (JSONNode nodeJSON in data["chat_tree"].AsArray)
		{
			// Option text is localized only for non-feed trees; in feed trees every option gets a
			// placeholder text instead.
			DialogueNodeData nodeData = ParseDialogueNode(treeName, nodeJSON.AsObject, !feed);

			// Fill in the top level data for the tree root node
			nodeData.locationName = location;
			nodeData.entityName = entityName;
			nodeData.anchorName = anchorName;
			// The style is matched ignoring case; an empty or unknown style makes Enum.Parse
			// throw, and this class does not catch that exception.
			nodeData.style = (Dialogue.StyleEnum)System.Enum.Parse(typeof(Dialogue.StyleEnum), style, true);
			nodeData.isCall = call;
			nodeData.isFeed = feed;
			nodeData.autoOpen = autoOpen;
			nodeData.startSoundId = startSound;
			nodeData.requirements = requirements;
			nodeData.iconName = iconName;
			nodeData.priority = priority;
			retval.nodes.Add(nodeData);
		}

		return retval;
	}

	private bool DialogContainsProject(Dialogue argDialog)
	{
		bool returnVal = false;
		for (int i = 0; i < argDialog.rootDialogueNodes.Count; ++i)
		{
			DialogueNode currNode = argDialog.rootDialogueNodes[i];
			for (int j = 0; j < currNode.responses.Count; ++j)
			{
				Outcome currOutcome = currNode.responses[j].outcome;
				for (int k = 0; k < currOutcome.events.Count; ++k)
				{
					if (currOutcome.events[k].value == "start_project")
					{
						return true;
					}
				}
			}
		}

		return returnVal;
	}

	/// <summary>
	/// Parses one node: each loc_key_pages key becomes one localized page of text, and each options
	/// entry becomes an option that keeps a back reference to this node.
	/// </summary>
	private DialogueNodeData ParseDialogueNode(string treeName, JSONClass data, bool bParseDialogueOptionText)
	{
		DialogueNodeData retval = new DialogueNodeData();

		retval.dialogueTreeName = treeName;
		retval.text = new List<string>();
		retval.options = new List<DialogueOptionData>();
		retval.stringChanges = new List<QuestStringChange>();
		retval.referenceId = data["goto_reference"].AsInt;

		JSONArray textPagesJson = data["loc_key_pages"].AsArray;
		foreach (JSONNode textJson in textPagesJson)
		{
			retval.text.Add(Localization.Get(textJson.Value));
		}

		JSONArray optionsJson = data["options"].AsArray;
		foreach (JSONNode optionJson in optionsJson)
		{
			retval.options.Add(ParseDialogueOption(retval, optionJson.AsObject, bParseDialogueOptionText));
		}
		return retval;
	}

	private DialogueOptionData ParseDialogueOption(DialogueNodeData ownerNode, JSONClass data, bool bParseDialogueOptionText)
	{
		DialogueOptionData retval = new DialogueOptionData();
		retval.text = bParseDialogueOptionText ? Localization.Get(data["loc_text"].Value) : "ERROR: No dialogueOption text";
		retval.onSelectOutcome = ParseOutcome(data);
		retval.costs = new List<DialogueCostItem>();
		retval.ownerNode = ownerNode;
		retval.iconName = data["icon_name"].Value;
		retval.displayQuestDuration = false;

		// The assert only reports more than one cost; the loop below still adds every cost.
		CIEDebug.Assert(data["costs"].AsArray.Count <= 1, "The dialogue node: " + ownerNode.dialogueTreeName + " has too many option costs!");
		JSONArray costsJson = data["costs"].AsArray;
		foreach (JSONNode costJson in costsJson)
		{
			retval.costs.Add(ParseCost(costJson.AsObject));
		}

		for (int i = 0; i < retval.onSelectOutcome.outcomeEvents.Count; ++i)
		{
			if (retval.onSelectOutcome.outcomeEvents[i].e_eventType == Event.Type.TODO)
			{
				// Any exception during the lookup, such as an event with no parameters, is logged
				// and leaves the option without duration data.
				try
				{
					int foundQuestHash = gtHelpers.Hash(retval.onSelectOutcome.outcomeEvents[i].eventParams[0]); // Note: Unity hash not consistent across unity instances. Hence, use gt hash
					QuestData questData = gtSingleton<QuestDataManager>.Instance.GetQuestById(foundQuestHash);

					if (questData != null && questData.failTime != 0)
					{
						retval.displayQuestDuration = true;

						if (retval.iconName == string.Empty)
						{
							retval.iconName = "IconTimer";
						}

						if (!questData.absoluteTime)
						{
							// Examples: 7200 seconds gives "2 HRS"; 172800 seconds is a whole
							// number of days and gives "2 DAYS". Absolute-time quests get the flag
							// and icon but no duration text.
							TimeSpan ts = TimeSpan.FromSeconds(questData.failTime);
							// For example, 90000 seconds is 1 day plus 1 hour, which is not a
							// whole day, so it takes the hours branch and gives "25 HRS"; 5400
							// seconds gives "1.5 HRS".
							if (ts.Days >= 1 && ts.Ticks % TimeSpan.TicksPerDay == 0)
							{
								retval.questDuration = ts.Days.ToString() + " DAYS";
							}
							else
							{
								retval.questDuration = ts.TotalHours.ToString() + " HRS";
							}
						}
					}
				}
				catch
				{
					gtLogger.LogError("Error in Dialogue with text: " + retval.text);
				}
				break;
			}
		}

		if (data.ContainsKey("next_chat"))
		{
			retval.targetNode = ParseDialogueNode(ownerNode.dialogueTreeName, data["next_chat"].AsObject, bParseDialogueOptionText);
		}

		return retval;
	}

	private DialogueCostItem ParseCost(JSONClass data)
	{
		DialogueCostItem retval = new DialogueCostItem();
		retval.costName = data["name"].Value;
		retval.costValue = data["amount"].AsInt;
		return retval;
	}

	/// <summary>
	/// Parses the four outcome lists from the given object, which is a quest's success or fail
	/// object, a goal's completion object, or a dialogue option itself.
	/// </summary>
	private QuestOutcome ParseOutcome(JSONClass data)
	{
		QuestOutcome retval = new QuestOutcome();
		retval.outcomeRewards = new List<QuestRewardData>();
		retval.outcomeVarChanges = new List<QuestVarChangeData>();
		retval.outcomeEvents = new List<QuestEventData>();

		JSONArray rewardsJson = data["rewards"].AsArray;
		foreach (JSONNode rewardJson in rewardsJson)
		{
			retval.outcomeRewards.Add(ParseReward(rewardJson.AsObject));
		}

		JSONArray varChangesJson = data["var_changes"].AsArray;
		foreach (JSONNode varChangeJson in varChangesJson)
		{
			retval.outcomeVarChanges.Add(ParseVarChange(varChangeJson.AsObject));
		}

		JSONArray eventsJson = data["events"].AsArray;
		foreach (JSONNode eventJson in eventsJson)
		{
			retval.outcomeEvents.Add(ParseEvent(eventJson.AsObject));
		}

		JSONArray StringChanges = data["string_changes"].AsArray;
		foreach (JSONNode StringChange in StringChanges)
		{
			retval.outcomeStringChanges.Add(ParseStringChange(StringChange.AsObject));
		}

		return retval;
	}

	/// <summary>
	/// The reward's name field is read as a number and cast to AwardableEnum, not parsed by name.
	/// </summary>
	private QuestRewardData ParseReward(JSONClass data)
	{
		QuestRewardData retval = new QuestRewardData();
		retval.rewardType = (AwardableEnum)data["name"].AsInt;
		retval.rewardAmount = data["amount"].AsInt;
		return retval;
	}

	/// <summary>
	/// When both set and change are present, set wins; when neither is present, changeType and
	/// variableValue keep their defaults.
	/// </summary>
	private QuestVarChangeData ParseVarChange(JSONClass data)
	{
		QuestVarChangeData retval = new QuestVarChangeData();
		retval.variableName = data["name"].Value;
		if (data.ContainsKey("set"))
		{
			retval.changeType = VarChangeType.Set;
			retval.variableValue = data["set"].AsInt;
		}
		else if (data.ContainsKey("change"))
		{
			retval.changeType = VarChangeType.Change;
			retval.variableValue = data["change"].AsInt;
		}
		return retval;
	}

	/// <summary>
	/// Event names are matched to Event.Type case-sensitively. An unknown name fails the assert and
	/// leaves e_eventType at its default, and the parameters are still read as raw strings.
	/// </summary>
	private QuestEventData ParseEvent(JSONClass data)
	{
		QuestEventData retval = new QuestEventData();
		try
		{
			retval.e_eventType = (Event.Type)Enum.Parse(typeof(Event.Type), data["name"].Value);
		}
		catch (ArgumentException e)
		{
			CIEDebug.Assert(false, e.Message);
		}
		retval.eventParams = new List<string>();
		JSONArray paramsJson = data["params"].AsArray;
		foreach (JSONNode paramJson in paramsJson)
		{
			retval.eventParams.Add(paramJson.Value);
		}
		return retval;
	}

	private global::QuestStringChange ParseStringChange(JSONClass data)
	{
		QuestStringChange retval = new global::QuestStringChange();
		retval.name = data["name"].Value;
		retval.value = data["value"].Value;
		return retval;
	}
}
