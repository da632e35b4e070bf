/*
 * Converts static-data quest and dialogue records into game-side QuestData and DialogueTreeData.
 * ParseQuestData copies the quest fields and localizes the name. It then builds the success and
 * fail outcomes and each goal through ParseOutcome, which maps rewards, variable changes, events
 * and string changes with the small Parse helpers. ParseDialogueData builds the requirement list
 * and one node per root dialogue node. ParseDialogueNode and ParseDialogueOption then recurse
 * through responses, so each option can own a nested target node. SetDialogueNodeInfo walks such a
 * tree breadth-first and copies the first root node's settings onto every node it reaches.
 */
#define TRACE
using System;
using System.Collections.Generic;
using AppProtos;
using pellaNo.Manager;

public static class QuestImporterStaticData
{
	//======================================================================
	//  Dialogue
	//======================================================================
	private static void SetDialogueNodeInfo(DialogueTreeData dialogueData)
	{
		// A copy is used so that queued target nodes are not added to dialogueData.nodes itself;
		// the node objects are shared, so the field changes still apply to the tree.
		List<DialogueNodeData> q = new List<DialogueNodeData>(dialogueData.nodes);
		if ( q.Count == 0 )
			return;
		
		DialogueNodeData rootNode = q[0];
		
		for (int nodeIndex = 0; nodeIndex < q.Count; ++nodeIndex)
		{
			DialogueNodeData node = q[nodeIndex];
			
			node.locationName = rootNode.locationName;
			node.entityName = rootNode.entityName;
			node.anchorName = rootNode.anchorName;
			node.style = rootNode.style;
			node.isCall = rootNode.isCall;
			node.autoOpen = rootNode.autoOpen;
			node.startSoundId = rootNode.startSoundId;
			node.requirements = rootNode.requirements;
			node.npcId = rootNode.npcId;
			
			foreach ( DialogueOptionData option in node.options ) 
			{
				// targetNodeIndex receives the queue index of the node that owns the option, not
				// the index of its target; options of A at index 0 get 0, and options of B at
				// index 1 get 1.
				option.targetNodeIndex = nodeIndex;
				
				if ( option.targetNode != null ) 
				{
					q.Add(option.targetNode);
				}
			}
		}
	}
	
	public static QuestData ParseQuestData(Quest data)
	{
		// A null quest yields a default QuestData instead of throwing.
		if (data == null)
			return new QuestData();

		QuestData questData = new QuestData();
		questData.questId = (int)data.id;
		questData.filename = data.filename;
		questData.questName = data.name;
		questData.localizedName = data.locName;
		questData.ignoreForRandom = data.ignoreForRandomQuest;
		
		// localizedName first holds the raw locName and is replaced by its localized text here; a
		// null locName clears it and logs an error.
		if (data.locName != null) 
		{
			questData.localizedName = Localization.Get(data.locName);
		}
		else
		{
			questData.localizedName = null;
			gtLogger.LogError("Quest JSON, " + questData.questName + ",does not contain loc_name info. Error in QuestImporterStaticData ParseQuestData(...), filename: " + data.filename);
		}
		
		questData.failTime = (int)data.failTime;
		questData.absoluteTime = System.Convert.ToBoolean(data.absoluteTime);
		questData.hideTimer = System.Convert.ToBoolean(data.hideTimer);
		// ParseOutcome turns a null success or fail record into an empty QuestOutcome.
		questData.successOutcome = ParseOutcome(data.success);
		questData.failOutcome = ParseOutcome(data.fail);

		// The checked conversion throws OverflowException if the id does not fit in int.
		questData.id = checked((int)data.id);

		questData.questGoals = new List<QuestGoalData>();
		
		foreach (Goal goalOutcome in data.goals)
		{
			// The parent quest is passed along only so a goal's missing-localization warning can
			// name the quest and the goal's position.
			questData.questGoals.Add(ParseQuestGoals(goalOutcome, data));
		}
		
		return questData;
	}
	
