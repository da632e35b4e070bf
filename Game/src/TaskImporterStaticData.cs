using System.Collections.Generic;

using AppProtos;
using Cost = AppProtos.Cost;

using pellaNo;
using pellaNo.GameSystems;

/// <summary>
/// Imports tasks from static data.
/// </summary>
public static class TaskImporterStaticData
{
	/// <summary>
	/// Parse Task data out of a Task protocol buffer
	/// </summary>
	/// <param name='apTask'>
	///	Task protocol buffer
	/// </param>
	/// <returns>
	///	Task containing the data read from PB
	/// </returns>
	public static pellaNo.GameSystems.TaskDefinition ParseTaskData (
		AppProtos.Task apTask )
	{
		pellaNo.GameSystems.TaskDefinition task = new TaskDefinition();
		task.Id = (int)apTask.id;
		task.SceneName = apTask.sceneName;
		task.TaskId = apTask.uniqueId;
		task.PrevTaskId = apTask.previousTaskId;
		task.AddType = apTask.addType;
		task.AddParam = apTask.addParam;
		task.AddParam2 = apTask.addParam2;
		task.Cooldown = (int)apTask.cooldown;

		// Tasks that carry an addType get empty text and skip the localization lookup and its
		// warning.
		if( string.IsNullOrEmpty( apTask.addType ) )
		{
			task.Text = Localization.Get( apTask.text ) ;
			// Localization.Get hands back the key itself when no entry exists, so text equal to
			// the key counts as a missing translation; an empty key is also reported.
			if( string.IsNullOrEmpty( apTask.text ) || task.Text == apTask.text )
			{
				gtLogger.LogWarning( string.Format(
					"Task id '{0}.{1}' :: Text '{2}' :: localization key not found",
					apTask.id, apTask.uniqueId, apTask.text ) );
			}
		}
		else
		{
			task.Text = string.Empty;
		}
		task.SkillId = apTask.skillId;

		// Every list on the task is filled even when the buffer field is null, so callers can
		// iterate without null checks.
		if( apTask.varReqs != null )
		{
			task.VarReqs = ParseVarReqs( apTask.varReqs );
		}
		else
		{
			task.VarReqs = new List<TaskVarReq>();
		}
		if( apTask.firstTimeCosts != null )
		{
			task.FirstTimeCosts = ParseCosts( apTask.firstTimeCosts );
		}
		else
		{
			task.FirstTimeCosts = new List<TaskCurrency>();
		}
		if( apTask.outcome != null && apTask.outcome.rewards != null )
		{
			task.Rewards = ParseRewards( apTask.outcome.rewards );
		}
		else
		{
			task.Rewards = new List<Reward>();
		}
		if( apTask.outcome != null && apTask.outcome.varChanges != null )
		{
			task.VarChanges = ParseVarChanges( apTask.outcome.varChanges );
		}
		else
		{
			task.VarChanges = new List<TaskVarChange>();
		}
		// An unparseable events list is only asserted, so Events stays unset for that task instead
		// of defaulting to an empty list.
		if( apTask.outcome != null && apTask.outcome.events != null )
		{
			try
			{
				task.Events = ParseEvents( apTask.outcome.events );
			}
			catch( System.ArgumentException e )
			{
				CIEDebug.Assert( false, string.Format( "Error parsing task '{0}': events: {1}", task.TaskId, e.Message ) );
			}
		}
		else
		{
			task.Events = new List<TaskEvent>();
		}
		// Click count is read only when per-click costs exist; without them a task takes one click
		// and costs nothing per click.
		if( apTask.perClickCosts != null )
		{
			task.TotalClicks = (int)apTask.clicks;
			task.PerClickCosts = ParseCosts( apTask.perClickCosts );
		}
		else
		{
			task.TotalClicks = 1;
			task.PerClickCosts = new List<TaskCurrency>();
		}

		return task;
	}

	/// <summary>
	/// Parse the TaskVarReq out of the Task protocol buffer
	/// </summary>
	/// <param name="apVarReqs">PB TaskVarReqs</param>
	/// <returns>task var requirements</returns>
	private static List<TaskVarReq> ParseVarReqs( List<VarRequirements> apVarReqs )
	{
		List<TaskVarReq> varReqs = new List<TaskVarReq>();

		for( int varReqId = 0; varReqId < apVarReqs.Count; ++varReqId )
		{
			TaskVarReq varReq = new TaskVarReq();
			varReq.Name = apVarReqs[varReqId].name;
			varReq.Min = apVarReqs[varReqId].valueMin;
			varReq.Max = apVarReqs[varReqId].valueMax;
			varReqs.Add( varReq );
		}

		return varReqs;
	}

