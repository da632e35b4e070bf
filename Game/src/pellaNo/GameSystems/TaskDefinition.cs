/*
 * Plain data holders for tasks. TaskDefinition groups a task's identifiers, text, add parameters,
 * timing, costs, variable requirements and changes, rewards and events. TaskSaveData is the
 * serializable per-task state: click count, remaining cooldown, and active and disabled flags.
 * Variable names in TaskVarChange and TaskVarReq are lowercased and hashed when set, whereas
 * TaskDefinition recomputes its hash properties from the stored strings on every read.
 */
using System;
using System.Collections.Generic;
using AppProtos;

namespace pellaNo.GameSystems
{
	/// <summary>
	/// One currency cost: a Cost.Type paired with an integer amount.
	/// </summary>
	public class TaskCurrency
	{
		private AppProtos.Cost.Type name;
		private int amount;

		public AppProtos.Cost.Type Name
		{
			get { return name; }
			set { name = value; }
		}

		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}
	}

	public class TaskEvent
	{
		/// <summary>
		/// Parameters are held as untyped objects, unlike the string lists that QuestEventData
		/// uses.
		/// </summary>
		private List<object> eventParams;

		public Event.Type e_eventType;

		public List<object> EventParams
		{
			get { return eventParams; }
			set { eventParams = value; }
		}
	}

	public class TaskVarChange
	{
		private string name;
		private int nameHash;
		private string type;
		private int amount;

		public string Name
		{
			get { return name; }
			// Lowercases before hashing, so NameHash always matches the stored name; for example,
			// setting "Fame" stores "fame" and that string's hash. A null value throws here,
			// because ToLower is called on it.
			set
			{ name = value.ToLower(); nameHash = gtHelpers.Hash(name); }
		}

		/// <summary>
		/// Read-only; it changes only through the Name setter.
		/// </summary>
		public int NameHash
		{
			get { return nameHash; }
		}

		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}
	}

	public class TaskVarReq
	{
		private string name;
		private int nameHash;
		private int min;
		private int max;

		public string Name
		{
			get { return name; }
			// Same rule as TaskVarChange.Name: the name is stored lowercased and its hash is
			// cached at assignment.
			set
			{ name = value.ToLower(); nameHash = gtHelpers.Hash(name); }
		}

		public int NameHash
		{
			get { return nameHash; }
		}

		public int Min
		{
			get { return min; }
			set { min = value; }
		}

		public int Max
		{
			get { return max; }
			set { max = value; }
		}
	}

	public class TaskDefinition
	{
		private int id;
		private string sceneName;
		private string taskId;
		private string categoryId;
		private string prevTaskId;
		private string text;
		private string addType;
		private string addParam;
		private string addParam2;
		private int cooldown;
		private int totalClicks;
		private List<TaskCurrency> perClickCosts;
		private List<TaskCurrency> firstTimeCosts;
		private List<TaskVarReq> varReqs;
		private List<TaskVarChange> varChanges;
		private List<Reward> rewards;
		private List<TaskEvent> events;

		public int Id
		{
			get { return id; }
			set { id = value; }
		}

		public int SkillId
		{
			get; set;
		}

		public string SceneName
		{
			get { return sceneName; }
			set { sceneName = value; }
		}

		public string TaskId
		{
			get { return taskId; }
			set { taskId = value; }
		}

		/// <summary>
		/// Gets the hash ID.
		/// </summary>
		public int TaskIdHash
		{
			// Hashes TaskId as stored on every read, with no lowercasing, unlike the variable-name
			// classes.
			get { return gtHelpers.Hash(TaskId); }
		}

		/// <summary>
		/// Gets the full unique ID
		/// for event triggering purposes.
		/// </summary>
		public string UniqueId
		{
			// Joins the scene and task ids with an underscore; for example, scene "hub" and task
			// "t1" give "hub_t1". A null part becomes empty in the concatenation, giving "_t1".
			get { return sceneName + "_" + taskId; }
		}

		/// <summary>
		/// Gets the unique hash ID
		/// for event triggering purposes.
		/// </summary>
		public int UniqueIdHash
		{
			get { return gtHelpers.Hash(UniqueId); }
		}

		public string CategoryId
		{
			get { return categoryId; }
			set { categoryId = value; }
		}

		public int CategoryIdHash
		{
			get { return gtHelpers.Hash(CategoryId); }
		}

		public string PrevTaskId
		{
			get { return prevTaskId; }
			set { prevTaskId = value; }
		}

		public int PrevTaskIdHash
		{
			get { return gtHelpers.Hash(PrevTaskId); }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string AddType
		{
			get { return addType; }
			set { addType = value; }
		}

		public string AddParam
		{
			get { return addParam; }
			set { addParam = value; }
		}

		public int AddParamHash
		{
			// Reads the field directly and, like the other hash properties here, recomputes the
			// hash on every access.
			get { return gtHelpers.Hash(addParam); }
		}

		public string AddParam2
		{
			get { return addParam2; }
			set { addParam2 = value; }
		}

		public int AddParam2Hash
		{
			get { return gtHelpers.Hash(addParam2); }
		}

		public int Cooldown
		{
			get { return cooldown; }
			set { cooldown = value; }
		}

		public int TotalClicks
		{
			get { return totalClicks; }
			set { totalClicks = value; }
		}

		public List<TaskCurrency> PerClickCosts
		{
			get { return perClickCosts; }
			set { perClickCosts = value; }
		}

		public List<TaskCurrency> FirstTimeCosts
		{
			get { return firstTimeCosts; }
			set { firstTimeCosts = value; }
		}

		public List<TaskVarReq> VarReqs
		{
			get { return varReqs; }
			set { varReqs = value; }
		}

		public List<TaskVarChange> VarChanges
		{
			get { return varChanges; }
			set { varChanges = value; }
		}

		public List<Reward> Rewards
		{
			get { return rewards; }
			set { rewards = value; }
		}

		public List<TaskEvent> Events
		{
			get { return events; }
			set { events = value; }
		}
	}

	[System.Serializable]
	public class TaskSaveData
	{
		public TaskSaveData()
		{
		}

		public int totalClicks;
		/// <summary>
		/// Unsigned, so a remaining cooldown can never be stored as negative.
		/// </summary>
		public uint cooldownLeft;
		public bool isActive;
		public bool isDisabled;
	}
}
