using AppProtos;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// A class that does all listening and handling of "events" that occur during tasks.
/// E.g. setting a variable or starting a project.
/// </summary>
public class WELBEREXTaskEventHandler {
	
	public static void VariableChange(TaskVarChange varChanged) {
        
		
		int amount = varChanged.Amount;
        
        // Only "set" and "change" alter the variable; any other type still sends a quest update
        // with the raw amount.
        switch (varChanged.Type) {
			
            case "set":                
                gtVariableTable.SetValue(varChanged.NameHash, amount);
                break;
			
			case "change":
				// For "change", Amount is a delta; e.g. stored 3 plus Amount 2 stores 5, and 5 is
				// what the quest check receives.
				amount += gtVariableTable.GetValue(varChanged.NameHash);
				gtVariableTable.SetValue(varChanged.NameHash, amount);
				break;
        }

		// send a quest update
		gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("variable"), varChanged.NameHash, 0, amount);
		
		WELBEREXTutorialManager.Instance.OnVariableChange();
    }

    public static void QuestEvent(TaskEvent eventData) {
        
        switch ( eventData.e_eventType ) {
            
            // We no longer allow starting projects via tasks. Tasks can start projects via dialog options.
        	case Event.Type.start_project:
        	case Event.Type.start_project_aud:
        		gtLogger.LogError("Tasks are no longer allowed to start projects! Projects can only be started via dialogue option events.");
        		break;
        		
        	case Event.Type.continue_project:

				// Finishes the current stage of whatever project is active; with none active the
				// event does nothing.
				ProjectInstance projectInstance = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject;
				if(projectInstance != null){
					gtStaticComponent<ProjectManager>.Instance.SucceedProjectStage( projectInstance );
					gtStaticComponent<ProjectManager>.Instance.LoadProjectLocation(projectInstance);
				}
				
        		break;

            default:
                gtLogger.LogWarning("GameManager", "Unhandled event: {0}", eventData.e_eventType.ToString());
                break;
		}
    }
}
