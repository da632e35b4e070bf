using UnityEngine;
using System.Collections.Generic;
using System;
using pellaNo.Collections;
using pellaNo.GameSystems;
using pellaNo.Objects;
using pellaNo.Serialization;
using pellaNo.Utilities;
using MiniJSON;
using AppProtos;
using Task = pellaNo.GameSystems.Task;


namespace pellaNo.Manager
{
    public class gtTaskManager : gtStaticComponent<gtTaskManager>
    {
        // Must stay in sync with the one in the game server
        private const string taskManagerTypeId = "TMSD";
        private const string taskManagerName = "task_manager";
        private const int taskManagerVersion = 2;
        /// <summary>
        /// UTC ticks at which the next click batch is due.
        /// </summary>
        private long nextTaskClickBatchSendTime = 0;
        public string TaskSrcFolder = null;
        /// <summary>
        /// Null until OnAwake builds it. GetActiveCategory reads it without a null check.
        /// </summary>
        private TaskManagerSaveData saveData = null;
        private LoadedTaskFile activeTaskFile = null;
        private List<LoadedTaskFile> loadedTaskFiles = new List<LoadedTaskFile>();
        private List<DisplayedTask> DisplayedQuestTaskRewards = new List<DisplayedTask>();
        private List<DisplayedTask> DisplayedProjectTaskRewards = new List<DisplayedTask>();
        /// <summary>
        /// Filled at login and rebuilt by SetDisplayedTaskRewards. A click batch reads it for
        /// reward checks.
        /// </summary>
        public Dictionary<int, AppProtos.DisplayedTask> DisplayedTaskRewardsById = new Dictionary<int, AppProtos.DisplayedTask>();

        /// <summary>
        /// A registered task in an active category sits in at most one of the next three lists.
        /// Disabled tasks sit in none.
        /// </summary>
        private List<Task> registeredTasks = new List<Task>();
        private List<Task> activeTasks = new List<Task>();
        private List<Task> availableTasks = new List<Task>();
        private List<Task> unavailableTasks = new List<Task>();

        // Probably have other tasks that complete for different reasons, so keep a list of callback delegates
        public delegate void TaskCompletedCallback(Task task);
        /// <summary>
        /// Callbacks run in the order they were added. A callback added twice runs twice, and each
        /// Remove takes out one copy.
        /// </summary>
        private List<TaskCompletedCallback> taskCompleteCallbacks = new List<TaskCompletedCallback>();

        // Keep track of Clicks that need to be sent to the server.
        // We are using a dictionary, so if there is an awared item in the definition it only rewards them once regardless of the number of clicks....
        private Dictionary<int, TaskDefinition> clickedTaskDefs = new Dictionary<int, TaskDefinition>();
        // Holds the clicks of already sent task objects
        private Dictionary<int, DisplayedTask> sentClickedTaskDefs = new Dictionary<int, DisplayedTask>();

        /*
         * This is dumb when we really need to break tasks down by project and store this for
         * the server. But right now everytime we can get costars, it is from a Task. If people
         * can get costars from different things, then we need to break this up in that way.
         */
        Dictionary<int, Costar> nextSceneCostars = new Dictionary<int, Costar>();

        // arrays of instances of tasks that have the PlaceInstrument component on them.
        public List<pellaNo.GameSystems.Task> InstrumentPlacementTasks = new List<pellaNo.GameSystems.Task>();

        public override void OnPreSceneChange(string sceneName)
        {
            // If this is a new task file for this scene, read it prior to the tasks being registered, but after the previous one was already saved by Task.OnDestroy
            setActiveTaskFile(sceneName);
        }

        public override void OnSceneChange()
        {
            // When the scene load is skipped, the tasks are taken back in through Register.
            // registeredTasks is emptied first so that the duplicate-id check in RegisterTask does
            // not refuse these same tasks, and the copy keeps them reachable during the loop.
            if (gtGameManager.instance.isSkippingSceneLoad == true)
            {
                List<Task> tempTasksList = new List<Task>();
                tempTasksList.AddRange(registeredTasks);
                registeredTasks.Clear();
                for (int i = 0; i < tempTasksList.Count; i++)
                {
                    Task task = tempTasksList[i] as Task;
                    task.Register();
                }
            }
        }

        protected override void OnStart()
        {
            // If there is an active task file for this scene, use it
            setActiveTaskFile(Application.loadedLevelName);
        }

        protected override void OnUpdate()
        {
            // Check unavailable tasks to see if any have become available now
            for (int i = 0; i < unavailableTasks.Count; i++)
            {
                Task task = unavailableTasks[i];
                if (task.IsAvailable())
                {
                    TaskBecameAvailable(task);
                    // Both move paths in TaskBecameAvailable take the task out of
                    // unavailableTasks, which shifts the later entries down by one. Stepping back
                    // keeps the next entry from being skipped.
                    i--;
                }
            }

            // Times are compared in UTC ticks of 100 ns. The next deadline is set before sending,
            // so the interval counts from now. An interval of 30 seconds adds 300,000,000 ticks.
            if (this.nextTaskClickBatchSendTime < gtHelpers.GetUTCTime().Ticks)
            {
                this.nextTaskClickBatchSendTime = gtHelpers.GetUTCTime().AddSeconds(StaticDataManager.Instance.GameConstants.taskClickBatchIntervalInSeconds).Ticks;
                this.SendTaskClickedBatch();
            }
        }

