using System.Collections.Generic;
using UnityEngine;
using Blaze;
using AppProtos;
using Quest = AppProtos.Quest;
using pellaNo.Objects;
using pellaNo.Manager;

namespace pellaNo.Manager
{
	/// <summary>
	/// QuestDataManager
	/// Controls all quest data-ish things, including progress in quests, storing quest data, and performing
	/// any outcome adjustments from a successful/failed quest.
	/// </summary>
    public class QuestDataManager : gtSingleton<QuestDataManager>
	{
		public static readonly string kQuestDataId = "QDSD";
		public static readonly string kQuestDataName = "quest_data";
		public static readonly int kQuestDataVersion = 1;


		public class SSaveData : pellaNo.Serialization.IGtSerializable
		{
			public SSaveData()
			{
				activeQuests = new List<ActiveQuest>();
			}

			/// <summary>
			/// save this object's data into the buffer
			/// </summary>
			/// <returns>The out.</returns>
			/// <param name="buffer">Buffer.</param>
			public BlErrorCode SerializeOut(gtBuffer buffer)
			{
				// The count is written before the quests, and SerializeIn reads them back in this
				// order.
				buffer.AppendValue(activeQuests.Count);
				for (int i = 0; i < activeQuests.Count; ++i)
				{
					buffer.AppendObject(activeQuests[i]);
				}
				return BlErrorCode.kSuccess;
			}

			/// <summary>
			/// load data from the buffer into this object
			/// </summary>
			/// <returns>The in.</returns>
			/// <param name="buffer">Buffer.</param>
			public BlErrorCode SerializeIn(gtBuffer buffer)
			{
				// Loaded quests are appended to the current list, so loading into a list that
				// already holds quests adds to them.
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; ++i)
				{
					ActiveQuest quest = buffer.ReadObject<ActiveQuest>();
					activeQuests.Add(quest);
				}
				return BlErrorCode.kSuccess;
			}

			/// <summary>
			/// The list of active quests
			/// </summary>
			public List<ActiveQuest> activeQuests;

		}

		/// <summary>
		/// Save data to serialize
		/// </summary>
		private SSaveData m_saveData;


		/// <summary>
		/// Delegate for quest start callback
		/// </summary>
		public delegate void QuestStartCallback( ActiveQuest newQuest );

		/// <summary>
		/// List of anyone who wants to know when a quest is started
		/// </summary>
		private List<QuestStartCallback> m_questStartCallbacks = new List<QuestStartCallback>();

		/// <summary>
		/// add callback for quest starts
		/// </summary>
		/// <param name="callback"></param>
		public void AddQuestStartCallback( QuestStartCallback callback )
		{
			m_questStartCallbacks.Add(callback);
		}


		/// <summary>
		/// Delegate for when a var needs to be changed
		/// </summary>
		public delegate void VariableAdjustCallback( QuestVarChangeData varAdjust );

		/// <summary>
		/// List of any callbacks who want to know about a variable getting adjusted
		/// </summary>
		private List<VariableAdjustCallback> m_varAdjustCallbacks = new List<VariableAdjustCallback>();

		/// <summary>
		/// Add callback for variable adjustments
		/// </summary>
		/// <param name="callback"></param>
		public void AddVariableAdjustCallback( VariableAdjustCallback callback )
		{
			m_varAdjustCallbacks.Add(callback);
		}


		/// <summary>
		/// Delegate for rewards
		/// </summary>
		/// <param name="reward"></param>
		public delegate void RewardCallback( QuestRewardData reward );

		/// <summary>
		/// List of callbacks who want to know about possible rewards from quest outcomes
		/// </summary>
		private List<RewardCallback> m_rewardCallbacks = new List<RewardCallback>();

		/// <summary>
		/// Add callback for rewards
		/// </summary>
		/// <param name="callback"></param>
		public void AddRewardCallback( RewardCallback callback )
		{
			m_rewardCallbacks.Add(callback);
		}

		
		/// <summary>
		/// Delegate for event callbacks (bad word event, etc).
		/// </summary>
		/// <param name="qEvent"></param>
		public delegate void QuestEventCallback( QuestEventData qEvent );

		/// <summary>
		/// List of callbacks who want to know about events from quest outcomes
		/// </summary>
		private List<QuestEventCallback> m_eventCallbacks = new List<QuestEventCallback>();

		/// <summary>
		/// Add callback for events
		/// </summary>
		/// <param name="callback"></param>
		public void AddEventCallback( QuestEventCallback callback )
		{
			m_eventCallbacks.Add(callback);
		}

		/// <summary>
		/// Delegate for when goals are completed.
		/// </summary>
		/// <param name="completeGoal"></param>
		public delegate void GoalCompleteCallback ( ActiveGoal completeGoal );

		/// <summary>
		/// List of callbacks who want to know about goals being completed.
		/// </summary>
		private List<GoalCompleteCallback> m_goalCompleteCallbacks = new List<GoalCompleteCallback>();

		/// <summary>
		/// Add callback for goal completes.
		/// </summary>
		/// <param name="callback"></param>
		public void AddGoalCompleteCallback( GoalCompleteCallback callback )
		{
			m_goalCompleteCallbacks.Add(callback);
		}

		/// <summary>
		/// Delegate for when goals are reset.
		/// </summary>
		/// <param name="resetGoal"></param>
		public delegate void GoalResetCallback ( ActiveGoal resetGoal );

		/// <summary>
		/// List of callbacks who want to know about goals being reset.
		/// </summary>
		private List<GoalResetCallback> m_goalResetCallbacks = new List<GoalResetCallback>();

		/// <summary>
		/// Add callback for goal resets.
		/// </summary>
		/// <param name="callback"></param>
		public void AddGoalResetCallback( GoalResetCallback callback )
		{
			m_goalResetCallbacks.Add(callback);
		}
		
