using UnityEngine;
using System;
using System.Collections.Generic;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;


namespace pellaNo.GameSystems
{
	//Tasks are any action the player can complete to advance task gameplay.
	//Tasks are usually completed after a certain number of actions (for example: 3 clicks, 5 taps, etc...),
	//but tasks can also be completed instantly, or after other events which are not directly triggered by player input.
	public class Task : MonoBehaviour
    {
        //Define the task type string.
        private const string taskTableTypeId = "TKSD";

        /// <summary>
        /// Unused in the code shown; kept beside the table type id as a naming constant.
        /// </summary>
        private const string taskTableNamePrefix = "task_data";

        //Define the ptype version.
        private const int    variableTableVersion = 1;

        private TaskDefinition taskDefinition;
        public TaskDefinition Definition {						//The definition is basically the string name of the task, the definition tells us how much to wait, etc...
            set { taskDefinition = value; }
            get { return taskDefinition; }
        }
        private TaskSaveData   saveData;							//Used to save the task so that the player doesn't have to redo it upon opening the app.
        public  TaskSaveData   SaveData {
            set { saveData = value; }
            get { return saveData; }
        }
        public string TaskDefinitionId;
		
		private gtTaskManager.TaskCompletedCallback taskCompleteCallback;
		private Bubble taskBubble;

        public HuntPeck HuntAndPeck;

        public string CostarId = string.Empty;

		protected static object taskMutex = new object();

