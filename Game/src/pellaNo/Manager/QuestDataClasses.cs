/*
 * Defines serializable quest definitions and the records that track their progress. A QuestData
 * holds a success outcome, a fail outcome and a list of goals, and each goal carries its own
 * completion outcome. Each QuestOutcome groups rewards, variable changes, events and string
 * changes. ActiveQuest and ActiveGoal hold progress and point back to their definitions through
 * NonSerialized fields. As a result, only ids, times, statuses and counts are stored, and a
 * deserialized record comes back with those links null until code sets them again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Manager;
using AppProtos;

namespace pellaNo.Manager
{
    [Serializable]
    public class QuestRewardData
    {
        [Tooltip("The identifier for the type of reward, such as \'cash\' or \'gems\'.")]
        public AwardableEnum rewardType = AwardableEnum.Cash;

        [Tooltip("The value of the reward.")]
        public int rewardAmount;

        [Tooltip("The reference Id of the reward.")]
        public int refId;
    }

    [Serializable]
    public class QuestVarChangeData
    {
        [Tooltip("The name of the variable to be changed.")]
        public string variableName = string.Empty;

        [Tooltip("Whether the variable should be Set (have its value become the amount you specify) or chaged (have the amount you specify added to the variable\'s value).")]
        public VarChangeType changeType;

        [Tooltip("The amount that the variable should be set/changed by.")]
        public int variableValue;
    }

    [Serializable]
    public class QuestEventData
    {
        [Tooltip("The name of the type of event that should be triggered.")]
        public Event.Type e_eventType;

        [Tooltip("The list of parameters that provide the data for the event.")]
        public List<string> eventParams;

        public int dialogueNodeId;
        public int dialogueNodeUserResponseIndex;

        public QuestEventData()
        {
            // Starting with an empty list means code can add parameters to a fresh event without a
            // null check.
            this.eventParams = new List<string>();
        }
    }

    [Serializable]
    public class QuestOutcome
    {
        [Tooltip("The list of rewards to be given upon this outcome being triggered.")]
        public List<QuestRewardData> outcomeRewards;

        [Tooltip("The list of variable changes to make upon this outcome being triggered.")]
        public List<QuestVarChangeData> outcomeVarChanges;

        [Tooltip("The list of events to trigger upon this outcome being triggered.")]
        public List<QuestEventData> outcomeEvents;

        [Tooltip("The list of string variable replacements upon this outcome being triggered.")]
        public List<QuestStringChange> outcomeStringChanges;

        public QuestOutcome()
        {
            // All four lists are created here, so a newly built outcome with nothing in it has
            // empty lists rather than null ones.
            this.outcomeRewards = new List<QuestRewardData>();
            this.outcomeVarChanges = new List<QuestVarChangeData>();
            this.outcomeEvents = new List<QuestEventData>();
            this.outcomeStringChanges = new List<QuestStringChange>();
        }
    }

    [Serializable]
    public class QuestGoalData
    {
        [Tooltip("The description text for the quest goal.")]
        public string goalName = string.Empty;
        public string localizedName = string.Empty;

        public int goalId;

        [Tooltip( "The name of the type for the goal, i.e. something like location or equip_item." )]
        public string goalTypeName = string.Empty;

        [Tooltip("The number of times the goal\'s conditions must be fulfilled in order to complete the goal.")]
        public int goalCompletionRequirement = 1; // visting 3 times, capturing 5 times, etc.

        [Tooltip( "The outcome data for what happens when the goal is completed." )]
        public QuestOutcome goalCompletionOutcome;

        [Tooltip( "Some goals require a value to be within a range in order to be complete (i.e. player\'s level be within 5 and 10), if the goal requires a range, this would be the minimum value of the range. If 0, the goal does not care about a minimum value." )]
        public int goalValueRangeMin = 0;

        [Tooltip("As above, if the goal has a value range, this is the max value in order to complete the goal. If 0, does not care about a max value.")]
        public int goalValueRangeMax = 0;


        [Tooltip( "The main identifier for goal\'s condition; the specific thing of a type the goal is looking for for completion. i.e. if the goal type is location, this would be the specific location that needs to be entered.")]
        public string goalHashValue1 = string.Empty;

        [Tooltip( "Most goals will only need a single identifier, but a few may need a second.")]
        public string goalHashValue2 = string.Empty;

        [Tooltip("The ID of the location associated with this goal")]
        public int locationId;

        public QuestGoalData()
        {
        }
    }

    [Serializable]
    public class QuestData
    {
        public string filename = string.Empty;

        [Tooltip( "The name for the quest, both for displaying visually and the name that code will refer to for interacting with the quest." )]
        public string questName = string.Empty;

        public string localizedName = string.Empty;

        [Tooltip("Unique identifier")]
        public int id;

        [Tooltip("Ignore for random quest")]
        public bool ignoreForRandom;

        public int questId;

        public bool questSucceeded = false;

        [Tooltip("The outcome data for what happens if the quest is successfully completed and collected.")]
        public QuestOutcome successOutcome;

        [Tooltip("The time (in seconds) for the quest after it starts until it fails. If 0, the quest can not fail.")]
        public int failTime = 0; // if 0, the quest can't fail

        [Tooltip("If true, the fail time refers to a specific timestamp rather than a duration (i.e. 1 would refer to 1 second after epoch rather than 1 second after starting).")]
        public bool absoluteTime;

        [Tooltip("If false, it is intended that the time remaining for the quest (if it has one) be displayed somewhere in the UI. If true, the remaining time should not be displayed.")]
        public bool hideTimer = false;

        [Tooltip( "The outcome data for what happens if the quest is failed." )]
        public QuestOutcome failOutcome;
        [Tooltip( "The list of quests that must be completed in order for the quest to be successfully completed." )]
        public List<QuestGoalData> questGoals;

        public QuestData()
        {
            // Both outcomes and the goal list are created up front, so a new QuestData never holds
            // null for these three fields.
            this.successOutcome = new QuestOutcome();
            this.failOutcome = new QuestOutcome();
            this.questGoals = new List<QuestGoalData>();
        }
    }


    [Serializable]
    public class ActiveGoal
    {
        [NonSerialized] // To prevent recursive serialization
        public QuestGoalData linkedGoal;
        public GoalStatus currentStatus;
        public int progressCount;
        public int optionalNPCIndex;

        public ActiveGoal()
        {
        }
    }

    [Serializable]
    public class ActiveQuest
    {
        [NonSerialized] // To prevent recursive serialization
        public QuestData linkedQuest;
        public int idHash;
        public uint startTime;
        /// <summary>
        /// Starts as true, so each newly created record begins with a notification pending.
        /// </summary>
        public bool hasNotification = true;
        /// <summary>
        /// Created inline, so even the empty constructor leaves a usable, empty list of goal
        /// records.
        /// </summary>
        public List<ActiveGoal> activeGoals = new List<ActiveGoal>();

        public ActiveQuest()
        {
        }
    }
}