		/// <summary>
		/// Delegate for when quests are completed.
		/// </summary>
		/// <param name="completeQuest"></param>
		public delegate void QuestCompleteCallback ( ActiveQuest completeQuest );
		
		/// <summary>
		/// List of callbacks who want to know about quests being completed.
		/// </summary>
		private List<QuestCompleteCallback> m_questCompleteCallbacks = new List<QuestCompleteCallback>();
		
		/// <summary>
		/// Add callback for quest completes.
		/// </summary>
		/// <param name="callback"></param>
		public void AddQuestCompleteCallback( QuestCompleteCallback callback )
		{
			m_questCompleteCallbacks.Add(callback);
		}

		/// <summary>
		/// Delegate for when quests are collected.
		/// </summary>
		/// <param name="collectedQuest"></param>
		public delegate void QuestCollectedCallback ( ActiveQuest collectedQuest );
		
		/// <summary>
		/// List of callbacks who want to know about quests being collected.
		/// </summary>
		private List<QuestCollectedCallback> m_questCollectedCallbacks = new List<QuestCollectedCallback>();
		
		/// <summary>
		/// Add callback for quest collections.
		/// </summary>
		/// <param name="callback"></param>
		public void AddQuestCollectedCallback( QuestCollectedCallback callback )
		{
			m_questCollectedCallbacks.Add(callback);
		}
		
		/// <summary>
		/// Delegate for when quests expire.
		/// </summary>
		/// <param name="failedQuest"></param>
		public delegate void QuestFailedCallback ( ActiveQuest failedQuest );
		
		/// <summary>
		/// List of callbacks who want to know about quests expiring.
		/// </summary>
		private List<QuestFailedCallback> m_questFailedCallbacks = new List<QuestFailedCallback>();
		
		/// <summary>
		/// Add callback for quest expirations.
		/// </summary>
		/// <param name="callback"></param>
		public void AddQuestFailedCallback( QuestFailedCallback callback )
		{
			m_questFailedCallbacks.Add(callback);
		}

		/// <summary>
		/// Delegate for when the game should be saved
		/// </summary>
		public delegate void SaveTriggerCallback();
		
		/// <summary>
		/// List of callbacks who want to know when the game should be saved.
		/// </summary>
		private List<SaveTriggerCallback> m_saveTriggerCallbacks = new List<SaveTriggerCallback>();
		
		/// <summary>
		/// Add callback for save triggers.
		/// </summary>
		/// <param name="callback"></param>
		public void AddSaveTriggerCallback( SaveTriggerCallback callback )
		{
			m_saveTriggerCallbacks.Add(callback);
		}
		


		/// <summary>
		/// Holds all loaded quests on the manager
		/// </summary>
		private List< QuestData > m_quests = new List< QuestData >();
		
		/// <summary>
		/// Proxy property for accessing quests from save data
		/// </summary>
		private List<ActiveQuest> m_activeQuests
		{
			get
			{
				return m_saveData.activeQuests;
			}
			set
			{
				m_saveData.activeQuests = value;
			}
		}

		/// <summary>
		/// This function is used to add quest data to the quest list
		/// </summary>
		/// <param name="quest"></param>
		public void AddQuestDataToList(QuestData quest)
		{
			// do some checks before adding quest to list
			if(quest.questName.Length == 0)
			{
				CIEDebug.Assert(false, string.Format("Quest has a blank name. Skipping adding it to the quest list."));
				return;
			}

			// check if the questname is already in the list
			for( int i = 0; i < m_quests.Count; i++ )
			{
				// Names are compared by their hash, so two different names with the same hash also
				// count as duplicates.
				if( quest.questName.Hash() == m_quests[i].questName.Hash() )
				{
					CIEDebug.Assert(false, string.Format("Quest {0} already exists in quest list. Skipping adding it to the quest list.", quest.questName));
					return;
				}
			}

			if(quest.questGoals.Count == 0)
			{
				gtLogger.LogWarning( "managers", string.Format("Warning: Quest {0} contains no goals. Skipping adding it to the quest list.", quest.questName));
				return;
			}

			// check success outcome events
			for ( int i = 0; i < quest.successOutcome.outcomeEvents.Count; i++)
			{
			}

			// check failOutcome events
			for ( int i = 0; i < quest.failOutcome.outcomeEvents.Count; i++)
			{
			}


			// check that the goals are valid
			for (int i = 0; i < quest.questGoals.Count; i++)
			{
				if(quest.questGoals[i].goalTypeName.Length == 0)
				{
					gtLogger.LogWarning( "managers", string.Format("Warning: Quest {0}, goal {1} does not have a typename specified. Skipping adding it to the quest list.", quest.questName, quest.questGoals[i].goalName));
					return;
				}
				if(quest.questGoals[i].goalHashValue1.Length == 0)
				{
					gtLogger.LogWarning( "managers", string.Format("Warning: Quest {0}, goal {1} does not have a goalHashValue1 specified. Skipping adding it to the quest list.", quest.questName, quest.questGoals[i].goalName));
					return;
				}
				// A min equal to max is accepted; a bound of 0 on either side means no bound when
				// progress is checked.
				if(quest.questGoals[i].goalValueRangeMin > quest.questGoals[i].goalValueRangeMax)
				{
					gtLogger.LogWarning( "managers", string.Format("Warning: Quest {0}, goal {1} has its range min value greater than its range max value. Skipping adding it to the quest list.", quest.questName, quest.questGoals[i].goalName));
					return;
				}
				// check that goal completion outcomes are valid
				for (int j = 0; j < quest.questGoals[i].goalCompletionOutcome.outcomeVarChanges.Count; j++)
				{
					if(quest.questGoals[i].goalCompletionOutcome.outcomeVarChanges[j].variableName.Length == 0)
					{
						gtLogger.LogWarning( "managers", string.Format("Warning: One of the varchanges for the outcome of quest {0}, goal {1} does not have a variable name. Skipping adding it to the quest list.", quest.questName, quest.questGoals[i].goalName));
						return;
					}
				}

				for (int j = 0; j < quest.questGoals[i].goalCompletionOutcome.outcomeEvents.Count; j++)
				{
				}
			}

			// the quest is good to be added to list
			m_quests.Add(quest);
		}