        //Tasks register with the Task Manager.
        public virtual void Start()
        {
            // Registering from Start means the definition and save data must already be assigned,
            // or the setup below is skipped.
            Register();
        }
		public void Register(){
            if (gtStaticComponent<gtTaskManager>.Exists())
            {
                // The callback returned here is invoked unconditionally in CompleteTask, so a task
                // that never registered will fail on completion.
                taskCompleteCallback = gtStaticComponent<gtTaskManager>.Instance.RegisterTask(this);
            }

            // Without a definition or save data there is nothing to configure, so the bubble is
            // never created on this path.
            if (this.taskDefinition == null || this.saveData == null)
            {
                return;
            }
			
			// Add tasks place furniture, props, instruments or friends rather than counting
			// clicks; they never pass CheckVarReqs and so never become available.
			if (this.taskDefinition.CategoryId == "add_task")
            {
				if(taskBubble == null)
				{
					taskBubble = AddTaskBubble.Create(null, this.transform, this);
				}

				// Any nonzero value of the has_project variable counts as a started project.
				bool projectBegan = gtVariableTable.GetValue( gtHelpers.Hash("has_project") ) == 0 ? false : true;
				// Date, music video, concert and party add slots are hidden for the whole time a
				// project is running.
				if(		taskDefinition.AddType == "date" && projectBegan ||
						taskDefinition.AddType == "musicvideo" && projectBegan ||
						taskDefinition.AddType == "concert" && projectBegan ||
						taskDefinition.AddType == "party" && projectBegan)
				{
					SetActive(false);
				}
				else
				{
					bool projectCreated = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject != null;
					bool projectEditing = projectCreated && gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.basicData.stage == (int)WELBEREXProjectConstants.Stage.PRECONCERT;
					bool projectCasting = projectCreated && gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.basicData.stage == (int)WELBEREXProjectConstants.Stage.CASTING;

					// Set-dressing slots are shown only with no project or while the project is in
					// PRECONCERT.
					if(		taskDefinition.AddType == "furniture" || taskDefinition.AddType == "prop" || taskDefinition.AddType == "instrument")
					{
						if(!projectCreated || projectEditing)
							SetActive(true);
						else
							SetActive(false);
					}
					else if(taskDefinition.AddType == "friend")
					{
						// Friend slots are shown only while the active project is CASTING.
						if( projectCreated && projectCasting )
							SetActive(true);
						else
							SetActive(false);
					}
					else
					{
						SetActive(true);
					}
				}
            
	            // In a scene that can be owned, furniture slots follow ownership and override the
	            // project rules above.
	            if(StaticDataManager.Instance.OwnablePropertiesByName.ContainsKey(gtGameManager.currentLocation.SceneName)){
		            if(gtGameManager.currentLocation.ownsProperty && taskDefinition.AddType == "furniture"){
			            SetActive(true);
		            }else if(!gtGameManager.currentLocation.ownsProperty && taskDefinition.AddType == "furniture"){
			            SetActive(false);
		            }
	            }

                //Show the savedFurniture if it exists
                int referenceId = WELBEREXUtilities.GetFurnitureIdForTaskDefId(Definition.Id);
                // A matching scene inventory entry overrides the default furniture id; if several
                // match, the last one wins.
                for (int i = 0; i < WELBEREXGameManager.Instance.Player.SceneInventory.Count; i++)
                {
                    if (WELBEREXGameManager.Instance.Player.SceneInventory[i].PlacementButtonId == this.taskDefinition.Id)
                    {
                        referenceId = (int)WELBEREXGameManager.Instance.Player.SceneInventory[i].getSelectedItem().referenceId;
                    }
                }
                // Zero or below means no furniture is saved for this slot.
                if (referenceId > 0)
                    ((AddTaskBubble)taskBubble).ShowSavedFurniture((uint)referenceId);

                //Show the savedFriends if they exist
                AppProtos.Costar costar = gtStaticComponent<gtTaskManager>.Instance.checkForCostar(this.taskDefinition.Id);
                if(costar != null){
                    WELBEREXProjectController pControl = gtStaticComponent<ProjectManager>.Instance.ProjectController as WELBEREXProjectController;

                    if(pControl != null){
                        if(pControl.spawnWorkerHelperCostars != null){
                            // The Contains check stops repeated Register calls from adding the
                            // same costar twice.
                            if(!pControl.spawnWorkerHelperCostars.Contains(costar)){
                                pControl.spawnWorkerHelperCostars.Add(costar);
                                CostarId = costar.contactId;
                            }
                        }
                    }
                    ((AddTaskBubble)taskBubble).ShowAndSetupSavedFriends(costar.contactId);
                    // A slot already holding a friend is hidden even if the project rules opened
                    // it.
                    SetActive(false);
                }

			} else {
				if(taskBubble == null)
                {
                    // The first tap only activates the bubble; later taps on an activated bubble
                    // count as clicks.
                    EventDelegate onClickDelegate = new EventDelegate(() => {
                        if(((TaskBubble)taskBubble).TaskBubbleState == TaskBubble.e_TaskBubbleState.Activated)
                        {
                            if(Progress())
                                Progressed();
                        }
                        else if(!IsTaskCompleted())
                            ((TaskBubble)taskBubble).Activate();
                    });
                    var _taskBubble = TaskBubble.Create(onClickDelegate, this.transform, this);
                    _taskBubble.AddOnActivateCompleteDelegate( () => {
                        // The lambda reads the field, which is assigned just below before any
                        // activation can complete.
                        WELBEREXGameManager.SaveLastClickedTask(taskBubble.Task.TaskDefinitionId);
                        if (WELBEREXTutorialManager.Instance.IsRequestingBubbleTap())
                            WELBEREXTutorialManager.Instance.ExplainTapBubble();
                        else if (WELBEREXTutorialManager.Instance.IsSingingForPrivomex())
                            WELBEREXTutorialManager.Instance.ExplainTasks();
                    });
                    taskBubble = _taskBubble;
				}
			}

            // The saved state is applied last and overrides every SetActive call above.
            SetActive(saveData.isActive);
        }

        public virtual bool Progress()
        {
			// The lock is static, so clicks on all tasks are serialized through one mutex.
			lock (taskMutex) //Prevents the player from odd behavior.
			{
	            // Costs are checked and spent only while incomplete, so a finished task never
	            // charges again.
	            if( !IsTaskCompleted() && CheckAndSpendCosts() )
				{
	                ++saveData.totalClicks;

					gtStaticComponent<gtTaskManager>.Instance.TaskClickedWithId( taskDefinition, false );

					return true;
				}
			}

	        return false;
        }

