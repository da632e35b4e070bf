/*
 * Plain data holders for dialogue trees, their nodes, the options under each node with costs and
 * requirements, and a record of an active tree; none of them has behavior.
 */
using UnityEngine;
using System.Collections.Generic;

using pellaNo.Serialization;


using AppProtos;

namespace pellaNo.Manager
{
	public class DialogueCostItem
	{
		public int costValue;
		public string costName = string.Empty;
	}

	/// <summary>
	/// A named requirement with its lower and upper bound.
	/// </summary>
	public class DialogueRequirementItem
	{
		public int minValue;
		public int maxValue;
		public string requirementName = string.Empty;
	}

	/// <summary>
	/// Points to its target node both by index and by reference and back to its owner node, so
	/// nodes and options form a graph that can contain cycles; costs is null until assigned.
	/// </summary>
	public class DialogueOptionData
	{
		public string text = string.Empty;
		public List<DialogueCostItem> costs;
		public int targetNodeIndex;
		public DialogueNodeData targetNode;
		public DialogueNodeData ownerNode;
		public QuestOutcome onSelectOutcome = new QuestOutcome();
		public string iconName = string.Empty;
		public bool displayQuestDuration;
		public AppProtos.Npc sourceDialogueNPC;
		public string questDuration = string.Empty;
		public AppProtos.DialogueNodeUserResponse.QualityEnum quality = AppProtos.DialogueNodeUserResponse.QualityEnum.neutral;
		public int order;
	}

	public class DialogueNodeData
	{
		public string dialogueTreeName = string.Empty;
		public List<string> text;
		public List<DialogueOptionData> options;
		public string anchorName = string.Empty;
		public string locationName = string.Empty;
		public string entityName = string.Empty;
		public List<DialogueRequirementItem> requirements;
		public List<QuestStringChange> stringChanges;
		public string iconName = string.Empty;
		public int referenceId;
		/// <summary>
		/// -1 when the node has no NPC.
		/// </summary>
		public int npcId = -1;
		public bool isCall;
		public bool isFeed;
		public bool autoOpen;
		public int priority;
		public int type;
		public Dialogue.StyleEnum style;
		public string startSoundId;
		public bool givesProject;
		public uint id;
		public bool randomNpc;
	}

	public class DialogueTreeData
	{
		public string name = string.Empty;
		public string locationName = string.Empty;
		public string anchorName = string.Empty;
		public List<DialogueNodeData> nodes;
		public List<DialogueRequirementItem> requirements;
		public int id;
	}

	/// <summary>
	/// Its name fields are stored as integers rather than strings; both node indexes start at 0.
	/// </summary>
	public class ActiveDialogueTree
	{
		public DialogueNodeData baseDialogueNode;
		public int dialogueTreeName; // string crc;
		public int firstNodeIndex = 0;
		public int uniqueId;
		public int anchorName; // string crc;
		public int locationName; // string crc;
		public int entityName;
		public int lastIndex = 0;
	}
}