		/// <summary>
		/// Returns the list of active quests
		/// </summary>
		/// <returns></returns>
		public List<ActiveQuest> GetActiveQuests()
		{
			return m_activeQuests;
		}

		/// <summary>
		/// Returns a list of all loaded quests
		/// </summary>
		/// <returns></returns>
		public List<QuestData> GetQuests()
		{
			return m_quests;
		}


		/// <summary>
		/// Returns the quest goal that is currently linked to a project
		/// </summary>
		/// <param name="projectName"></param>
		/// <param name="projectGoal"></param>
		/// <param name="projectQuest"></param>
		public void GetActiveQuestGoalByProjectName( string projectName, out ActiveGoal projectGoal, out ActiveQuest projectQuest )
		{
			projectGoal = null;
			projectQuest = null;

			// The outer loop stops after the first match, so only the first project goal with this
			// name is returned; both outputs stay null when none matches.
			for(int i = 0; projectGoal == null && i < m_activeQuests.Count; i++)
			{
				ActiveQuest quest = m_activeQuests[i];
				for (int j = 0; j < quest.activeGoals.Count; j++)
				{
					QuestGoalData goal = quest.activeGoals[j].linkedGoal;
					if(goal.goalTypeName == "project" && goal.goalHashValue1 == projectName)
					{
						projectGoal = quest.activeGoals[j];
						projectQuest = quest;
						break;
					}
				}
			}

			return;
		}


		/// <summary>
		/// Initialize the saved data.
		/// </summary>
		public void Initialize()
		{
			// Login data is read only on the first call; later calls keep the existing save data
			// and only relink it to the loaded quest definitions.
			if(m_saveData == null)
			{
				m_saveData = new SSaveData();
				
				//Load initial data from protobuf response
				for(int i = 0; i < PlayerLoginValues.Instance.User.quests.Count; ++i)
				{
					UserQuest protobufQuest = PlayerLoginValues.Instance.User.quests[i];
					
					//Stat data contains information on what we need to build the quest, so now get that information
					Quest statQuest = StaticDataManager.Instance.GetQuest((uint)protobufQuest.id);
					
					//Create the quest, and then initialize all the goals appropriately using the protobuf file.
					QuestData newQuest = QuestImporterStaticData.ParseQuestData(statQuest);
					ActiveQuest protoActiveQuest = new ActiveQuest();
					protoActiveQuest.linkedQuest = newQuest;
					protoActiveQuest.idHash = newQuest.questName.Hash();
					//protobuf endDate = server time to expire the quest
					//So, we need to calculate quest start date locally = endDate - failTime
					protoActiveQuest.startTime = (uint)( protobufQuest.endDate / 1000 - (long)newQuest.failTime);
					for(int j = 0; j < newQuest.questGoals.Count; ++j)
					{
						ActiveGoal newGoal = new ActiveGoal();
						newGoal.linkedGoal = newQuest.questGoals[j];
						newGoal.currentStatus = GoalStatus.Incomplete;
						newGoal.progressCount = 0;
						newGoal.optionalNPCIndex = 0;
						
						//Check for progress from protobufs
						for(int k = 0; k < protobufQuest.goals.Count; ++k)
						{
							if(newGoal.linkedGoal.goalId == protobufQuest.goals[k].goalId)
							{
								// A goal counts as complete only when the completed count equals
								// the required count exactly; a count above the requirement keeps
								// the status Incomplete while still restoring the progress count.
								if(protobufQuest.goals[k].numTimesCompleted == protobufQuest.goals[k].numTimesRequiredByQuest)
								{
									newGoal.currentStatus = GoalStatus.Complete;
								}
								newGoal.progressCount = protobufQuest.goals[k].numTimesCompleted;
								break;
							}
						}
						
						protoActiveQuest.activeGoals.Add(newGoal);
					}
					
					// Quests restored from login go through the same ordered insert as new quests,
					// so the list order is rebuilt rather than taken from the login data.
					ActiveQuestInsert(protoActiveQuest);
				}
			}

			// link up active quests with quest data just loaded
			for( int i = 0; i < m_activeQuests.Count; i++ )
			{
				ActiveQuest activeQuest = m_activeQuests[i];
				bool found = false;
				for( int j = 0; j < m_quests.Count; j++ )
				{
					if( activeQuest.idHash == m_quests[j].questName.Hash() )
					{
						found = true;

						activeQuest.linkedQuest = m_quests[j];
						for( int k = 0; k < activeQuest.activeGoals.Count; k++ )
						{
							// Goals are relinked by position, so this relies on the active quest
							// holding no more goals than the loaded quest definition and in the
							// same order; a longer goal list throws here.
							activeQuest.activeGoals[k].linkedGoal = m_quests[j].questGoals[k];
						}
						break;
					}
				}

				if( !found )
				{
					// can't link with a stored quest, so delete from active quest list
					m_activeQuests.RemoveAt( i-- );
				}
			}
		}