        //Called either when this task is completed, OR when some other action changed the state of a bulletin board,
        //and we want to check to see if we're completed now.
        public virtual bool Progressed()
        {
            // The bubble is updated before completion so the final click is shown before the
            // complete state.
            taskBubble.UpdateProgress();
            if(IsTaskCompleted())
            {
                CompleteTask();
                return true;
            }
            return false;
        }

        public virtual void SetActive(bool isActive)
        {
            //If the task is not null (which is possible if code is called too early),
            //set the isActive status to what is wanted.
            if (saveData != null)
            {
                // The save data may be missing if this runs before assignment; the bubble is still
                // toggled.
                saveData.isActive = isActive;
            }
            
			if(taskBubble != null)
            {
				if(isActive){
					taskBubble.Open();
				}else{
					taskBubble.Close();
				}
            }
		}
        
        public virtual bool IsAvailable() 
        { 
            // Both sides are seconds since 1970; a cooldown still in the future keeps the task
            // unavailable.
            return CheckVarReqs() && saveData.cooldownLeft <= gtHelpers.SecondsSince1970(false);
        }

        public virtual bool IsActive() 
        { 
            return saveData.isActive;
        }

        public virtual bool IsDisabled() 
        { 
            // A task with a predecessor counts as disabled whenever it is inactive.
            return saveData.isDisabled || (!String.IsNullOrEmpty(Definition.PrevTaskId) && !IsActive());
        }

        public virtual void SetDisabled(bool disabled) 
        { 
            saveData.isDisabled = disabled; 
        }

        protected virtual bool IsTaskCompleted()
        {
            // With TotalClicks at zero or below, the task reads as complete before any click.
            return saveData.totalClicks >= Definition.TotalClicks;
        }

        protected virtual void CompleteTask()
        {
			if(gtStaticComponent<gtTaskManager>.Instance.DisplayedTaskRewardsById.ContainsKey(this.Definition.Id)){
				List<AppProtos.Reward> rewards = gtStaticComponent<gtTaskManager>.Instance.DisplayedTaskRewardsById[this.Definition.Id].rewards;

				for(int i = 0; i < rewards.Count; i++){
					var quantity = rewards[i].quantity;
					// Type 4 is handled as energy and capped so the reward never pushes energy
					// past the maximum.
					if (rewards[i].type == (AppProtos.AwardableEnum)4)
					{ //Award.Type=ENERGY
						// Example: 10 current, 5 reward, 12 max gives 15, which is capped to 12 -
						// 10 = 2.
						var generateQuantity = rewards[i].quantity + WELBEREXGameManager.Instance.Player.CurEnergy;
						// if amount of energy we want to generate + our current energy is >= our max energy, generate cappedQuantity. Else, generate full amount
						if (generateQuantity >= WELBEREXGameManager.Instance.Player.MaxEnergy)
						{
							var cappedQuantity = WELBEREXGameManager.Instance.Player.MaxEnergy - WELBEREXGameManager.Instance.Player.CurEnergy;
							// The capped amount is kept locally, so the shared displayed-reward
							// list keeps its full quantity.
							quantity = cappedQuantity;
							// if add the cappedQuantity (ie 0) we don't need to create any energy, so continue
							if (cappedQuantity == 0) continue;
						}
					}

					gtStaticComponent<gtRewardManager>.Instance.GenerateReward(gameObject.transform.position, 
						rewards[i].type, 
						quantity, -1, "task reward");
				}
			}
			else
			{
				gtLogger.LogWarning("No task reward definition was available for " + gameObject.name + " from server data (task has id=" + this.Definition.Id + "). "
                                  + "Execution will continue, but this shouldn't happen!");
			}
			
            // Variable changes are applied before quest events, so event handlers see the updated
            // values.
            foreach(TaskVarChange varChange in Definition.VarChanges){
                WELBEREXTaskEventHandler.VariableChange(varChange);
            }
            foreach(TaskEvent varEvent in Definition.Events){
                WELBEREXTaskEventHandler.QuestEvent(varEvent);
            }
            if(HuntAndPeck != null) HuntAndPeck.PlayAnimation();

			//We don't want the task to come back as soon as it goes away though.
			saveData.cooldownLeft = (uint)gtHelpers.SecondsSince1970(false) + 31536000; //One more year for a cool down
			// Resetting to zero makes the next attempt charge the first-time costs again.
			saveData.totalClicks = 0;
			   
			// A zero cooldown means one-shot; disabling before the callback stops the manager from
			// treating it as active again.
			if(Definition.Cooldown == 0)
				SetDisabled(true); //We disable before we close to make sure that we don't do any strange last minute checks for being active.
            if (WELBEREXTutorialManager.Instance.DidExplainTasks())
                WELBEREXTutorialManager.Instance.CompleteTask();
            if(gtSingleton<QuestDataManager>.Exists())
                gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("task"),Definition.TaskIdHash,0,0);
            taskCompleteCallback(this);
            taskBubble.CompleteTask();
            if (WELBEREXTutorialManager.Instance.IsExplainingTappingBubble())
                WELBEREXTutorialManager.Instance.ExplainTapFlowers();
        }


