using System.Collections.Generic;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Quest Manager to house quest furniture that relates to the game's UI
/// </summary>
public class WELBEREXQuestUIManager : gtSingleton<WELBEREXQuestUIManager>
{
    /// <summary>
    /// Whether this manager has been initialized
    /// </summary>
    private bool m_initialized;
    /// <summary>
    /// Treated as a queue: completions append at the end, and each collection removes the head, so
    /// order matches the order quests finished.
    /// </summary>
    private List<ActiveQuest> m_completedQuests = new List<ActiveQuest>();

    /// <summary>
    /// Initialize this QuestUIManager
    /// </summary>
    public void Initialize()
    {
        // Only allow for one initialization
        if (!m_initialized)
        {

            // If the quest manager exists
            if (QuestDataManager.Exists())
            {
                // Listen for any new quests being completed
                QuestDataManager.Instance.AddQuestCompleteCallback(QuestCompleted);
                // Realize when the last completed quest should be collected
                QuestDataManager.Instance.AddQuestCollectedCallback(QuestCollected);
                // Listen for any changes to quest variables
                QuestDataManager.Instance.AddVariableAdjustCallback(QuestChangedVar);
                // Listen for any new quests handing out rewards
                QuestDataManager.Instance.AddRewardCallback(QuestRewarded);
                // After collecting or failing, raise this event
                QuestDataManager.Instance.AddEventCallback(QuestTriggeredEvent);
                // Add a delegate to force saving after certain quest events
                QuestDataManager.Instance.AddSaveTriggerCallback(QuestTriggerSave);
            }

            // Set that this has been initialized
            m_initialized = true;

            // If the quest manager exists
            if (QuestDataManager.Exists())
            {

                // This is necessary because if we complete our quest so fast that there are zero active quests, no quests are removed.
                //This lets us call this function once after we initialize the first time to remove any quests that have already occured.
                List<ActiveQuest> activeQuests = QuestDataManager.Instance.GetActiveQuests();
                for (int i = 0; i < activeQuests.Count; i++)
                {
                    // A quest counts as finished once its completed goal count reaches its active
                    // goal count; a quest with zero active goals always passes.
                    if (QuestDataManager.Instance.GetNumGoalsCompleted(activeQuests[i].idHash) >= activeQuests[i].activeGoals.Count)
                    {
                        activeQuests[i].linkedQuest.questSucceeded = true;
                        // A failTime of zero means no time limit, so such a quest stays succeeded
                        // however late it is found.
                        if (activeQuests[i].linkedQuest.failTime != 0)//We have a TTL
                        {
                            uint timeNow = gtHelpers.SecondsSince1970(false);
                            // Deadline is startTime plus failTime in seconds since 1970; e.g.
                            // start 1000 with failTime 300 fails if now is past 1300.
                            if (activeQuests[i].linkedQuest.failTime + activeQuests[i].startTime < timeNow)
                            {
                                activeQuests[i].linkedQuest.questSucceeded = false;
                            }
                        }
                        m_completedQuests.Add(activeQuests[i]);
                        QuestDataManager.Instance.SendFinishQuest(activeQuests[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Peeks at the oldest completed quest without removing it; removal happens only through the
    /// collected callback. Returns null when the queue is empty.
    /// </summary>
    public ActiveQuest GetNextCompletedQuest()
    {
        if (m_completedQuests != null &&
            m_completedQuests.Count > 0 &&
            m_completedQuests[0] != null)
        {
            return m_completedQuests[0];
        }
        return null;
    }

    private void QuestCompleted(ActiveQuest quest)
    {
        m_completedQuests.Add(quest);
    }
    private void QuestCollected(ActiveQuest quest)
    {
        // Assumes the collected quest is always the head of the queue; RemoveAt throws if the
        // queue is empty.
        m_completedQuests.RemoveAt(0);
    }

    private void QuestChangedVar(QuestVarChangeData varChange)
    {
        WELBEREXQuestEventHandler.VariableChange(varChange);
    }

    private void QuestRewarded(QuestRewardData reward)
    {
    }

    private void QuestTriggeredEvent(QuestEventData qEvent)
    {
        WELBEREXQuestEventHandler.QuestEvent(qEvent);
    }

    /// <summary>
    /// Trigger event to force saving after actions in questing (dialogue mostly).
    /// </summary>
    private void QuestTriggerSave()
    {
        // Callbacks are registered only when QuestDataManager exists at initialization, so no
        // events reach this manager otherwise.
        gtGameManager.instance.MarkForSave(false);
    }
}