		/// <summary>
		/// Removes a quest from the list given the id of the quest.
		/// </summary>
		/// <param name="id"></param>
		public void RemoveQuest( int id )
		{
			int index = -1;
			for(int i = 0; i < m_quests.Count; i++)
			{
				// This matches on the id field, while the other lookups here match on the hash of
				// the quest name.
				if( m_quests[i].id == id )
				{
					index = i;
					break;
				}
			}

			// if a quest was found, remove it.
			if(index != -1)
			{
				m_quests.RemoveAt(index);
			}
		}


		/// <summary>
		/// Remove all loaded quests and active quests
		/// </summary>
		protected override void Cleanup()
		{
			m_quests.Clear();
            m_activeQuests.Clear();
            base.Cleanup();
		}



		/// <summary>
		/// Checks whether a quest id is a quest in the quest list.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool QuestExists( int id )
		{
			for( int i = 0; i < m_quests.Count; i++ )
			{
				if( id == m_quests[i].id ) 
				{
					return true;
				}
			}
			return false;
		}



		/// <summary>
		/// Returns a quest either in or out of the active quests list given a quest id. If it is not found, null is returned.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public QuestData GetQuestById( int id )
		{
			for( int i = 0; i < m_quests.Count; i++ )
			{
				// The id here is the hash of the quest name, not the id field used by QuestExists
				// and RemoveQuest.
				if( id == m_quests[i].questName.Hash() )
				{
					return m_quests[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Returns an active quest from the list of active quests. If it is not found, null is returned.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ActiveQuest GetActiveQuestById( int id )
		{
			for( int i = 0; i < m_activeQuests.Count; i++ )
			{
				if( id == m_activeQuests[i].idHash ) 
				{
					return m_activeQuests[i];
				}
			}

			return null;
		}




		/// <summary>
		/// Returns whether the quest has attached rewards on success or not.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool QuestHasRewards( int id )
		{
			for( int i = 0; i < m_quests.Count; i++ )
			{
				if( id == m_quests[i].questName.Hash() ) 
				{
					return ( m_quests[i].successOutcome.outcomeRewards.Count > 0 );
				}
			}

			return false;
		}


		/// <summary>
		/// Returns the goal status for a goal given the quest id, goal type, and goal name.
		/// </summary>
		public GoalStatus GetGoalStatus( int questId, int typeHash, int secondaryHash )
		{
			ActiveQuest targetQuest = null;
			for ( int i = 0; i < m_activeQuests.Count; i++ )
			{
				if( m_activeQuests[i].idHash == questId )
				{
					targetQuest = m_activeQuests[i];
					break;
				}
			}

			if( targetQuest == null )
			{
				// quest isn't active
				return GoalStatus.Incomplete;
			}

			for ( int i = 0; i < targetQuest.activeGoals.Count; i++ )
			{
				if( targetQuest.activeGoals[i].linkedGoal.goalTypeName.Hash() == typeHash &&
				    targetQuest.activeGoals[i].linkedGoal.goalHashValue1.Hash() == secondaryHash )
				{
					return targetQuest.activeGoals[i].currentStatus;
				}
			}

			return GoalStatus.Incomplete;
		}
		
		
		/// <summary>
		/// Calls all the deligates then need to know when to save the game.
		/// </summary>
		public void MakeSaveCall()
		{
			for( int i = 0; i < m_saveTriggerCallbacks.Count; ++i )
			{
				m_saveTriggerCallbacks[i].Invoke();
			}
		}



		/// <summary>
		/// Returns the number of goals that have been completed for this quest.
		/// </summary>
		/// <param name="questId"></param>
		/// <returns></returns>
		public int GetNumGoalsCompleted( int questId )
		{
			for( int i = 0; i < m_activeQuests.Count; i++ )
			{
				if( m_activeQuests[i].idHash == questId )
				{
					int total = 0;

					for ( int j = 0; j < m_activeQuests[i].activeGoals.Count; j++ )
					{
						if( m_activeQuests[i].activeGoals[j].currentStatus == GoalStatus.Complete )
						{
							total++;
						}
					}

					return total;
				}
			}


			// quest isn't even active...
			return 0;
		}
		


		/// <summary>
		/// Starts a quest and adds it to the active quest list, given by the quest id.
		/// </summary>
		/// <param name="id"></param>
		public void StartQuest( int id )
		{
			// don't start a quest that's already active
			for ( int i = 0; i < m_activeQuests.Count; i++ )
			{
				// Starting a quest that is already active does nothing, so no duplicate entries
				// with the same hash are added.
				if( m_activeQuests[i].idHash == id  )
				{
					return;
				}
			}


			// find the quest in the quest list
			QuestData theQuest = null;
			for ( int i = 0; i < m_quests.Count; i++ )
			{
				if( m_quests[i].questName.Hash() == id )
				{
					theQuest = m_quests[i];
					break;
				}
			}

			// quest can't be found in the list, exit
			if( theQuest == null )
			{
				return;
			}


            // Start quest telemetry
            if ( theQuest != null ) {
                WELBEREXAnalyticsManager.Instance.QuestStart(theQuest.questId);
            }

			// This is to prime the quests for appearing in our day/night game
			DownloadQuestLocations( theQuest );

			// construct the activequest
			ActiveQuest newActive = new ActiveQuest();
			newActive.linkedQuest = theQuest;
			newActive.idHash = theQuest.questName.Hash();
			newActive.startTime = gtHelpers.SecondsSince1970();

			List< string > goalTexts = new List<string>();

			for ( int i = 0; i < theQuest.questGoals.Count; i++ )
			{
				ActiveGoal newActiveGoal = new ActiveGoal();
				newActiveGoal.linkedGoal = theQuest.questGoals[i];
				newActiveGoal.currentStatus = GoalStatus.Incomplete;
				newActiveGoal.progressCount = 0;
				newActiveGoal.optionalNPCIndex = 0;
				
				newActive.activeGoals.Add( newActiveGoal );

                // Start quest goal telemetry
                WELBEREXGameManager.Instance.LogStartQuestGoal( newActive, newActiveGoal );
			}


			// async calls made for all callbacks to start deligate
			for( int i = 0; i < m_questStartCallbacks.Count; i++ )
			{
				// Start callbacks run before the quest is in the active list, so they cannot find
				// it there yet.
				m_questStartCallbacks[i].Invoke( newActive );
			}

			// insert into the quest list in quest time order
			ActiveQuestInsert( newActive );

			PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Quest, 1);

			for( int i = 0; i < m_saveTriggerCallbacks.Count; ++i )
			{
				m_saveTriggerCallbacks[i].Invoke();
			}

			// The HUD shows the front quest after the insert, which may not be the one just
			// started.
			HudManager.instance.QuestHud.SetQuest( m_activeQuests[0] );

            WELBEREXGameManager.Instance.Player.ResetEnergySpent();
		}

		/// <summary>
		/// Download the locations needed for the goals.
		/// </summary>
		/// <param name="data"></param>
		public void DownloadQuestLocations ( QuestData data )
		{
			/// if null return
			if (data == null)
			{
				return;
			}

			/// Hold the ids for the locations to download.
			List <string> locationIds = new List <string>();

			/// Add the quest locations 
			for (int x = 0; x < data.questGoals.Count; x++)
			{
				List <Location>	locationList = new List<Location>();

				if (data.questGoals[x].goalTypeName == "location")
				{
					locationList = StaticDataManager.Instance.GetLocationWithDependencies(data.questGoals[x].goalHashValue1);
				}
				else if ( data.questGoals[x].goalTypeName == "task" )
				{
					if ( StaticDataManager.Instance.TasksByUniqueID.ContainsKey ( data.questGoals[x].goalHashValue1 ) )
					{
						locationList = StaticDataManager.Instance.GetLocationWithDependencies ( StaticDataManager.Instance.TasksByUniqueID [data.questGoals [x].goalHashValue1].sceneName );
					}
				}
				else if ( data.questGoals[x].goalTypeName == "project" )
				{
					Project activeProject = StaticDataManager.Instance.GetProjectByName ( data.questGoals[x].goalHashValue1 );

					if ( activeProject != null )
					{
						locationList = StaticDataManager.Instance.GetLocationWithDependencies ( activeProject.auditionScene.scene );
					}
				}
				else
				{
					// Any other goal type uses locationId, which must convert to a number; a
					// non-numeric value makes Convert.ToUInt32 throw.
					locationList = StaticDataManager.Instance.GetLocationWithDependencies(System.Convert.ToUInt32(data.questGoals[x].locationId));
				}


				for (int z = 0; z < locationList.Count; z++)
				{
					// Each asset is queued only once even when several goals share a location.
					if (!locationIds.Contains(locationList[z].asset))
					{
						locationIds.Add(locationList[z].asset);
					}
				}
			}

			/// Add retrieved locations to be pre-downloaded
			for (int x = 0; x < locationIds.Count; x++)
			{
				gtGameManager.instance.AddLocationToDownload (locationIds[x]);
			}
		}

		public void setAllNotificationsToOff()
		{
			for( int i = 0; i < m_activeQuests.Count; i++)
			{
				ActiveQuest quest = m_activeQuests[i];
				quest.hasNotification = false;
			}
		}

		private void setNotificationToOff(ActiveQuest quest)
		{
			if (quest.hasNotification == true)
			{
				PhoneNotificationManager.Instance.RemoveNotification (PhoneNotificationManager.AppType.Quest, 1);
			}
		}


		/// <summary>
		/// Used to insert a quest into the list of active quests in time order, quests with time first.
		/// </summary>
		/// <param name="newQuest"></param>
		private void ActiveQuestInsert( ActiveQuest newQuest )
		{
			if ( m_activeQuests.Count > 0 )
			{
				uint newQuestTimeLeft = GetQuestTimeRemaining(newQuest);
				for ( int i = 0; i < m_activeQuests.Count; i++ )
				{
					uint questTimeLeft = GetQuestTimeRemaining(m_activeQuests[i]);

					// uint.MaxValue means the quest has no time limit or is already complete, so
					// such quests never jump ahead of others by time. Timed quests go before any
					// quest with more time left, which keeps the soonest-expiring quests at the
					// front.
					if ( newQuestTimeLeft != uint.MaxValue && newQuestTimeLeft < questTimeLeft )
					{
						m_activeQuests.Insert(i, newQuest);
						return;
					}
					else if ( IsProjectQuest( newQuest )  )
					{
						// this is a project quest, so it's important. Insert Project quests above non-project quests
						if ( !IsProjectQuest( m_activeQuests[i] ) )
						{
							m_activeQuests.Insert(i, newQuest);
							return;
						}
						
						// and insert project quests in reverse start time order, so that the most recently added quests are first
						if( newQuest.startTime > m_activeQuests[i].startTime )
						{
							m_activeQuests.Insert(i, newQuest);
							return;
						}
					}
					else
					{
						// insert in reverse start order so that recently added quests are first
						if( newQuest.startTime < m_activeQuests[i].startTime )
						{
							m_activeQuests.Insert(i, newQuest);
							return;
						}
					}
				}
			}

			// add to end
			m_activeQuests.Add( newQuest );
		}

		public bool IsProjectQuest( ActiveQuest quest )
		{
			// Enum.Parse throws when a goal's type name is not a name in Goal.Type, so every goal
			// type name checked here must parse.
			return quest.activeGoals.Contains( obj => { return (Goal.Type)System.Enum.Parse(typeof(Goal.Type), obj.linkedGoal.goalTypeName) == Goal.Type.project; } );
		}
		
		
		/// <summary>
		/// applies quest outcomes
		/// </summary>
		public void HandleOutcome( QuestOutcome outcome )
		{
			// adjust variables
			for( int i = 0; i < outcome.outcomeVarChanges.Count; i++ )
			{
				for( int j = 0; j < m_varAdjustCallbacks.Count; j++ )
				{
					// call delegates to adjust variables
					m_varAdjustCallbacks[j].Invoke( outcome.outcomeVarChanges[i] );
				}
			}

			if( outcome.outcomeVarChanges.Count > 0 )
			{
				WELBEREXTutorialManager.Instance.OnVariableChange();
			}
			

			// give rewards
			for( int i = 0; i < outcome.outcomeRewards.Count; i++ )
			{
				for( int j = 0; j < m_rewardCallbacks.Count; j++ )
				{
					m_rewardCallbacks[j].Invoke( outcome.outcomeRewards[i] );
				}
			}
			
			
			// do the callback events
			for( int i = 0; i < outcome.outcomeEvents.Count; i++ )
			{
				// special case handling for starting quests
				if( outcome.outcomeEvents[i].e_eventType == AppProtos.Event.Type.TODO )
				{
					// The first event parameter is taken as the quest name and hashed into the id
					// StartQuest matches on.
					StartQuest( outcome.outcomeEvents[i].eventParams[0].Hash() );

					// this key game event needs to be saved immediately
					for ( int j = 0; j < m_saveTriggerCallbacks.Count; ++j )
					{
						m_saveTriggerCallbacks[j].Invoke();
					}
				}
				else
				{
					for( int j = 0; j < m_eventCallbacks.Count; j++ )
					{
						m_eventCallbacks[j].Invoke( outcome.outcomeEvents[i] );
					}
				}
			}
			
		}


		/// <summary>
		/// applies a value to the current active_goals if the goaltype and goalid match
		/// </summary>
		public void GoalProgressCheck( int typeId, int dataHash1, int dataHash2 = 0, int rangeValue = 0)
		{
			// Walking the list backwards keeps the loop valid if a callback or an outcome adds
			// quests, since StartQuest can insert into this list while it is being walked.
			for( int i = m_activeQuests.Count-1; i >= 0; i-- )
			{
				ActiveQuest activeQuest = m_activeQuests[i];
						
				for( int j = 0; j < activeQuest.activeGoals.Count; j++ )
				{
					ActiveGoal goal = activeQuest.activeGoals[j];

					// An empty goalHashValue2 matches any second hash. A range bound of 0 means no
					// bound on that side; a positive bound must include rangeValue. Example: min
					// 5, max 0 matches any rangeValue of 5 or more.
					if( goal.linkedGoal.goalTypeName.Hash() == typeId &&
					    goal.currentStatus == GoalStatus.Incomplete &&
					    goal.linkedGoal.goalHashValue1.Hash() == dataHash1 &&
					   ( goal.linkedGoal.goalHashValue2.Length == 0 || 
					 	( goal.linkedGoal.goalHashValue2.Length > 0 && goal.linkedGoal.goalHashValue2.Hash() == dataHash2 ) ) &&
					   ( goal.linkedGoal.goalValueRangeMin == 0 ||
					 	( goal.linkedGoal.goalValueRangeMin > 0 && goal.linkedGoal.goalValueRangeMin <= rangeValue) ) &&
					   ( goal.linkedGoal.goalValueRangeMax == 0 ||
						( goal.linkedGoal.goalValueRangeMax > 0 && goal.linkedGoal.goalValueRangeMax >= rangeValue) )
					  )
					{
						goal.progressCount++;
						
						// The claim is sent for every counted step, not only when the goal
						// completes, and the server reply is handled later in
						// SendGoalClaimSuccess.
						SendGoalClaim( activeQuest, goal );
						
						// Progress is compared with at least the requirement, so a requirement of
						// 0 or 1 completes on the first match.
						if( goal.progressCount >= goal.linkedGoal.goalCompletionRequirement )
						{
							// goal event complete
							HandleOutcome( goal.linkedGoal.goalCompletionOutcome );

							// run callbacks for goal completion
							for( int k = 0; k < m_goalCompleteCallbacks.Count; k++ )
							{
								m_goalCompleteCallbacks[k].Invoke( goal );
							}
							
							goal.currentStatus = GoalStatus.Complete;

                            // end quest goal telemetry
                            WELBEREXGameManager.Instance.LogEndQuestGoal( activeQuest, goal, "success" ); // success or timeout for end reason

							// check if that completes the quest as a whole
							if( GetNumGoalsCompleted( activeQuest.idHash ) >= activeQuest.activeGoals.Count )
							{
								// quest success recorded here
								activeQuest.linkedQuest.questSucceeded = true;
								// Sends the success rewards to the server now; the local success
								// outcome is applied only later, when the quest is collected.
								SendFinishQuest( activeQuest );

								for( int k = 0; k < m_questCompleteCallbacks.Count; k++ )
								{
									m_questCompleteCallbacks[k].Invoke( activeQuest );
								}
							}
						}
                        				
                        if (HudManager.instance.QuestHud != null)
                            HudManager.instance.QuestHud.GoalComplete(activeQuest);

						// save the game after leveling up goals
						for ( int k = 0; k < m_saveTriggerCallbacks.Count; ++k )
						{
							m_saveTriggerCallbacks[k].Invoke();
						}
					}
				}
			}
		}

		public void SendGoalClaim(ActiveQuest activeQuest, ActiveGoal goal)
		{
			gtTaskManager.Instance.SendTaskClickedBatch();

			RestGoalClaim restGoalClaim = new RestGoalClaim(goal.linkedGoal.goalId, activeQuest.linkedQuest.questId, goal.linkedGoal.goalCompletionOutcome.outcomeRewards, SendGoalClaimSuccess, SendGoalClaimFailure);
			NetworkRestCenter.Instance.Execute(restGoalClaim);
		}

		private void SendGoalClaimFailure(AppProtos.Error restGoalClaimResponse)
		{
			gtLogger.LogError("Claim Goal Rest call request failed with error message: " + restGoalClaimResponse.message);
		}

		/// <summary>
		/// goalRewards are the rewards the client expected, handed back by the request so they can
		/// be compared with the server awards.
		/// </summary>
		private void SendGoalClaimSuccess(QuestGoalClaimResponse restGoalClaimResponse, List<QuestRewardData> goalRewards)
		{
			if(restGoalClaimResponse.status == QuestGoalClaimResponse.Status.Success)
			{
				// Validate the rewards granted by the multiworld server, this should pretty much match what the current active goal holds
				ValidateRewardData(restGoalClaimResponse.awards, goalRewards);
				// If we have a level up, handle it here
				if(restGoalClaimResponse.levelAwards.Count > 0)
				{
					AwardHandler.Instance.HandleRewards(restGoalClaimResponse.levelAwards);
				}
			}
			else
			{
				// We received an error from the server
				string error = "There was an error verifying the goal rewards with the server. Server says: " + restGoalClaimResponse.status.ToString();
                // Any status other than SUCCESS stops play through the error dialog and restart,
                // since the client and server no longer agree.
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart( restGoalClaimResponse.GetType().Name, restGoalClaimResponse.status.ToString(), error);
				gtLogger.LogError(error);
			}
		}

		public void SendFinishQuest(ActiveQuest activeQuest)
		{
			List<QuestRewardData> goalAwards = new List<QuestRewardData>();

			// If the bool that determines if the quest was successful or a failure, then use those quest outcomes
			if(activeQuest.linkedQuest.questSucceeded)
			{
				// The list is chosen from questSucceeded, so callers must set that flag before
				// calling this.
				goalAwards = activeQuest.linkedQuest.successOutcome.outcomeRewards;
			}
			else
			{
				goalAwards = activeQuest.linkedQuest.failOutcome.outcomeRewards;
			}

            //Telemetry
            if ( activeQuest != null && activeQuest.linkedQuest != null ) {
                WELBEREXAnalyticsManager.Instance.QuestComplete(activeQuest.linkedQuest.questId);
            }

			// Go and make our request
			RestFinishQuest restFinishQuest = new RestFinishQuest(activeQuest.linkedQuest.questId, activeQuest.linkedQuest.filename, goalAwards, SendFinishQuestSuccess, SendFinishQuestFailure);
			NetworkRestCenter.Instance.Execute(restFinishQuest);
		}

		private void SendFinishQuestFailure(AppProtos.Error restFinishQuestResponse)
		{
			gtLogger.LogError("Finish quest call request failed with error message: " + restFinishQuestResponse.message);
		}

		private void SendFinishQuestSuccess(QuestCompleteResponse restFinishQuestResponse, List<QuestRewardData> clientAwards)
		{
			if(restFinishQuestResponse.status == QuestCompleteResponse.Status.Success)
			{
				// Validate the rewards the server is says the user is getting with what the client handler has
				ValidateRewardData(restFinishQuestResponse.awards, clientAwards);
				if(restFinishQuestResponse.levelAwards.Count > 0)
				{
					AwardHandler.Instance.HandleRewards(restFinishQuestResponse.levelAwards);
				}
			}
			else
			{
				string error = "The finish quest response had a failure: " + restFinishQuestResponse.status;
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart( restFinishQuestResponse.GetType().Name, restFinishQuestResponse.status.ToString(), error);
				gtLogger.LogError(error);
			}
		}

		private void ValidateRewardData(List<ItemAwarded> serverItems, List<QuestRewardData> clientAwards)
		{
			// Check the counts match, if not thats definitely a server mismatch/game desync
			if(serverItems.Count == clientAwards.Count)
			{
				for(int serverItemIndex = 0; serverItemIndex <serverItems.Count; serverItemIndex ++)
				{
					for(int clientAwardIndex = 0; clientAwardIndex < clientAwards.Count; clientAwardIndex ++)
					{
						if(clientAwards[clientAwardIndex].rewardType == serverItems[serverItemIndex].item.type)
						{
							// Only the first client reward of a matching type with equal amount
							// stops the search; a same-type reward with a different amount is
							// reported even if a later one matches.
							if(clientAwards[clientAwardIndex].rewardAmount == serverItems[serverItemIndex].item.quantity)
							{
								break;
							}
							else
							{
								// The server item's quantity isn't the same as what the client said it should be
								CIEDebug.Assert(false, "A mismatch in data has happened in the awards returned from server and the rewards given client side.");
							}
						}
					}
				}
			}
			else
			{
				// The serverItem's count doesn't match the count of what the client believes should be given
				CIEDebug.Assert(false, "The count for the number of awards returned from server don't match the count for the number of rewards given client.");
			}
		}


		/// <summary>
		/// Player has logged back in and wants to retieve a quest that has been succeeded.
		/// </summary>
		/// <param name="questId"></param>
		public void CollectQuest( int questId )
		{
			// find the active quest for the id
			ActiveQuest active = null;
			for( int i = 0; i < m_activeQuests.Count; i++ )
			{
				if( questId == m_activeQuests[i].idHash )
				{
					active = m_activeQuests[i];
					break;
				}
			}

			if( active != null )
			{
				// if all goals are complete, remove this quest from the active quest list and run quest succeed effects
				if( GetNumGoalsCompleted( active.idHash ) >= active.activeGoals.Count )
				{
                    HandleOutcome( active.linkedQuest.successOutcome );

					// run callbacks for quest collected
					for( int k = 0; k < m_questCollectedCallbacks.Count; k++ )
					{
						m_questCollectedCallbacks[k].Invoke( active );
					}
					
					// The quest leaves the list before the save runs, so the saved data no longer
					// holds it.
					m_activeQuests.Remove( active );

					// The quest's notification is removed after it leaves the list, which only
					// reads its flag.
					setNotificationToOff(active);
			
					if(WELBEREXRandomQuestManager.Instance.IsRandom(active.linkedQuest.questName))
					{
						WELBEREXRandomQuestManager.Instance.DeleteRandomFromQuest(active.linkedQuest.questName);
					}

                    // save the game using the callback system
                    for ( int j = 0; j < m_saveTriggerCallbacks.Count; ++j )
                    {
                        m_saveTriggerCallbacks[j].Invoke();
                    }

					if(m_activeQuests.Count == 0)
					{
						HudManager.Instance.QuestHud.SetQuest(null);
					}
					else
					{
						HudManager.instance.QuestHud.SetQuest( m_activeQuests[0] );
					}
				}
			}
		}
		
		
		/// <summary>
		/// resets a goal linked to the quest if it has been completed/succeeded
		/// </summary>
		public void ResetGoal( int questId, int typeId, int dataHash )
		{
			for ( int i = 0; i < m_activeQuests.Count; i++ )
			{
				if( m_activeQuests[i].idHash == questId )
				{
					for ( int j = 0; j < m_activeQuests[i].activeGoals.Count; j++ )
					{
						// Only the first goal matching the type and first hash is reset, and the
						// method returns after it.
						if( m_activeQuests[i].activeGoals[j].linkedGoal.goalTypeName.Hash() == typeId &&
						    m_activeQuests[i].activeGoals[j].linkedGoal.goalHashValue1.Hash() == dataHash )
						{
							m_activeQuests[i].activeGoals[j].currentStatus = GoalStatus.Incomplete;
							m_activeQuests[i].activeGoals[j].progressCount = 0;
							
							// run callbacks for goal reset
							for( int k = 0; k < m_goalResetCallbacks.Count; k++ )
							{
								m_goalResetCallbacks[k].Invoke( m_activeQuests[i].activeGoals[j] );
							}

							for( int k = 0; k < m_saveTriggerCallbacks.Count; ++k )
							{
								m_saveTriggerCallbacks[k].Invoke();
							}
							return;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Gets the remaining time on the quest.
		/// </summary>
		/// <returns>The quest time remaining.</returns>
		/// <param name="quest">Quest.</param>
		public uint GetQuestTimeRemaining( ActiveQuest quest )
		{
			if ( quest == null )
			{
				return uint.MaxValue;
			}

			int numGoalsCompleted = 0;
			for ( int i = 0; i < quest.activeGoals.Count; i++ )
			{
				if( quest.activeGoals[i].currentStatus == GoalStatus.Complete )
				{
					numGoalsCompleted++;
				}
			}

			// A fail time of 0 means no time limit, and a fully complete quest never expires; both
			// give uint.MaxValue, which ActiveQuestInsert treats as untimed.
			if ( quest.linkedQuest.failTime == 0 || numGoalsCompleted >= quest.activeGoals.Count )
			{
				return uint.MaxValue;
			}

			uint timeNow = gtHelpers.SecondsSince1970();
			// With absoluteTime set, failTime is a fixed point in seconds since 1970; otherwise it
			// is a duration counted from the quest's start time.
			if ( quest.linkedQuest.absoluteTime )
			{
				if ( timeNow >= quest.linkedQuest.failTime )
				{
					return 0;
				}
				else
				{
					return (uint)quest.linkedQuest.failTime - timeNow;
				}
			}
			else
			{
				if ( timeNow >= quest.startTime + quest.linkedQuest.failTime )
				{
					return 0;
				}
				else
				{
					// Example: startTime 1000, failTime 600 and now 1300 leave 300 seconds.
					return quest.startTime + (uint)quest.linkedQuest.failTime - timeNow;
				}
			}
		}
		
		
		/// <summary>
		/// Checks whether any quest time limits have been reached
		/// Each quest is ordered to ensure that removing them as time runs out means we never go out of order
		/// </summary>
		public void CheckQuestExpiries() 
		{
			for( int i = 0; i < m_activeQuests.Count; i++ )
			{
				ActiveQuest active = m_activeQuests[i];
				
				if ( GetQuestTimeRemaining( active ) == 0 )
				{
					// end quest goal telemetry for incomplete goals
					for ( int j = 0; j < active.activeGoals.Count; j++ )
					{
						ActiveGoal goal = active.activeGoals[j];
						if ( goal.currentStatus != GoalStatus.Complete )
						{
							WELBEREXGameManager.Instance.LogEndQuestGoal( active, goal, "timeout" ); // success or timeout for end reason
						}
					}

					// The flag must be false before SendFinishQuest so that the fail rewards are
					// sent.
					active.linkedQuest.questSucceeded = false;
					SendFinishQuest( active );

					// handle quest fail outcome
					HandleOutcome( active.linkedQuest.failOutcome );

					// run callbacks for quest fail
					for( int k = 0; k < m_questFailedCallbacks.Count; k++ )
					{
						m_questFailedCallbacks[k].Invoke( active );
					}

					// The post-decrement keeps the index on the next quest after removal, so every
					// expired quest in one pass is handled.
					m_activeQuests.RemoveAt( i-- );

					// save the game using the callback system
					for ( int j = 0; j < m_saveTriggerCallbacks.Count; ++j )
					{
						m_saveTriggerCallbacks[j].Invoke();
					}
				}
			}
		}
	}
}