	/// <summary>
	/// Maps each source list element by element, keeping its order, into lists created here. A null
	/// outcome gives a QuestOutcome with default fields.
	/// </summary>
	private static QuestOutcome ParseOutcome(Outcome data)
	{
		if (data == null)
			return new QuestOutcome();

		QuestOutcome questOutcome = new QuestOutcome();
		questOutcome.outcomeRewards = new List<QuestRewardData>();
		questOutcome.outcomeVarChanges = new List<QuestVarChangeData>();
		questOutcome.outcomeEvents = new List<QuestEventData>();
		
		foreach (Reward rewardOutcome in data.rewards)
		{
			questOutcome.outcomeRewards.Add(ParseReward(rewardOutcome));
		}
		
		foreach (VarChange varChangeOutcome in data.varChanges)
		{
			questOutcome.outcomeVarChanges.Add(ParseVarChange(varChangeOutcome));
		}
		
		foreach (Event eventOutcome in data.events)
		{
			questOutcome.outcomeEvents.Add(ParseEvent(eventOutcome));
		}

		foreach(StringChange stringOutcome in data.stringChanges)
		{
			questOutcome.outcomeStringChanges.Add(ParseStringChange(stringOutcome));
		}

		return questOutcome;
	}

	private static QuestRewardData ParseReward(Reward data)
	{
		// A null reward still yields an entry, so the reward list keeps one item per source
		// element.
		if ( data == null )
		{
			return new QuestRewardData();
		}
		
		return new QuestRewardData()
		{
			rewardType		= data.type,
			rewardAmount	= data.quantity,
			refId			= data.refId
		};
	}
	
	private static QuestVarChangeData ParseVarChange(VarChange data)
	{
		if (data == null)
			return new QuestVarChangeData ();

		QuestVarChangeData questVarChangeData = new QuestVarChangeData();
		questVarChangeData.variableName = data.name;
		
		// Only Set maps to VarChangeType.Set; every other operation is treated as a relative
		// Change, and the value is copied unchanged in both cases.
		if (data.operation == VarChange.Operation.Set)
		{
			questVarChangeData.changeType = VarChangeType.Set;
			questVarChangeData.variableValue = data.value;
		}
		else
		{
			questVarChangeData.changeType = VarChangeType.Change;
			questVarChangeData.variableValue = data.value;
		}

		return questVarChangeData;
	}

	private static QuestStringChange ParseStringChange(StringChange data)
	{
		QuestStringChange questStringChangeData = new QuestStringChange();
		
		// A null string change yields an empty QuestStringChange, so the output list keeps one
		// entry per source element.
		if( data == null )
			return questStringChangeData;
			
		questStringChangeData.id			= data.id;
		questStringChangeData.name			= data.name;
		questStringChangeData.value			= data.value;
		
		return questStringChangeData;
	}
	
	private static QuestEventData ParseEvent(Event data)
	{
		if (data == null)
			return new QuestEventData ();

		QuestEventData questEventData = new QuestEventData();
		
		try {
			// The type is converted by name through Enum.Parse. If that throws ArgumentException,
			// the assert reports the missing name, and if execution continues e_eventType keeps
			// its default.
			questEventData.e_eventType = (Event.Type)Enum.Parse(typeof(Event.Type), data.type.ToString());
		} catch ( ArgumentException ) {
			CIEDebug.Assert(false, System.Enum.GetName(typeof(Event.Type), data.type)+" needs to be added to Event.Type!");
		}

		// Each event carries exactly one parameter, the raw value string from the source event.
		questEventData.eventParams = new List<string>();
		questEventData.eventParams.Add(data.value);

		return questEventData;
	}