        protected override void OnAwake()
        {
            // OnStart repeats this call for the same scene, and that second call is served from
            // the cache.
            setActiveTaskFile(Application.loadedLevelName);

            this.nextTaskClickBatchSendTime = gtHelpers.GetUTCTime().AddSeconds(StaticDataManager.Instance.GameConstants.taskClickBatchIntervalInSeconds).Ticks;

            // Save data is built only once. Project tasks go first, then goal tasks, then
            // completed quests, and each step reuses categories created by the earlier ones.
            if (saveData == null)
            {
                saveData = new TaskManagerSaveData();

                // Get all tasks that make up a project and create a corresponding category for each.
                if (PlayerLoginValues.Instance.User.currentProject != null)
                {
                    // Project task stuff
                    Project project = StaticDataManager.Instance.GetProject((uint)PlayerLoginValues.Instance.User.currentProject.projectId);
                    // Task groups from every working scene of the project are gathered into one
                    // list, so a category name is matched against groups from all scenes.
                    List<TaskGroup> taskGroups = new List<TaskGroup>();
                    for (int i = 0; i < project.workingScenes.Count; i++)
                    {
                        taskGroups.AddRange(project.workingScenes[i].taskGroups);
                    }
                    RestoreTasks(PlayerLoginValues.Instance.User.currentProject.displayedTasks, TaskTypes.Project, taskGroups);

                    for (int i = 0; i < PlayerLoginValues.Instance.User.currentProject.displayedTasks.Count; i++)
                    {
                        // Dictionary.Add throws if the same taskId appears twice in
                        // displayedTasks.
                        this.DisplayedTaskRewardsById.Add(PlayerLoginValues.Instance.User.currentProject.displayedTasks[i].taskId, PlayerLoginValues.Instance.User.currentProject.displayedTasks[i]);
                    }
                    // This keeps the login list itself, so a later SetDisplayedTaskRewards for
                    // quests rebuilds the map from this same list.
                    DisplayedProjectTaskRewards = PlayerLoginValues.Instance.User.currentProject.displayedTasks;
                }

                // Do the same as above but for any goal tasks
                RestoreTasks(PlayerLoginValues.Instance.User.goalTasks, TaskTypes.Quest, null);

                // Grab the last goals off a completed quest, get the "task" type goals and load the tasks up, and set them disabled.
                // This prevents the player from adding tasks from a previous goal into the next goal.
                // Create completed category (always active), add tasks to category, add tasks to TM's SaveData---marked as completed

                for (int i = 0; i < PlayerLoginValues.Instance.User.completedQuests.Count; ++i)
                {
                    Quest quest = StaticDataManager.Instance.GetQuest((uint)PlayerLoginValues.Instance.User.completedQuests[i]);
                    for (int j = 0; j < quest.goals.Count; ++j)
                    {
                        Goal goal = quest.goals[j];
                        if (goal.type == Goal.Type.task)
                        {
                            // Goals whose scene has no static task list are skipped.
                            if (StaticDataManager.Instance.TasksFromSceneName.ContainsKey(goal.sceneName))
                            {
                                //Find static task
                                int taskId = gtHelpers.Hash(goal.value1);
                                AppProtos.Task task = null;
                                List<AppProtos.Task> tasksForScene = StaticDataManager.Instance.TasksFromSceneName[goal.sceneName];
                                for (int k = 0; k < tasksForScene.Count; ++k)
                                {
                                    // Tasks are matched by comparing the hash of uniqueId with the
                                    // hash of goal.value1, not by comparing the strings.
                                    if (gtHelpers.Hash(tasksForScene[k].uniqueId) == taskId)
                                    {
                                        task = tasksForScene[k];
                                        break;
                                    }
                                }

                                //Make a task save Data
                                List<TaskCategory> completeCategories = task.categories;
                                // Each category gets its own save entry. Clicks are set to the
                                // full count and the entry is marked done and disabled, so a task
                                // from a finished quest is neither restored as active nor as
                                // waiting.
                                for (int k = 0; k < completeCategories.Count; ++k)
                                {
                                    TaskSaveData taskSaveData = new TaskSaveData();
                                    taskSaveData.totalClicks = (int)task.clicks;
                                    taskSaveData.cooldownLeft = 0;
                                    taskSaveData.isActive = false;
                                    // set the task as disabled
                                    taskSaveData.isDisabled = true;

                                    // Uses the same name-hash key as RestoreTask, so a category
                                    // restored from goal tasks above is reused rather than
                                    // duplicated.
                                    int _activeCategoryId = gtHelpers.Hash(completeCategories[k].categoryName); //<-- Used for Dictionary<ACTIVE_CATEGORY_ID
                                    //See if a TaskCategory exist for this
                                    ActiveCategory activeCategory = this.GetActiveCategory(_activeCategoryId);
                                    if (activeCategory == null) //Make a new TaskCategory
                                    {
                                        activeCategory = new ActiveCategory();

                                        activeCategory.activeCategoryId = _activeCategoryId;
                                        // Quest-typed with no cap, so any number of these tasks
                                        // could be active together.
                                        activeCategory.activeCategoryType = TaskTypes.Quest; // we need it all in a row at once (aka: a complete task... versus a 'do only one' or 'do only X' type of category...)
                                        activeCategory.maxActiveTasks = int.MaxValue; //We don't care if X tasks are active in this category

                                        activeCategory.taskSaveData = new gtHashTable<TaskSaveData>();
                                        activeCategory.taskSaveData.Add(taskId, taskSaveData);
                                        this.saveData.activeCategories.Add(activeCategory);

                                    }
                                    else //Add the task to the existing TaskCategory
                                    {
                                        activeCategory.taskSaveData.Add(taskId, taskSaveData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds category save data from server task state. A task is restored only under
        /// categories whose name matches a task group's uniqueId, and that group's displayTotal
        /// becomes the category cap. With null taskGroups, as for quests, every category is
        /// restored with no cap.
        /// </summary>
        private void RestoreTasks(List<AppProtos.DisplayedTask> tasks, TaskTypes type, List<AppProtos.TaskGroup> taskGroups)
        {

            Dictionary<string, TaskSaveData> completedTask = new Dictionary<string, TaskSaveData>();

            for (int i = 0; i < tasks.Count; ++i)
            {
                DisplayedTask task = tasks[i];
                AppProtos.Task taskStatic = StaticDataManager.Instance.Task[(uint)task.taskId];

                List<TaskCategory> activeCategories = taskStatic.categories;
                for (int j = 0; j < activeCategories.Count; ++j)
                {
                    if (taskGroups != null)
                    {
                        for (int k = 0; k < taskGroups.Count; k++)
                        {
                            // A category that matches no task group gets no save entry for this
                            // task.
                            if (activeCategories[j].categoryName == taskGroups[k].uniqueId)
                            {
                                RestoreTask(taskStatic, task, activeCategories[j], type, ref completedTask, taskGroups[k].displayTotal);
                            }
                        }
                    }
                    else
                    {
                        RestoreTask(taskStatic, task, activeCategories[j], type, ref completedTask, int.MaxValue);
                    }

                }
            }

            // an extra loop through to activate any tasks with finished previous tasks.
            for (int i = 0; i < tasks.Count; ++i)
            {
                AppProtos.Task taskStatic = StaticDataManager.Instance.Task[(uint)tasks[i].taskId];
                // completedTask holds only tasks from this same list. That is why this runs as a
                // second pass: a previous task may come later in the list than the task that
                // follows it.
                if (string.IsNullOrEmpty(taskStatic.previousTaskId) == false && completedTask.ContainsKey(taskStatic.previousTaskId))
                {
                    for (int j = 0; j < taskStatic.categories.Count; j++)
                    {
                        int activeCategoryID = gtHelpers.Hash(taskStatic.categories[j].categoryName);
                        int id = gtHelpers.Hash(taskStatic.uniqueId);

                        ActiveCategory ac = this.GetActiveCategory(activeCategoryID);
                        if (ac != null)
                        {
                            // As in SetTaskSaveData, a null result means this category has no
                            // entry for the id.
                            TaskSaveData taskSaveData = ac.taskSaveData[id];
                            if (taskSaveData != null)
                            {
                                taskSaveData.isActive = true;
                            }
                        }
                    }
                }
                // if the task isn't in the previous task list, and it has a previous task, then do not activate.

            }
        }

        private void RestoreTask(AppProtos.Task task, DisplayedTask dispTask, AppProtos.TaskCategory category, TaskTypes type, ref Dictionary<string, TaskSaveData> completedTask, int displayTotal)
        {
            TaskSaveData taskSaveData = new TaskSaveData();
            taskSaveData.totalClicks = dispTask.clickedCount;
            taskSaveData.cooldownLeft = 0;
            taskSaveData.isActive = false;
            taskSaveData.isDisabled = false;

            if (dispTask.dateLastCompleted != 0)
            {
                // cooldownLeft holds the absolute second at which the cooldown ends, not a
                // remaining duration. Milliseconds are turned into seconds before the cooldown is
                // added: 5,000,000 ms becomes 5,000 s, and with a cooldown of 600 the value is
                // 5,600. totalClicks goes back to 0 for the next round.
                completedTask[task.uniqueId] = taskSaveData;
                taskSaveData.cooldownLeft = (uint)((dispTask.dateLastCompleted / 1000) + task.cooldown);
                taskSaveData.totalClicks = 0;
            }
            else if (taskSaveData.totalClicks == task.clicks)
            {
                taskSaveData.isActive = false;
                taskSaveData.isDisabled = true;
            }
            else if (taskSaveData.totalClicks > 0)
            {
                // if the player has already clicked the task/is working on it, then mark it as active.
                taskSaveData.isActive = true;
            }

            int activeCategoryId = gtHelpers.Hash(category.categoryName); //<-- Used for Dictionary<ACTIVE_CATEGORY_ID
            int id = gtHelpers.Hash(task.uniqueId);
            //See if a TaskCategory exist for this
            ActiveCategory activeCategory = GetActiveCategory(activeCategoryId);
            if (activeCategory == null) //Make a new TaskCategory
            {
                activeCategory = new ActiveCategory();

                activeCategory.activeCategoryId = activeCategoryId;
                activeCategory.activeCategoryType = type;
                // The cap is taken from whichever task first creates the category. Later tasks in
                // the same category do not change it.
                activeCategory.maxActiveTasks = displayTotal;
                activeCategory.taskSaveData = new gtHashTable<TaskSaveData>();
                activeCategory.taskSaveData.Add(id, taskSaveData);
                this.saveData.activeCategories.Add(activeCategory);

            }
            else //Add the task to the existing TaskCategory
            {
                activeCategory.taskSaveData.Add(id, taskSaveData);
            }
        }

        public override void SceneObjectDestroyed()
        {
            // Detaches the level-up hook before the base teardown runs.
            WELBEREXGameManager.Instance.Player.PotentialLevelUp -= SendTaskClickedBatch;
            base.SceneObjectDestroyed();
        }


        /// <summary>
        /// Certain objects have task definitions embedded into them that names a scene task file that is different than the current scene's file.
        /// This function now reads each different scene file as it is found in the correct order.
        /// </summary>
        private void setActiveTaskFile(String sceneName)
        {
            // Check for loaded tasks per scene prior to making a file request every scene change.
            for (int i = 0; i < loadedTaskFiles.Count; ++i)
            {
                // Files are cached by scene name. A scene that was seen before switches back
                // without loading again.
                if (sceneName == loadedTaskFiles[i].Filename)
                {
                    activeTaskFile = loadedTaskFiles[i];
                    return;
                }
            }

            //Did not have one Load it
            if (this.LoadTaskFile(sceneName) != BlErrorCode.kSuccess)
            {
                //Try to Read it from the static data
                ParseSceneTaskData(sceneName);
            }
        }


        // ==================== MANAGEMENT FUNCTIONS ==================== //

        /// <summary>
        /// Add a new callback to be called when any task is completed
        /// </summary>
        public void AddTaskCompleteCallback(TaskCompletedCallback callback)
        {
            taskCompleteCallbacks.Add(callback);
        }

        /// <summary>
        /// Remove a callback for task completing
        /// </summary>
        public void RemoveTaskCompleteCallback(TaskCompletedCallback callback)
        {
            taskCompleteCallbacks.Remove(callback);
        }

        /// <summary>
        /// Returns the completion callback, or null when the task has no definition or its
        /// Definition.Id is already registered. A task whose category is not active is registered,
        /// but it is placed in none of the three lists.
        /// </summary>
        public TaskCompletedCallback RegisterTask(Task task)
        {
            bool isValid = SetTaskDefinition(task);
            if (!isValid)
            {
                return null;
            }

            for (int i = 0; i < registeredTasks.Count; i++)
            {
                // Duplicates are detected by the int Id, not by TaskId. The check runs after
                // SetTaskDefinition, so a rejected task still has its Definition set.
                if (registeredTasks[i].Definition.Id == task.Definition.Id)
                {
                    gtLogger.LogWarning("Duplicate task found: " + task.Definition.Id);
                    return null;
                }
            }

            registeredTasks.Add(task);

            ActiveCategory activeCategory = GetActiveCategory(task.Definition.CategoryIdHash);
            if (activeCategory != null) //Active category
            {
                // No save data is attached and no list is touched while the project is inactive
                // for this scene.
                if (activeCategory.activeCategoryType == TaskTypes.Project && !gtStaticComponent<ProjectManager>.Instance.IsAProjectActiveForCurrentScene)
                {
                    // Still hook up the callback even for a deactivated project so we can mark it complete when the player removes the project.
                    return TaskCompleted;
                }

                SetTaskSaveData(task, activeCategory);
                if (task.IsActive())
                {
                    MoveTaskToActive(task);
                }
                else if (!task.IsDisabled())
                {
                    MoveTaskToUnavailable(task);
                }
            }
            return TaskCompleted;
        }

        /// <summary>
        /// Set the definition for the Task based on the TaskDefinitionId
        /// </summary>
        /// <returns>True if the definition was found, otherwise false</returns>
        private bool SetTaskDefinition(Task task)
        {
            // The first definition whose TaskId matches wins. ParseTaskJson and ParseSceneTaskData
            // emit one definition per category under the same TaskId, so a task registered here
            // always gets the definition of its first listed category.
            if (activeTaskFile == null)
            {
                gtLogger.LogError("manager", "The current scene \"{0}\" has Task components " +
                                  "defined in it but does not have a task JSON file with the same name in the directory \"{1}\"",
                                  gtGameManager.currentLocation.SceneName, TaskSrcFolder);
                return false;
            }

            for (int i = 0; i < activeTaskFile.Definitions.Count; i++)
            {
                if (activeTaskFile.Definitions[i].TaskId == task.TaskDefinitionId)
                {
                    task.Definition = activeTaskFile.Definitions[i];
                    break;
                }
            }
            if (task.Definition == null)
            {
                gtLogger.LogError("manager", "Could not find a task definition with the id \"{0}\"" +
                                  " in the task JSON file \"{1}\"", task.TaskDefinitionId, activeTaskFile.Filename);
                return false;
            }

            return true;
        }

        public enum DisplayedTaskType
        {
            QuestTasks,
            ProjectTasks
        }

        public void SetDisplayedTaskRewards(List<AppProtos.DisplayedTask> tasks, DisplayedTaskType typeOfTasks)
        {
            if (typeOfTasks == DisplayedTaskType.QuestTasks)
            {
                this.DisplayedQuestTaskRewards = tasks;
            }
            else if (typeOfTasks == DisplayedTaskType.ProjectTasks)
            {
                this.DisplayedProjectTaskRewards = tasks;
            }

            // A new dictionary is built rather than the old one being cleared, so any earlier
            // reference to the old map is left unchanged. Project entries go in first, so on a
            // shared taskId the project entry wins and the quest entry is skipped.
            this.DisplayedTaskRewardsById = new Dictionary<int, AppProtos.DisplayedTask>();

            for (int i = 0; i < this.DisplayedProjectTaskRewards.Count; i++)
            {
                AppProtos.DisplayedTask displayedTask = this.DisplayedProjectTaskRewards[i];
                if (!this.DisplayedTaskRewardsById.ContainsKey(displayedTask.taskId))
                {
                    this.DisplayedTaskRewardsById.Add(displayedTask.taskId, displayedTask);
                }
            }

            for (int i = 0; i < this.DisplayedQuestTaskRewards.Count; i++)
            {
                AppProtos.DisplayedTask displayedTask = this.DisplayedQuestTaskRewards[i];
                if (!this.DisplayedTaskRewardsById.ContainsKey(displayedTask.taskId))
                {
                    this.DisplayedTaskRewardsById.Add(displayedTask.taskId, displayedTask);
                }
            }
        }

        public void saveNextLocationCostars(List<Costar> costars)
        {
            // Add throws on a duplicate taskId. The whole map is replaced on every call.
            Dictionary<int, AppProtos.Costar> nextCostars = new Dictionary<int, AppProtos.Costar>();

            for (int i = 0; i < costars.Count; i++)
            {
                nextCostars.Add(costars[i].taskId, costars[i]);
            }

            nextSceneCostars = nextCostars;
        }

        /// <summary>
        /// Checks the list of currently saved costars to see if one matches the passed in taskId
        /// return Null if no match, the costar if it exists
        /// </summary>
        public AppProtos.Costar checkForCostar(int taskId)
        {

            if (nextSceneCostars.ContainsKey(taskId))
            {
                return nextSceneCostars[taskId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This function should be called when we level up and just prior to closing the application. We check the proper flags before
        /// sending the batch so that we can call this liberally.
        /// </summary>
        public void SendTaskClickedBatch()
        {
            // Queues nothing and sends whatever is queued. With an empty queue no request is made.
            TaskClickedWithId(null, true);
        }

        /// <summary>
        /// Has the server acknowledge that the player has clicked on a task.
        /// Since we don't completely trust the client to send us good data, we must have the server do all of the validation.
        /// </summary>
        public void TaskClickedWithId(TaskDefinition taskDef, bool SendBatch = false)
        {
            // If we were passed a valid task click, add it to the dictionary
            if (null != taskDef)
            {
                // Make a copy of the taskdef in case it gets modified
                TaskDefinition taskDefCopy = new TaskDefinition();
                // Only Id, Rewards and TotalClicks are copied. In the queued copy, TotalClicks is
                // reused as a click counter: the first click sets it to 1 and each further click
                // adds one. Three clicks on id 7 become taskIds 7, 7, 7 when the batch is sent.
                taskDefCopy.Id = taskDef.Id;
                taskDefCopy.Rewards = taskDef.Rewards;
                taskDefCopy.TotalClicks = taskDef.TotalClicks;

                if (this.clickedTaskDefs.ContainsKey(taskDefCopy.Id))
                {
                    TaskDefinition tempTask = this.clickedTaskDefs[taskDefCopy.Id];
                    tempTask.TotalClicks++;
                    this.clickedTaskDefs[taskDefCopy.Id] = tempTask;
                }
                else
                {
                    taskDefCopy.TotalClicks = 1;
                    this.clickedTaskDefs.Add(taskDefCopy.Id, taskDefCopy);
                }
            }

            //Handle batching if needed
            if (SendBatch)
            {
                List<int> taskIds = new List<int>();
                List<int> keysList = this.clickedTaskDefs.KeysAsList();
                for (int i = 0; i < keysList.Count; i++)
                {
                    TaskDefinition tempTask = this.clickedTaskDefs[keysList[i]];
                    for (int j = 0; j < tempTask.TotalClicks; j++)
                    {
                        taskIds.Add(tempTask.Id);
                    }

                    // The expected rewards for a task are recorded only once, on its first send
                    // that has a displayed entry. They stay until a response names that taskId.
                    if (this.DisplayedTaskRewardsById.ContainsKey(tempTask.Id) && !this.sentClickedTaskDefs.ContainsKey(tempTask.Id))
                    {
                        this.sentClickedTaskDefs.Add(tempTask.Id, this.DisplayedTaskRewardsById[tempTask.Id]);
                    }
                    // Keys come from a list taken before the loop, so entries can be removed from
                    // clickedTaskDefs while looping. Clicks leave the queue before the request is
                    // made, and the error callback only logs, so clicks from a failed request are
                    // not queued again.
                    this.clickedTaskDefs.Remove(keysList[i]);
                }

                // if we have items that need to be sent lets make the rest call.
                if (taskIds.Count > 0)
                {
                    this.SendBatchedClicks(taskIds);
                }
            }
        }

        /// <summary>
        /// Send batches of clicked tasks to the server. This task is abstract away to shield from the rest of the game
        /// </summary>
        private void SendBatchedClicks(List<int> clickedTaskIds)
        {
            var taskClickBatch = new RestTaskClickBatch(clickedTaskIds, this.DisplayedTaskRewardsById,
                this.RestSendBatchedClicksSuccess, this.RestSendBatchedClicksError);
            NetworkRestCenter.Instance.Execute(taskClickBatch);
        }

        void RestSendBatchedClicksError(Error error)
        {
            gtLogger.LogError("Error on Rest call. Error message: " + error.message);
        }

        void RestSendBatchedClicksSuccess(TaskClickBatchResponse restTaskClickBatchResponse, Dictionary<int, DisplayedTask> taskRewardsById)
        {
            // On success the steps run in this order: level awards, player skills, NPC skill
            // balances, skill awards, reward verification, then cooldown updates.
            if (restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.OK) // Everything went perfect
            {
                if (restTaskClickBatchResponse.levelAwards.Count > 0)
                {
                    AwardHandler.Instance.HandleRewards(restTaskClickBatchResponse.levelAwards);
                }
                if (restTaskClickBatchResponse.userSkillBalances.Count > 0)
                {
                    WELBEREXGameManager.Instance.Player.SetSkills(restTaskClickBatchResponse.userSkillBalances);
                }
                if (restTaskClickBatchResponse.npcSkillBalances.Count > 0)
                {
                    WELBEREXGameManager.Instance.Player.SetNpcSkillBalances(restTaskClickBatchResponse.npcSkillBalances);
                }
                if (restTaskClickBatchResponse.skillAwards.Count > 0)
                {
                    AwardHandler.Instance.HandleRewards(restTaskClickBatchResponse.skillAwards);
                }
                for (int i = 0; i < restTaskClickBatchResponse.taskCompleteAwards.Count; i++)
                {
                    TaskCompleteAward taskCompleteAward = restTaskClickBatchResponse.taskCompleteAwards[i];

                    // Check to see if we are aware of this task id, if we are, check to see if the rewards are what we expect
                    if (this.sentClickedTaskDefs.ContainsKey(taskCompleteAward.taskId) && taskRewardsById.ContainsKey(taskCompleteAward.taskId))
                    {
                        this.sentClickedTaskDefs.Remove(taskCompleteAward.taskId);
                        DisplayedTask completeTask = taskRewardsById[taskCompleteAward.taskId];
                        for (int k = 0; k < completeTask.rewards.Count; k++)
                        {
                            // Let make sure that the reward that we expected in the task actually got returned
                            Reward reward = completeTask.rewards[k];
                            bool hasReward = false;
                            for (int m = 0; m < taskCompleteAward.awards.Count; m++)
                            {
                                ItemAwarded itemAwarded = taskCompleteAward.awards[m];
                                // An expected reward counts as verified when any returned award
                                // has the same type and quantity. A failure only raises an assert
                                // and changes no game state.
                                if (reward.type == itemAwarded.item.type && reward.quantity == itemAwarded.item.quantity)
                                {
                                    hasReward = true;
                                }
                            }

                            //Assert if we didn't get them
                            if (!hasReward)
                            {
                                CIEDebug.Assert(false, "Award '" + reward.type + "' for taskID: " + taskCompleteAward.taskId.ToString() + ", and rewardId: " + reward.rewardId + ", Failed to be verified by the server!");
                            }
                        }

                    }
                    else
                    {
                        gtLogger.LogWarning("Rest call returned a taskID " + taskCompleteAward.taskId.ToString() + "  that we are not aware we sent up. Something weird is going on here, investigate");
                    }
                }

                // now update our tasks with new cooldowns sent back from the server.
                for (int i = 0; i < restTaskClickBatchResponse.displayedTasks.Count; i++)
                {
                    // if the task been completed we should update it locally
                    if (restTaskClickBatchResponse.displayedTasks[i].dateLastCompleted != 0)
                    {
                        for (int j = 0; j < registeredTasks.Count; j++)
                        {
                            if (registeredTasks[j].Definition.Id == restTaskClickBatchResponse.displayedTasks[i].taskId)
                            {
                                Task t = registeredTasks[j];
                                // This uses the same seconds-plus-cooldown form as RestoreTask.
                                // There is no break, so every registered task with this Id is
                                // updated.
                                t.SaveData.cooldownLeft = (uint)((restTaskClickBatchResponse.displayedTasks[i].dateLastCompleted / 1000) + t.Definition.Cooldown);
                            }
                           
                        }
                    }
                }
            }
            else if (restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.NOT_ENOUGH_PLAYER_RESOURCE ||
                     restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.PLAYER_LEVEL_TOO_LOW ||
                     restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.SKILL_REQUIREMENT_NOT_MET)
            {
                // clearly someone is hacking up there. Tell the player that we can't verify that there is enough stuff and close the client.  The user can always log back in after that
                string errorMessage = "User doesn't have enough resources to do what they did... Error: " + restTaskClickBatchResponse.status.ToString();
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart(restTaskClickBatchResponse.GetType().Name, restTaskClickBatchResponse.status.ToString(),
                    errorMessage);
                gtLogger.LogError(errorMessage);
            }
            else if (restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.INVALID_USER_ID ||
                     restTaskClickBatchResponse.status == TaskClickBatchResponse.Status.TASK_ID_INVALID)
            {
                // Looks like the user sent up some bogus data... just close the app
                string errorMessage = "Invalid data for one or more of the task clicks that were sent up. Error: " + restTaskClickBatchResponse.status.ToString();
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart(restTaskClickBatchResponse.GetType().Name, restTaskClickBatchResponse.status.ToString(),
                    errorMessage);
                gtLogger.LogError(errorMessage);
            }
            else
            {
                // this means something really bad is going on.
                string errorMessage = "An error was returned by the task batch api call: " + restTaskClickBatchResponse.status.ToString();
                NetworkErrorHandler.Instance.showErrorConfirmAndRestart(restTaskClickBatchResponse.GetType().Name, restTaskClickBatchResponse.status.ToString(),
                    errorMessage);
                gtLogger.LogError(errorMessage);
            }
        }

        /// <summary>
        /// After we know a task is valid (has a task definition) we need to load the data that is saved in the TM
        /// </summary>
        private void SetTaskSaveData(Task task, ActiveCategory activeCategory)
        {
            // The task shares this instance with the category. Changes made through task.SaveData
            // are therefore what the category serializes.
            TaskSaveData taskSaveData = activeCategory.taskSaveData[task.Definition.TaskIdHash];
            // A null result is treated as no entry for this id in the category, and a fresh entry
            // is created and stored.
            if (taskSaveData == null)
            {
                taskSaveData = new TaskSaveData();
                activeCategory.taskSaveData.Add(task.Definition.TaskIdHash, taskSaveData);
            }
            task.SaveData = taskSaveData;
        }

        /// <summary>
        /// Release the task so that the task manager isn't holding a reference, allowing the task to be destroyed
        /// </summary>
        public void UnRegisterTask(Task task)
        {
            registeredTasks.Remove(task);
            activeTasks.Remove(task);
            availableTasks.Remove(task);
            unavailableTasks.Remove(task);
        }

        /// <summary>
        /// Does nothing if the category has already started. With bSetupTasks false, only the
        /// category is recorded, and its registered tasks get no save data or list placement here.
        /// A new category has no entries, so every task set up here starts from fresh TaskSaveData.
        /// </summary>
        public void StartCategory(TaskTypes categoryType, int categoryId, int maxActiveTasks = int.MaxValue, bool bSetupTasks = true)
        {
            // Ensure category isn't already started
            if (GetActiveCategory(categoryId) != null)
            {
                return;
            }

            ActiveCategory category = new ActiveCategory();
            category.activeCategoryId = categoryId;
            category.activeCategoryType = categoryType;
            category.maxActiveTasks = maxActiveTasks;
            saveData.activeCategories.Add(category);

            if (bSetupTasks)
            {
                List<Task> tasksToSetup = GetTasksByCategory(categoryId);
                for (int i = 0; i < tasksToSetup.Count; ++i)
                {
                    Task task = tasksToSetup[i];
                    SetTaskSaveData(task, category);
                    if (task.IsActive())
                    {
                        MoveTaskToActive(task);
                    }
                    else if (!task.IsDisabled())
                    {
                        MoveTaskToUnavailable(task);
                    }
                }
            }
        }

        /// <summary>
        /// Mark a category as ended. This way the Task Manager can tell if a task is disabled because it's not available yet
        /// or if it has been conditionally ended.
        /// </summary>
        public void EndCategory(int categoryId)
        {
            // Ensure that category has been started already
            if (GetActiveCategory(categoryId) == null)
            {
                return;
            }

            // Find all registered tasks in category and clean up FIRST (since we need the activeCategory to check if the tasks are ok to be removed from the locations "used" list,
            // but only if they are not used for some other category, like 'hired Char's').
            List<Task> tasks = GetTasksByCategory(categoryId);
            // Tasks are taken out of the lists while the category still exists. The category and
            // its save entries are discarded only after that.
            for (int i = 0; i < tasks.Count; ++i)
            {
                RemoveTaskFromLists(tasks[i]);
            }

            // Also clean up the friend tasks of the "add_task" category
            int addTaskCategoryId = gtHelpers.Hash("add_task");
            // Friend tasks of the "add_task" category are removed whichever category is ending.
            // The "add_task" category itself stays started.
            tasks = GetTasksByCategory(addTaskCategoryId);
            for (int i = 0; i < tasks.Count; ++i)
            {
                if (tasks[i].Definition.AddType == "friend")
                {
                    RemoveTaskFromLists(tasks[i]);
                }
            }

            // Now that we removed the tasks, then remove the category itself
            saveData.activeCategories.Remove(GetActiveCategory(categoryId));
            // synchronously save aggregate to lower the probability for data loss
            gtGameManager.instance.MarkForSave(false);
        }

        public Task GetTaskByTaskId(string taskId)
        {
            for (int i = 0; i < registeredTasks.Count; ++i)
            {
                Task task = registeredTasks[i];
                if (task.Definition.TaskId == taskId)
                {
                    return task;
                }
            }
            return null;
        }

        public Task GetTaskById(int taskId)
        {
            for (int i = 0; i < registeredTasks.Count; ++i)
            {
                Task task = registeredTasks[i];
                if (task.Definition.Id == taskId)
                {
                    return task;
                }
            }
            return null;
        }

        public List<Task> GetTasksByCategory(int categoryId)
        {
            List<Task> tasksInCategory = new List<Task>();

            // Iterate over all registered task and if they match add to the list
            for (int i = 0; i < registeredTasks.Count; ++i)
            {
                Task task = registeredTasks[i];
                if (task.Definition.CategoryIdHash == categoryId)
                {
                    tasksInCategory.Add(task);
                }
            }
            return tasksInCategory;
        }

        /// <summary>
        /// Returns null when the given task has no PrevTaskId, not the task itself. Every
        /// PrevTaskId in the chain is expected to name a registered task, because the lookup result
        /// is used directly, and the chain must end.
        /// </summary>
        public Task FindRootParent(Task task)
        {
            // Recursively find parents of this task until some task has no parent
            string lastPrevTaskId = task.Definition.PrevTaskId;
            Task lastPrevTask = null;
            while (!string.IsNullOrEmpty(lastPrevTaskId))
            {
                // Get the earlier task in the chain
                lastPrevTask = GetTaskByTaskId(lastPrevTaskId);
                lastPrevTaskId = lastPrevTask.Definition.PrevTaskId;
            }
            return lastPrevTask;
        }

        private Task GetChildTask(Task parent)
        {
            for (int i = 0; i < registeredTasks.Count; ++i)
            {
                Task task = registeredTasks[i];
                if (task.Definition.PrevTaskId == parent.Definition.TaskId)
                {
                    return task;
                }
            }
            return null;
        }

        private ActiveCategory GetActiveCategory(int categoryId)
        {
            for (int i = 0; i < saveData.activeCategories.Count; ++i)
            {
                if (saveData.activeCategories[i].activeCategoryId == categoryId)
                {
                    return saveData.activeCategories[i];
                }
            }
            return null;
        }

        private List<Task> GetActiveCategoryTasks(int categoryId, List<Task> list)
        {
            List<Task> tasks = new List<Task>();
            for (int i = 0; i < list.Count; ++i)
            {
                if (categoryId == list[i].Definition.CategoryIdHash)
                {
                    tasks.Add(list[i]);
                }
            }
            return tasks;
        }

        /// <summary>
        /// Analytics are skipped when the task or its definition is null, but the callbacks still
        /// receive the task.
        /// </summary>
        private void TaskCompleted(Task task)
        {
            if (task != null && task.Definition != null)
            {
                // task complete analytics
                WELBEREXAnalyticsManager.Instance.TaskComplete(task.Definition.Id);
            }
            // Call all hooked up callbacks
            for (int i = 0; i < taskCompleteCallbacks.Count; ++i)
            {
                taskCompleteCallbacks[i](task);
            }

            // Only the first registered task naming this one as its PrevTaskId is followed. When
            // such a child exists, it goes straight to active without checking the category's
            // maxActiveTasks.
            Task nextTask = GetChildTask(task);
            if (nextTask != null)
            {
                // We have another task that's expecting us to expire so they can move
                task.SetDisabled(true);
                nextTask.SetDisabled(false);

                // Remove this task and activate the next tasl
                RemoveTaskFromLists(task);
                MoveTaskToActive(nextTask);
            }
            else
            {
                // Lets see if we are a task that just ended befor  a required time limit elapsed
                Task rootParent = FindRootParent(task);
                if (rootParent != null)
                {
                    task.SetDisabled(true);
                    rootParent.SetDisabled(false);

                    // Remove this task and send the root parent off to be checked for available or active
                    RemoveTaskFromLists(task);
                    task = rootParent;
                }

                // Only care about active categories
                ActiveCategory category = GetActiveCategory(task.Definition.CategoryIdHash);
                // Completion in an inactive category ends here without moving lists or saving.
                if (category == null)
                {
                    return;
                }

                // Choose a new task from the one that just completed
                if (category.activeCategoryType == TaskTypes.Project)
                    SetRandomTaskActive(task.Definition.CategoryIdHash);

                // Move task to available or unavailable depending if cooldown has elapsed
                if (task.IsAvailable())
                {
                    MoveTaskToAvailable(task);
                }
                else
                {
                    MoveTaskToUnavailable(task);
                }
                // synchronously save the aggregate
                gtGameManager.instance.MarkForSave(false);
            }
        }

        private void SetRandomTaskActive(int categoryId)
        {
            // Get tasks in the same category (we only want to reactivate tasks in the same category)
            List<Task> tasks = GetActiveCategoryTasks(categoryId, availableTasks);

            // If no other tasks are available, just do nothing
            if (tasks.Count == 0)
            {
                return;
            }

            // Set the new task active using a random index
            Task task = tasks[UnityEngine.Random.Range(0, tasks.Count)];
            MoveTaskToActive(task);
        }

        /// <summary>
        /// Each Move method keeps a task in exactly one of the three lists. The early return also
        /// skips SetActive, so the flag is taken to already match the list the task is in.
        /// </summary>
        private void MoveTaskToActive(Task task)
        {
            if (activeTasks.Contains(task))
            {
                return;
            }

            task.SetActive(true);
            availableTasks.Remove(task);
            unavailableTasks.Remove(task);
            activeTasks.Add(task);
        }

        private void MoveTaskToAvailable(Task task)
        {
            if (availableTasks.Contains(task))
            {
                return;
            }

            task.SetActive(false);
            activeTasks.Remove(task);
            unavailableTasks.Remove(task);
            availableTasks.Add(task);
        }

        private void MoveTaskToUnavailable(Task task)
        {
            if (unavailableTasks.Contains(task))
            {
                return;
            }

            task.SetActive(false);
            availableTasks.Remove(task);
            activeTasks.Remove(task);
            unavailableTasks.Add(task);
        }

        /// <summary>
        /// The task stays registered and keeps its save data. OnUpdate no longer checks it until
        /// something moves it back.
        /// </summary>
        private void RemoveTaskFromLists(Task task)
        {
            task.SetActive(false);
            activeTasks.Remove(task);
            availableTasks.Remove(task);
            unavailableTasks.Remove(task);
        }

        private void TaskBecameAvailable(Task task)
        {
            ActiveCategory category = GetActiveCategory(task.Definition.CategoryIdHash);
            // Ignore if category isn't active
            if (category == null)
            {
                return;
            }

            // Get tasks in the same category (exclude current task because it isn't active)
            List<Task> tasks = GetActiveCategoryTasks(category.activeCategoryId, activeTasks);

            // If we haven't reached max active tasks yet, activate this task
            if (tasks.Count < category.maxActiveTasks)
            {
                MoveTaskToActive(task);
            }
            else
            {
                MoveTaskToAvailable(task);
            }
        }

        // ==================== TASK LOADING ==================== //

        /// <summary>
        /// Parse the Json tasks attempting from the scene file data attempt to find the correct task file
        /// </summary>
        private void ParseSceneTaskData(String sceneName)
        {
            // The file is cached even when no definitions are found, under the scene name.
            // SetTaskDefinition then reports a missing definition rather than a missing file, and
            // the scene is not looked up again.
            LoadedTaskFile newTaskFile = new LoadedTaskFile();
            newTaskFile.Filename = sceneName;
            newTaskFile.Definitions = new List<TaskDefinition>();

            // Pull in the List of definitions for our scene name
            if (StaticDataManager.Instance.TasksFromSceneName != null)
            {
                Dictionary<string, List<AppProtos.Task>> sceneNamesToTaskList = StaticDataManager.Instance.TasksFromSceneName;
                List<AppProtos.Task> taskList = null;
                if (sceneNamesToTaskList.TryGetValue(sceneName, out taskList))
                {

                    for (int i = 0; i < taskList.Count; i++)
                    {
                        AppProtos.Task taskObject = taskList[i];
                        if (taskObject.sceneName == sceneName)
                        {
                            List<TaskCategory> taskCategories = taskObject.categories;
                            for (int j = 0; j < taskCategories.Count; j++)
                            {
                                // A separate definition is parsed for each category, so setting
                                // CategoryId touches only that copy.
                                TaskDefinition newDef = TaskImporterStaticData.ParseTaskData(taskObject);
                                newDef.CategoryId = taskCategories[j].categoryName;
                                newTaskFile.Definitions.Add(newDef);
                            }
                        }
                    }
                }
            }
            loadedTaskFiles.Add(newTaskFile);
            activeTaskFile = newTaskFile;
        }


        /// <summary>
        /// Load and return a task file from the provided path
        /// </summary>
        private BlErrorCode LoadTaskFile(string filename)
        {
            TextAsset taskFile = null;
            BlErrorCode error = gtFileManager.LoadTextFileFromResource(TaskSrcFolder, filename, out taskFile);

            // A failed load caches nothing. setActiveTaskFile then falls back to static data,
            // which always caches.
            if (error != BlErrorCode.kSuccess)
            {
                return error;
            }

            // JSON Data comes in with the assumption that each key has only one unique task stored there
            Dictionary<string, object> taskFileData = (Dictionary<string, object>)Json.Deserialize(taskFile.text);

            LoadedTaskFile newTaskFile = new LoadedTaskFile();
            newTaskFile.Filename = filename;
            newTaskFile.Definitions = ParseTaskJson(taskFileData, filename);

            loadedTaskFiles.Add(newTaskFile);
            activeTaskFile = newTaskFile;

            return BlErrorCode.kSuccess;
        }

        private List<TaskDefinition> ParseTaskJson(Dictionary<string, object> json, string filename)
        {
            List<TaskDefinition> definitions = new List<TaskDefinition>();

            // Key is task_id
            foreach (KeyValuePair<string, object> entry in json)
            {
                string taskId = entry.Key;
                Dictionary<string, object> taskData = (Dictionary<string, object>)entry.Value;
                TaskDefinition taskDef = new TaskDefinition();

                // Grab the category, since we have more than one, we loop around these to dupe the data for multiple categories
                var categories = (List<object>)taskData["category_id"];
                // One definition is emitted per entry in category_id, each with identical data.
                // category_id is required: a missing key or a non-list value throws.
                for (int i = 0; i < categories.Count; ++i)
                {

                    // Required fields
                    taskDef = new TaskDefinition();
                    taskDef.SceneName = filename;
                    taskDef.TaskId = taskId;
                    taskDef.CategoryId = (string)categories[i];

                    // Optional fields
                    taskDef.PrevTaskId = taskData.ConvertJsonValue("prev_task_id", (string)null);
                    taskDef.Text = taskData.ConvertJsonValue("loc_text", (string)null);
                    if (taskDef.Text != null)
                    {
                        // Convert to the localized version
                        taskDef.Text = Localization.Get(taskDef.Text);
                    }
                    taskDef.AddType = taskData.ConvertJsonValue("add_type", (string)null);
                    taskDef.AddParam = taskData.ConvertJsonValue("add_param", (string)null);
                    taskDef.AddParam2 = taskData.ConvertJsonValue("add_param2", (string)null);
                    taskDef.Cooldown = taskData.ConvertJsonValue("cooldown", 0);
                    if (taskData.ContainsKey("var_reqs"))
                    {
                        taskDef.VarReqs = ParseVarReqs((Dictionary<string, object>)taskData["var_reqs"]);
                    }
                    else
                    {
                        taskDef.VarReqs = new List<TaskVarReq>();
                    }

                    if (taskData.ContainsKey("first_time_costs"))
                    {
                        taskDef.FirstTimeCosts = ParseCurrency((Dictionary<string, object>)taskData["first_time_costs"]);
                    }
                    else
                    {
                        taskDef.FirstTimeCosts = new List<TaskCurrency>();
                    }

                    if (taskData.ContainsKey("rewards"))
                    {
                        taskDef.Rewards = ParseReward((Dictionary<string, object>)taskData["rewards"]);
                    }
                    else
                    {
                        taskDef.Rewards = new List<Reward>();
                    }

                    if (taskData.ContainsKey("var_changes"))
                    {
                        taskDef.VarChanges = ParseVarChanges((Dictionary<string, object>)taskData["var_changes"]);
                    }
                    else
                    {
                        taskDef.VarChanges = new List<TaskVarChange>();
                    }

                    if (taskData.ContainsKey("events"))
                    {
                        try
                        {
                            // Only ArgumentException is caught, which is what Enum.Parse throws
                            // for an unknown name. In that case an assert is raised and Events is
                            // left unassigned for this definition.
                            taskDef.Events = ParseEvents((Dictionary<string, object>)taskData["events"]);
                        }
                        catch (ArgumentException e)
                        {
                            CIEDebug.Assert(false, string.Format("Error parsing task '{0}': events: {1}", filename, e.Message));
                        }
                    }
                    else
                    {
                        taskDef.Events = new List<TaskEvent>();
                    }

                    // per_click_costs is the new way to pass in total_clicks and click_costs. For backwards compatibility
                    // we check if that key exists first and only use what's inside of it if it does exist...
                    if (taskData.ContainsKey("per_click_costs"))
                    {
                        Dictionary<string, object> tempContInfo = (Dictionary<string, object>)taskData["per_click_costs"];
                        taskDef.TotalClicks = tempContInfo.ConvertJsonValue("total_clicks", 1);
                        if (tempContInfo.ContainsKey("costs"))
                        {
                            taskDef.PerClickCosts = ParseCurrency((Dictionary<string, object>)tempContInfo["costs"]);
                        }
                        else
                        {
                            taskDef.PerClickCosts = new List<TaskCurrency>();
                        }
                    }
                    else
                    {
                        // for completely backwards compatible with the old server that doesn't have per_click_costs
                        taskDef.TotalClicks = 1;
                        taskDef.PerClickCosts = new List<TaskCurrency>();
                    }
                    definitions.Add(taskDef);
                }
            }

            return definitions;
        }

        private List<TaskVarReq> ParseVarReqs(Dictionary<string, object> varReqsJson)
        {
            List<TaskVarReq> varRequirements = new List<TaskVarReq>();

            foreach (KeyValuePair<string, object> entry in varReqsJson)
            {
                string varReqName = entry.Key;
                Dictionary<string, object> varReqData = (Dictionary<string, object>)entry.Value;

                TaskVarReq varReq = new TaskVarReq();
                varReq.Name = varReqName;
                varReq.Min = varReqData.ConvertJsonValue("min", 0);
                varReq.Max = varReqData.ConvertJsonValue("max", 0);
                varRequirements.Add(varReq);
            }

            return varRequirements;
        }

        private List<TaskVarChange> ParseVarChanges(Dictionary<string, object> varChangesJson)
        {
            List<TaskVarChange> varChanges = new List<TaskVarChange>();

            foreach (KeyValuePair<string, object> entry in varChangesJson)
            {
                Dictionary<string, object> varChangeData = (Dictionary<string, object>)entry.Value;
                TaskVarChange change = new TaskVarChange();

                string varChangeName = entry.Key;
                string varChangeType = string.Empty;
                // "set" takes precedence when both keys exist. Entries with neither key are
                // skipped.
                if (varChangeData.ContainsKey("set"))
                {
                    varChangeType = "set";
                }
                else if (varChangeData.ContainsKey("change"))
                {
                    varChangeType = "change";
                }
                else
                {
                    continue;
                }

                change.Name = varChangeName;
                change.Type = varChangeType;
                // Convert.ToInt32 rounds fractional values to the nearest even number: 2.5 becomes
                // 2 and 3.5 becomes 4.
                change.Amount = Convert.ToInt32(varChangeData[varChangeType]);
                varChanges.Add(change);
            }

            return varChanges;
        }

        private List<TaskEvent> ParseEvents(Dictionary<string, object> eventsJson)
        {
            List<TaskEvent> events = new List<TaskEvent>();

            foreach (KeyValuePair<string, object> entry in eventsJson)
            {
                TaskEvent taskObject = new TaskEvent();

                // The key must match an Event.Type name exactly, case included.
                taskObject.e_eventType = (AppProtos.Event.Type)Enum.Parse(typeof(AppProtos.Event.Type), entry.Key);
                // The value must be a JSON array. This cast's exception is not the one
                // ParseTaskJson catches.
                taskObject.EventParams = (List<object>)entry.Value;

                events.Add(taskObject);
            }

            return events;
        }

        private List<TaskCurrency> ParseCurrency(Dictionary<string, object> currencyJson)
        {
            List<TaskCurrency> currency = new List<TaskCurrency>();

            foreach (KeyValuePair<string, object> entry in currencyJson)
            {
                TaskCurrency currencyObject = new TaskCurrency();
                // Keys are numeric strings turned into Cost.Type values. The amounts go through
                // Convert.ToInt32.
                currencyObject.Name = (AppProtos.Cost.Type)StringX.IntValue(entry.Key);
                currencyObject.Amount = Convert.ToInt32(entry.Value);
                currency.Add(currencyObject);
            }

            return currency;
        }

        private List<Reward> ParseReward(Dictionary<string, object> rewardJson)
        {
            List<Reward> rewards = new List<Reward>();

            foreach (KeyValuePair<string, object> entry in rewardJson)
            {
                Reward rewardObject = new Reward();
                // Keys are numeric strings turned into AwardableEnum values. These rewards are
                // what the click copy in TaskClickedWithId carries.
                rewardObject.type = (AwardableEnum)StringX.IntValue(entry.Key);
                rewardObject.quantity = Convert.ToInt32(entry.Value);
                rewards.Add(rewardObject);
            }

            return rewards;
        }

        /// <summary>
        /// Represents a task Json file that has been loaded
        /// </summary>
        public class LoadedTaskFile
        {
            private string filename;
            private List<TaskDefinition> definitions;

            public string Filename
            {
                get
                {
                    return filename;
                }
                set
                {
                    filename = value;
                }
            }

            public List<TaskDefinition> Definitions
            {
                get
                {
                    return definitions;
                }
                set
                {
                    definitions = value;
                }
            }
        }

        /// <summary>
        /// This class defines what TaskType can be considered to be active. 
        /// Since example various projects are not active all the time but their tasks are, unlike Quest, which are all active all the time. 
        /// 
        /// Why is a project active all of the time even thought they have a max number of active tasks? 
        /// Well, the TM will never pull project tasks off the board (marking a task.IsDisabled() == true will do that!) until the project is finished.
        /// </summary>
        public class ActiveCategory : IGtSerializable
        {
            public int maxActiveTasks;
            public int activeCategoryId;
            public TaskTypes activeCategoryType;
            // This gtHashTable is Task.definition.TaskId, TaskSaveData. TaskId is point.json ID, and it maps to the state of it's TaskSaveData.
            public gtHashTable<TaskSaveData> taskSaveData;

            public ActiveCategory()
            {
                taskSaveData = new gtHashTable<TaskSaveData>();
            }

            /// <summary>
            /// Reads maxActiveTasks, id, type and a pair count, then key and value pairs. This
            /// order must match the written layout. Entries are added to the existing table rather
            /// than replacing it.
            /// </summary>
            public BlErrorCode SerializeIn(gtBuffer buffer)
            {
                maxActiveTasks = buffer.ReadInt32();
                activeCategoryId = buffer.ReadInt32();
                activeCategoryType = (TaskTypes)buffer.ReadInt32();

                int taskSaveDataCount = buffer.ReadInt32();
                for (int i = 0; i < taskSaveDataCount; ++i)
                {
                    int key = buffer.ReadInt32();
                    TaskSaveData value = buffer.ReadObject<TaskSaveData>();
                    taskSaveData.Add(key, value);
                }

                return BlErrorCode.kSuccess;
            }

            public BlErrorCode SerializeOut(gtBuffer buffer)
            {
                buffer.AppendValue(maxActiveTasks);
                buffer.AppendValue(activeCategoryId);
                buffer.AppendValue((int)activeCategoryType);

                buffer.AppendValue(taskSaveData.Count);
                foreach (var pair in taskSaveData)
                {
                    buffer.AppendValue(pair.Key);
                    buffer.AppendObject(pair.Value);
                }

                return BlErrorCode.kSuccess;
            }
        }

        /// <summary>
        /// This class is a container for the save data of the TaskManager
        /// </summary>
        public class TaskManagerSaveData : IGtSerializable
        {
            // This list is all active categories, each category has a list of its task save data
            public List<ActiveCategory> activeCategories;

            public TaskManagerSaveData()
            {
                activeCategories = new List<ActiveCategory>();
            }

            /// <summary>
            /// Writes the category count, then each category, in the layout SerializeIn reads back.
            /// </summary>
            public BlErrorCode SerializeOut(gtBuffer buffer)
            {
                // Serialize each active category
                buffer.AppendValue(activeCategories.Count);
                for (int i = 0; i < activeCategories.Count; ++i)
                {
                    activeCategories[i].SerializeOut(buffer);
                }

                return BlErrorCode.kSuccess;
            }

            /// <summary>
            /// Reads a category count, then each category. Categories are appended to the current
            /// list, so reading into a used instance keeps the old entries.
            /// </summary>
            public BlErrorCode SerializeIn(gtBuffer buffer)
            {
                int activeCategoryCount = buffer.ReadInt32();
                for (int i = 0; i < activeCategoryCount; ++i)
                {
                    ActiveCategory category = new ActiveCategory();
                    category.SerializeIn(buffer);
                    activeCategories.Add(category);
                }

                return BlErrorCode.kSuccess;
            }
        }

    }
}
