/*
 * Lazily created singleton that checks gameplay events against the static analytics rows and logs
 * each matching tutorial step. The table of rows is built in init, so until then RecordAnalytics
 * does nothing. Each public event method passes its event type and up to two strings and two
 * integers to RecordAnalytics. RecordAnalytics treats an empty string or a zero integer on a row
 * as "any value", and for each matching row it logs the step and records a PlayerPrefs key.
 * Through that key a non-repeatable step is logged only once per device.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using UnityEngine;
using pellaNo;

public class WELBEREXAnalyticsManager {
	/// <summary>
	/// Created on first access to Instance; creating it does not build the table, so init must
	/// still be called before any event is recorded.
	/// </summary>
	static WELBEREXAnalyticsManager _instance = null;
	
	public static WELBEREXAnalyticsManager Instance {
		get {
			if(_instance != null)
				return _instance;
			else {
				_instance = new WELBEREXAnalyticsManager();
				return _instance;
			}
		}
	}

	/// <summary>
	/// Maps each event type to its static rows in load order; stays null until init runs.
	/// </summary>
	Dictionary<Analytics.Type, List<Analytics>> _analyticsByType = null;
	
	/// <summary>
	/// Groups the static analytics rows by event type so RecordAnalytics scans only the rows for
	/// one type. Each load of the static data (again on a restart) builds the table anew, so no row
	/// is held twice.
	/// </summary>
	public void init() {
		_analyticsByType = new Dictionary<Analytics.Type, List<Analytics>>();

        for (int i = 0; i < StaticDataManager.Instance.Analytics.Count; i++)
        {
            if (!_analyticsByType.ContainsKey(StaticDataManager.Instance.Analytics[i].name))
            {
                _analyticsByType.Add(StaticDataManager.Instance.Analytics[i].name, new List<Analytics>());
            }
            _analyticsByType[StaticDataManager.Instance.Analytics[i].name].Add(StaticDataManager.Instance.Analytics[i]);

            // The row just appended is the last one in its type's list.
            var analyticIndex = _analyticsByType[StaticDataManager.Instance.Analytics[i].name].Count - 1;

            if (StaticDataManager.Instance.Analytics[i].name == Analytics.Type.VarChange)
            {
                // For VarChange rows, stringVal1 is replaced by the decimal text of its hash, so
                // the str1 a VarChange call passes is compared against that text, not the plain
                // name.
                var hashCode = gtHelpers.Hash(_analyticsByType[StaticDataManager.Instance.Analytics[i].name][analyticIndex].stringVal1).ToString();
                _analyticsByType[StaticDataManager.Instance.Analytics[i].name][analyticIndex].stringVal1 = hashCode;
            }
        }

		
		// Recorded after the table is built so ApplicationStart rows can match.
		Instance.ApplicationStart();
	}

    public void VarChange(string varName, int varValue)
    {
        // The variable value goes into int1; no second string or integer is used.
        RecordAnalytics(AppProtos.Analytics.Type.VarChange, varName, null, varValue, 0);
    }
    
    public void StringChange(string varName, string varValue)
    {
        RecordAnalytics(AppProtos.Analytics.Type.StringChange, varName, varValue, 0, 0);
    }

    public void DialogueOptionSelect(int dialogueNodeId, int order) {
        // The node id goes into int1 and the option order into int2, so a row can match one
        // specific option of one node.
        RecordAnalytics(AppProtos.Analytics.Type.DialogueOptionSelect, null, null, dialogueNodeId, order); 
	}
	
	public void DialogueOpen(int dialogueId) {
        // int1 and int2 are passed as 0, so only rows whose intVal1 and intVal2 are zero can
        // match.
        RecordAnalytics(AppProtos.Analytics.Type.DialogueOpen, null, null, 0, 0);
    }
	
	public void DialogueClose(int dialogueId) {
        // As with DialogueOpen, zeros are passed, so only rows with zero integer fields match.
        RecordAnalytics(AppProtos.Analytics.Type.DialogueClose, null, null, 0, 0);
    }
	
	public void TravelToLocation(int locationId) {
        RecordAnalytics(AppProtos.Analytics.Type.TravelToLocation, null, null, locationId, 0);
    }               
	
	public void QuestStart(int questId) {
        RecordAnalytics(AppProtos.Analytics.Type.QuestStart, null, null, questId, 0);
    }
	
	public void QuestComplete(int questId) {
        RecordAnalytics(AppProtos.Analytics.Type.QuestComplete, null, null, questId, 0);
    }           
	
	public void ProjectStart(int projectId) {
        RecordAnalytics(AppProtos.Analytics.Type.ProjectStart, null, null, projectId, 0);
    }  
	
	public void ProjectComplete(int projectId) {
        RecordAnalytics(AppProtos.Analytics.Type.ProjectComplete, null, null, projectId, 0);
    }  
	
	public void TaskComplete(int taskId) {
        RecordAnalytics(AppProtos.Analytics.Type.TaskComplete, null, null, taskId, 0);
    }
	
	public void ClosetEnter() {
        RecordAnalytics(AppProtos.Analytics.Type.ClosetEnter, null, null, 0, 0);
    }

    public void ClosetExit()
    {
        RecordAnalytics(AppProtos.Analytics.Type.ClosetExit, null, null, 0, 0);
    } 
	
	public void ChooseTheme(int workingSceneId) {
        RecordAnalytics(AppProtos.Analytics.Type.ChooseTheme, null, null, workingSceneId, 0);
    }      
	
	public void PurchaseFurniture(int furnitureItemId) {
        RecordAnalytics(AppProtos.Analytics.Type.PurchaseFurniture, null, null, furnitureItemId, 0);
    }      
	
	public void PurchaseInstrument(int furnitureItemId) {
        RecordAnalytics(AppProtos.Analytics.Type.PurchaseInstrument, null, null, furnitureItemId, 0);
    }    
	
	public void PurchaseCustomization(int bodyItemId) {
        RecordAnalytics(AppProtos.Analytics.Type.PurchaseCustomization, null, null, bodyItemId, 0);
    }  
	
	public void AddCostar(int npcId) {
        RecordAnalytics(AppProtos.Analytics.Type.AddCostar, null, null, npcId, 0);
    } 
	
	public void ApplicationStart() {
        RecordAnalytics(AppProtos.Analytics.Type.ApplicationStart, null, null, 0, 0);
    }
	
	public void ApplicationLoad() {
        RecordAnalytics(AppProtos.Analytics.Type.ApplicationLoad, null, null, 0, 0);
    }
	
	public void IntroVideoStart() {
        RecordAnalytics(AppProtos.Analytics.Type.IntroVideoStart, null, null, 0, 0);
    }
	
	public void IntroVideoComplete() {
        RecordAnalytics(AppProtos.Analytics.Type.IntroVideoComplete, null, null, 0, 0);
    }
	
	public void AvatarCreationStart() {
        RecordAnalytics(AppProtos.Analytics.Type.AvatarCreationStart, null, null, 0, 0);
    }
	
	public void AvatarCreationComplete() {
        RecordAnalytics(AppProtos.Analytics.Type.AvatarCreationComplete, null, null, 0, 0);
    }
	
	public void AvatarChangeSex() {
        RecordAnalytics(AppProtos.Analytics.Type.AvatarChangeSex, null, null, 0, 0);
    }
	
	public void AvatarCreationCustomize() {
        RecordAnalytics(AppProtos.Analytics.Type.AvatarCreationCustomize, null, null, 0, 0);
    }
	
	public void AvatarCreationRandomize() {
        RecordAnalytics(AppProtos.Analytics.Type.AvatarCreationRandomize, null, null, 0, 0);
    }
	
	public void SongSelectTheme(string inspirationType) {
        // The inspiration type goes into str1, so a row with a non-empty stringVal1 matches only
        // that theme.
        RecordAnalytics(AppProtos.Analytics.Type.SongSelectTheme, inspirationType, null, 0, 0);
    }
	
	public void SongSelectTitle() {
        RecordAnalytics(AppProtos.Analytics.Type.SongSelectTitle, null, null, 0, 0);
    }  
	
	public void PlayerLevelUp(int level) {
        RecordAnalytics(AppProtos.Analytics.Type.PlayerLevelUp, null, null, level, 0);
    }   
	
	public void PlayerRankUp(int leagueId) {
        RecordAnalytics(AppProtos.Analytics.Type.PlayerRankUp, null, null, leagueId, 0);
    }        
	
	public void FanCountChange(int minChange) {
        // The value goes into int1; a row with intVal1 set matches only an equal value, not any
        // larger one.
        RecordAnalytics(AppProtos.Analytics.Type.FanCountChange, null, null, minChange, 0);
    }         
	
	public void ConnectToSocial() {
        RecordAnalytics(AppProtos.Analytics.Type.ConnectToSocial, null, null, 0, 0);
    }

    /// <summary>
    /// A row matches when each of its four fields is empty or zero, or equals the matching
    /// argument. For example, a QuestStart row with intVal1 = 5 and intVal2 = 0 matches
    /// QuestStart(5) but not QuestStart(6). Every matching row is handled, so one event can
    /// complete several steps.
    /// </summary>
    public void RecordAnalytics(AppProtos.Analytics.Type analyticType, string str1, string str2, int int1, int int2) {
		if(_analyticsByType == null) {
			return;
		}
		if(_analyticsByType.ContainsKey(analyticType)) {
			for(int i=0; i<_analyticsByType[analyticType].Count; i++) {
					
				if( ( String.IsNullOrEmpty(_analyticsByType[analyticType][i].stringVal1) || (_analyticsByType[analyticType][i].stringVal1 == str1) ) && 
					( String.IsNullOrEmpty(_analyticsByType[analyticType][i].stringVal2) || (_analyticsByType[analyticType][i].stringVal2 == str2) ) &&
					( (_analyticsByType[analyticType][i].intVal1 == 0) || (_analyticsByType[analyticType][i].intVal1 == int1) ) && 
					( (_analyticsByType[analyticType][i].intVal2 == 0) || (_analyticsByType[analyticType][i].intVal2 == int2) ) ) 
				{
					// The "000_" format pads the id to three digits and appends an underscore: id
					// 7 with step "Intro" gives "007_Intro", and id 1234 gives "1234_Intro".
					string key = _analyticsByType[analyticType][i].analyticsId.ToString("000_") + _analyticsByType[analyticType][i].stepName;
					// A repeatable row is logged on every match. The key is still written for it,
					// but it is never checked.
					if(!PlayerPrefs.HasKey(key) || _analyticsByType[analyticType][i].repeatable) {
						Debug.Log("WELBEREXAnalytics Tutorial Log: " + _analyticsByType[analyticType][i].analyticsId.ToString() + " " + _analyticsByType[analyticType][i].stepName);
						WELBEREXGameManager.LogStepComplete(_analyticsByType[analyticType][i].tutorialStep, _analyticsByType[analyticType][i].stepName, _analyticsByType[analyticType][i].analyticsId);
						PlayerPrefs.SetInt(key, 1);
						// Writes the preferences to disk after each logged step.
						PlayerPrefs.Save();
					}
				}
			}
		}
	}

}