	/// <summary>
	/// Parse the TaskCost out of the Task protocol buffer
	/// </summary>
	/// <param name="apCosts">PB TaskCost</param>
	/// <returns>task cost</returns>
	private static List<TaskCurrency> ParseCosts( List<Cost> apCosts )
	{
		List<TaskCurrency> costs = new List<TaskCurrency>();

		for( int costId = 0; costId < apCosts.Count; ++costId )
		{
			TaskCurrency cost = new TaskCurrency();
			cost.Name = apCosts[costId].type;
			cost.Amount = apCosts[costId].quantity;
			costs.Add( cost );
		}

		return costs;
	}

	/// <summary>
	/// Parse the TaskRewards out of the Task protocol buffer
	/// </summary>
	/// <param name="apRewards">PB TaskRewards</param>
	/// <returns>task Rewards</returns>
	private static List<Reward> ParseRewards( List<Reward> apRewards )
	{
		List<Reward> rewards = new List<Reward>();

		for( int rewardId = 0; rewardId < apRewards.Count; ++rewardId )
		{
			Reward reward = new Reward();
			reward.type = apRewards[rewardId].type;
			reward.quantity = apRewards[rewardId].quantity;
			rewards.Add( reward );
		}

		return rewards;
	}

	/// <summary>
	/// Parse the TaskVarChange out of the Task protocol buffer
	/// </summary>
	/// <param name="apVarChanges">PB TaskVarChange</param>
	/// <returns>
	/// task variable changes
	/// </returns>
	private static List<TaskVarChange> ParseVarChanges( List<VarChange> apVarChanges )
	{
		List<TaskVarChange> varChanges = new List<TaskVarChange>();

		for( int varChangeId = 0; varChangeId < apVarChanges.Count; ++varChangeId )
		{
			TaskVarChange varChange = new TaskVarChange();
			varChange.Name = apVarChanges[varChangeId].name;
			switch( apVarChanges[varChangeId].operation )
			{
			case VarChange.Operation.Set:
				varChange.Type = "set";
				break;
			case VarChange.Operation.Increment:
				varChange.Type = "change";
				break;
			// Operations other than SET and CHANGE are dropped without logging, so the result can
			// hold fewer entries than the input.
			default:
				continue;
			}
			varChange.Amount = apVarChanges[varChangeId].value;
			varChanges.Add( varChange );
		}

		return varChanges;
	}

	/// <summary>
	/// Parse the TaskEvent out of the Task protocol buffer
	/// </summary>
	/// <param name="apEvents">PB TaskEvent</param>
	/// <returns>events</returns>
	private static List<TaskEvent> ParseEvents( List<Event> apEvents )
	{
		List<TaskEvent> taskEvents = new List<TaskEvent>();
		for( int eventIndex = 0; eventIndex < apEvents.Count; ++eventIndex )
		{
			Event pbEvent = apEvents[eventIndex];
			TaskEvent taskEvent = new TaskEvent();
			try
			{
				// The enum value goes through its name and back, case-insensitively; a failed
				// parse is asserted and leaves e_eventType at its default while the event is still
				// added.
				taskEvent.e_eventType = (AppProtos.Event.Type)System.Enum.Parse( typeof( Event.Type ), pbEvent.type.ToString(), true );
			}
			catch
			{
				CIEDebug.Assert( false, "Unknown Task Event Type " + pbEvent.type );
			}
			taskEvent.EventParams = new List<object>();
			// Each event carries exactly one parameter, the buffer's value.
			taskEvent.EventParams.Add( pbEvent.value );
			taskEvents.Add( taskEvent );
		}

		return taskEvents;
	}

	/// <summary>
	/// Convert cost type to string
	/// </summary>
	/// <param name="costType"></param>
	/// <returns></returns>
	public static string GetCostName( Cost.Type costType )
	{
		switch( costType )
		{
		case Cost.Type.Energy:
			return "energy";
		case Cost.Type.SoftCurrency:
			return "soft_currency";
		case Cost.Type.HardCurrency:
			return "hard_currency";
		// Unknown cost types are logged and fall back to "energy" so callers always receive a
		// name.
		default:
			gtLogger.LogError( "Unknown cost type " + costType );
			return "energy";
		}
	}
}