	private static QuestGoalData ParseQuestGoals(Goal data, Quest parentQuestData)
	{
		if (data == null)
			return new QuestGoalData ();

		QuestGoalData questGoalData = new QuestGoalData();
		questGoalData.goalId = (int)data.goalId;
		questGoalData.goalName = data.name;
		
		questGoalData.localizedName = Localization.Get(data.name);
		
		// An unchanged name means no localization entry was found. The goal's index is then found
		// by reference in the parent's goal list, giving -1 if absent, and used only in the
		// warning.
		if (questGoalData.localizedName.Equals(data.name))
		{
			int badGoalIndex = -1;

			for (int goalIndex = 0; goalIndex < parentQuestData.goals.Count; ++goalIndex)
			{
				if (parentQuestData.goals[goalIndex] == data)
				{
					badGoalIndex = goalIndex;
					break;
				}
			}

			gtLogger.LogWarning(string.Format("Quest '{0}. {1}' :: Goal '{2} - {3}' :: localization key not found",
				parentQuestData.id, parentQuestData.name, badGoalIndex, data.name));
		}

		// The goal type is kept as its enum name string rather than the enum value.
		questGoalData.goalTypeName = data.type.ToString();
		questGoalData.goalCompletionRequirement = (int)data.completionReq;
		questGoalData.goalHashValue1 = data.value1;
		questGoalData.goalHashValue2 = data.value2;
		questGoalData.goalValueRangeMin = data.valueRangeMin;
		questGoalData.goalValueRangeMax = data.valueRangeMax;
		questGoalData.goalCompletionOutcome = ParseOutcome(data.outcome);
		questGoalData.locationId = data.locationId;
		
		return questGoalData;
	}

	public static DialogueTreeData ParseDialogueData(Dialogue data)
	{
		DialogueTreeData dialogueData = new DialogueTreeData();
		dialogueData.name = data.filename;
		List<DialogueRequirementItem> requirementList = new List<DialogueRequirementItem>();
		
		foreach ( VarRequirements requirement in data.varReqs ) 
		{
			DialogueRequirementItem drData = new DialogueRequirementItem();
			// Requirement names are stored lower-cased, while the min and max values are copied
			// as-is.
			drData.requirementName = requirement.name.ToLower();
			drData.minValue = requirement.valueMin;
			drData.maxValue = requirement.valueMax;
			
			requirementList.Add(drData);
		}

		dialogueData.locationName = data.location;
		dialogueData.anchorName = data.anchor;
		dialogueData.requirements = requirementList;

		dialogueData.id = checked((int)data.id);
		
		dialogueData.nodes = new List<DialogueNodeData>();
		
		foreach ( DialogueNode nodeRoot in data.rootDialogueNodes ) 
		{
			// Option text is localized only for non-feed dialogues; options in feed trees get a
			// fixed placeholder string instead.
			DialogueNodeData rootNode = ParseDialogueNode(data.filename, nodeRoot, !data.feed);
			
			rootNode.locationName = data.location;
			rootNode.entityName = data.entity;
			rootNode.anchorName = data.anchor;
			rootNode.style = data.style;
			rootNode.isCall = data.call;
			rootNode.isFeed = data.feed;
			rootNode.autoOpen = data.autoOpen;
			// The same requirementList instance is shared by the tree and every root node, so
			// changing one changes all.
			rootNode.requirements = requirementList;
			rootNode.priority = data.priority;
			rootNode.npcId = (int)data.npcId;
			
			dialogueData.nodes.Add(rootNode);
		}
		
		return dialogueData;
	}
	