        private bool CheckVarReqs() 
        {
            if (taskDefinition == null)
            {
                return false;
            }
            if (taskDefinition.CategoryId == "add_task")
            {
                return false;
            }
            for (int i = 0; i < Definition.VarReqs.Count; i++)
            {
				int varValue = gtVariableTable.GetValue(Definition.VarReqs[i].NameHash);
                if (varValue < Definition.VarReqs[i].Min || varValue > Definition.VarReqs[i].Max)
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckAndSpendCosts() 
        {
            bool costCheck = true;

            // First-time costs are checked only before the first click and together with per-click
            // costs, so both must be affordable.
            if(saveData.totalClicks == 0)
            {
                for (int i = 0; i < Definition.FirstTimeCosts.Count; i++)
                {
                    costCheck = costCheck && gtGameManager.instance.CheckCost(Definition.FirstTimeCosts[i].Name, Definition.FirstTimeCosts[i].Amount);
                }
            }

            for (int i = 0; i < Definition.PerClickCosts.Count; i++)
            {
                costCheck = costCheck && gtGameManager.instance.CheckCost(Definition.PerClickCosts[i].Name, Definition.PerClickCosts[i].Amount);
            }

            // Nothing is spent unless every cost passes, so a failed check leaves resources
            // untouched.
            if (costCheck)
            {
				SpendCosts();       
            }

            return costCheck;
        }

        private void SpendCosts()
        {
            // This must run before totalClicks is incremented in Progress, or the first-time costs
            // would be skipped.
            if(saveData.totalClicks == 0)
            {
                for (int i = 0; i < Definition.FirstTimeCosts.Count; i++)
                {
                    gtGameManager.instance.SpendCost( this, Definition.FirstTimeCosts[i].Name, Definition.FirstTimeCosts[i].Amount);
                }
            }

            for (int i = 0; i < Definition.PerClickCosts.Count; i++)
            {
                gtGameManager.instance.SpendCost(this, Definition.PerClickCosts[i].Name, Definition.PerClickCosts[i].Amount);
            }
        }

        public void OnDestroy()
        {
            //callback removes itself from the list when this task is destroyed so we don't have a null callback on task clicks.
            if (gtStaticComponent<gtTaskManager>.Exists())
            {
                gtStaticComponent<gtTaskManager>.Instance.UnRegisterTask(this);
            }

            //removes all costar items created in AddTaskBubble so even if they arent used, they are discarded and neatly nuked
            if(!string.IsNullOrEmpty(CostarId))
            {
                AppProtos.Npc npc = null;
                int nID = 0;
                // A numeric costar id refers to a static NPC; any other id refers to a user NPC.
                if(Int32.TryParse(CostarId, out nID))
                    npc = NpcSkinApplier.GetNPCFromStaticData(nID);
                else
                    npc = NpcSkinApplier.GetUserNPC(CostarId);
                NpcSkinApplier.RemoveAllInstruments(ref npc);
            }
        }
    }
}