	/// <summary>
	/// Recurses through ParseDialogueOption for each response's nextNode, so a chain of N nested
	/// responses recurses N levels deep. Each page's text is passed through Localization.Get.
	/// </summary>
	private static DialogueNodeData ParseDialogueNode(
		string treeName, DialogueNode dialogueTree, bool bParseDialogueOptionText)
	{
		DialogueNodeData nodeData = new DialogueNodeData();
		nodeData.dialogueTreeName = treeName;
		nodeData.text = new List<string>();
		nodeData.options = new List<DialogueOptionData>();
		nodeData.stringChanges = new List<QuestStringChange>();
		nodeData.referenceId = (int)dialogueTree.gotoReference;
		nodeData.startSoundId = dialogueTree.startSound;
		nodeData.id = dialogueTree.id;
		
		
		foreach (DialogueNodeTextPage nodePage in dialogueTree.pages)
		{
			nodeData.text.Add(Localization.Get(nodePage.text));
		}
		
		foreach (DialogueNodeUserResponse dNode in dialogueTree.responses)
		{
			nodeData.options.Add(	ParseDialogueOption(nodeData, dNode, bParseDialogueOptionText));
		}
		
		return nodeData;
	}

	private static DialogueOptionData ParseDialogueOption(DialogueNodeData ownerNode, DialogueNodeUserResponse data, bool bParseDialogueOptionText)
	{
		DialogueOptionData optionData = new DialogueOptionData();
		// The flag is passed down unchanged through nested nodes, so a feed tree's options use the
		// placeholder at every depth.
		optionData.text					= bParseDialogueOptionText == true ? Localization.Get(data.text) : "ERROR: No dialogueOption text";
		optionData.costs 				= new List<DialogueCostItem>();
		optionData.ownerNode			= ownerNode;
		optionData.order				= (int)data.order;
		optionData.displayQuestDuration = false;
		optionData.quality				= data.quality;
		
		foreach (Cost cost in data.costs) 
		{
			optionData.costs.Add(ParseCost(cost));
		}
		
		// These three lists are created fresh for each option before the outcome, if any, is
		// parsed into them.
		optionData.onSelectOutcome.outcomeRewards		 = new List<QuestRewardData>();
		optionData.onSelectOutcome.outcomeVarChanges	 = new List<QuestVarChangeData>();
		optionData.onSelectOutcome.outcomeEvents		 = new List<QuestEventData>();
		
		Outcome outcome = data.outcome;
		
		if ( outcome != null ) 
		{
			foreach ( Reward rewardOutcome in outcome.rewards ) 
			{
				optionData.onSelectOutcome.outcomeRewards.Add(ParseReward(rewardOutcome));
			}
			
			foreach ( VarChange varChangeOutcome in outcome.varChanges ) 
			{
				optionData.onSelectOutcome.outcomeVarChanges.Add(ParseVarChange(varChangeOutcome));
			}
			
			foreach ( Event eventOutcome in outcome.events ) 
			{
				optionData.onSelectOutcome.outcomeEvents.Add(ParseEvent(eventOutcome));
			}
			
			foreach ( StringChange stringChangeOutcome in outcome.stringChanges ) 
			{
				optionData.onSelectOutcome.outcomeStringChanges.Add(ParseStringChange(stringChangeOutcome));
			}
		}
		
		if ( data.nextNode != null ) 
		{
			// The nested node inherits the owner's tree name and the same option-text flag.
			optionData.targetNode = ParseDialogueNode(ownerNode.dialogueTreeName, data.nextNode, bParseDialogueOptionText);
		}
		
		// The icon comes from the first cost only. It is cleared to an empty string when no sprite
		// matches, and options without costs leave iconName untouched.
		if (optionData.costs.Count > 0)
		{
			bool bIsCostSprite = WELBEREXUtilities.GetCostSpriteFromString(optionData.costs[0].costName, out optionData.iconName);
			if (!bIsCostSprite)
			{
				optionData.iconName = string.Empty;
			}
		}
		
		return optionData;
	}
	
	/// <summary>
	/// Stores the cost type as its enum name string together with its quantity.
	/// </summary>
	private static DialogueCostItem ParseCost(Cost data)
	{
		return new DialogueCostItem()
		{
			costName  = data.type.ToString(),
			costValue = data.quantity
		};
	}
}
