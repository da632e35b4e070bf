/*
 * Fetches random quests from the server through a REST request, gated by a cooldown timer, a count
 * of location changes, a variable-table switch and the current set of active quests. A successful
 * reply adds the quest's dialogue tree to DialogueDataManager and records a RandomQuestLinkage,
 * which the lookup and delete methods then search by name or dialogue tree id. queryTimer and
 * locationCount are shared by QueryRandomQuest, PushRandomQuest, OfferRandomQuest and
 * RejectRandom. Initialize must run first, or QueryRandomQuest never sends a request.
 */
using System;
using System.Collections.Generic;
using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;
using AppProtos;
using pellaNo.GameSystems;

public class WELBEREXRandomQuestManager : gtSingleton<WELBEREXRandomQuestManager>
{
    /// <summary>
    /// Ties a server-supplied dialogue tree to its quest, so either the tree's name or the quest's
    /// name can find the entry.
    /// </summary>
    public struct RandomQuestLinkage
    {
        public int dialogueTreeId;
        public string dialogueTreeNameOne;
        public string questName;
    }

    /// <summary>
    /// Time to wait before making the next query
    /// </summary>
    private float TIMER_THRESHOLD = 15f;
    /// <summary>
    /// Time to wait after the user rejects
    /// </summary>
    private float REJECT_THRESHOLD = 60f;
    /// <summary>
    /// The quest will query after being in this many more locations.
    /// </summary>
    private int LOCATION_THRESHOLD = StaticDataManager.Instance.GameConstants.randomQuestLocationChangeThreshold;

    /// <summary>
    /// Holds one entry per dialogue tree added by LoadQuestLine, and loses it only through
    /// DeleteRandomDialogueTree.
    /// </summary>
    private List<RandomQuestLinkage> currStoredQuests = new List<RandomQuestLinkage>();
    /// <summary>
    /// The time the next query can fire
    /// </summary>
    public DateTime queryTimer;
    /// <summary>
    /// The number of locations joined since the last query.
    /// </summary>
    public int locationCount;
    /// <summary>
    /// QueryRandomQuest checks this, but PushRandomQuest does not.
    /// </summary>
    private bool Initialized = false;

    public void Initialize()
    {
        // Runs before the parsing below, so the first cooldown always uses the 15-minute default.
        ResetQueryTimer();
        try
        {
            // When parsing fails, float.TryParse writes 0 into the threshold, which turns that
            // cooldown off.
            float.TryParse(StaticDataManager.Instance.GameConstants.randomQuestInterval, out TIMER_THRESHOLD);
        }
        catch
        {
            gtLogger.LogError("Unable to parse randomQuestInterval in WELBEREXRandomQuestManager");
        }

        try
        {
            float.TryParse(StaticDataManager.Instance.GameConstants.randomQuestRejectInterval, out REJECT_THRESHOLD);
        }
        catch
        {
            gtLogger.LogError("Unable to parse randomQuestRejectInterval in WELBEREXRandomQuestManager");
        }

        Initialized = true;
    }

    /// <summary>
    /// Ignores its arguments and skips every condition that QueryRandomQuest checks.
    /// </summary>
    public static string ForceRandomQuest(int cmdName, string[] args)
    {
        Instance.PushRandomQuest();
        return "Random quest forced.";
    }

    /// <summary>
    /// Checks if the quest name is the entry name to one of the random quest saved in the manager. If you are calling this on a quest, make sure you call it before you delete the quest.
    /// If you delete a quest and call this, random quests could be leaked.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public bool IsRandom(string name)
    {
        // Compares against both the dialogue tree name and the quest name, and stops at the first
        // match.
        for (int i = 0; i < currStoredQuests.Count; i++)
        {
            if (currStoredQuests[i].dialogueTreeNameOne == name ||
                currStoredQuests[i].questName == name)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsDialogueTreeRandom(int id)
    {
        for (int i = 0; i < currStoredQuests.Count; i++)
        {
            if (currStoredQuests[i].dialogueTreeId == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// On a miss, the out value is a default linkage with id 0 and null names, so callers must
    /// check the return value.
    /// </summary>
    private bool getQuestLink(string name, out RandomQuestLinkage questLink)
    {
        for (int i = 0; i < currStoredQuests.Count; i++)
        {
            if (currStoredQuests[i].dialogueTreeNameOne == name ||
                currStoredQuests[i].questName == name)
            {
                questLink = currStoredQuests[i];
                return true;
            }
        }
        questLink = new RandomQuestLinkage();
        return false;
    }

    /// <summary>
    /// Searches the stored trees in list order and returns the first whose nodes include nodeId, or
    /// null if none do.
    /// </summary>
    public DialogueTreeData GetRandomDialogueTree(int nodeId)
    {
        for (int i = 0; i < currStoredQuests.Count; i++)
        {
            for (int j = 0; j < DialogueDataManager.Instance.m_dialogueTrees.Count; j++)
            {
                DialogueTreeData dialogue = DialogueDataManager.Instance.m_dialogueTrees[j];
                if (dialogue.id == currStoredQuests[i].dialogueTreeId)
                {
                    for (int k = 0; k < dialogue.nodes.Count; k++)
                    {
                        if (dialogue.nodes[k].id == nodeId)
                        {
                            return dialogue;
                        }
                    }
                }
            }
        }
        return null;
    }

    public void DeleteRandomFromQuest(string name)
    {
        var questLink = new RandomQuestLinkage();
        if (getQuestLink(name, out questLink))
        {
            DeleteRandomDialogueTree(questLink.dialogueTreeId);
        }
    }

    /// <summary>
    /// Does nothing unless the id belongs to a stored random tree, so trees not added here are left
    /// alone.
    /// </summary>
    public void DeleteRandomDialogueTree(int id)
    {
        if (IsDialogueTreeRandom(id))
        {
            DialogueDataManager.Instance.RemoveDialogueTree(id);
            int toRemoveAt = -1;
            // Removes only the first linkage with this id.
            for (int i = 0; i < currStoredQuests.Count; i++)
            {
                if (currStoredQuests[i].dialogueTreeId == id)
                {
                    toRemoveAt = i;
                    break;
                }
            }
            if (toRemoveAt != -1)
            {
                currStoredQuests.RemoveAt(toRemoveAt);
            }

            // Marks the game for saving so the removal is kept.
            gtGameManager.instance.MarkForSave(false);
        }
    }

    /// <summary>
    /// Queries the server for a random quest, as long as conditions are met. For conditions, see OfferRandomQuest.
    /// </summary>
    public void QueryRandomQuest()
    {
        // Stays true when there are no active quests, or when every active quest is flagged
        // ignoreForRandom.
        bool onlyGoodRandomQuests = true;
        for (int i = 0; i < QuestDataManager.Instance.GetActiveQuests().Count; i++)
        {
            if (!QuestDataManager.Instance.GetActiveQuests()[i].linkedQuest.ignoreForRandom)
            {
                onlyGoodRandomQuests = false;
                break;
            }
        }

        // OfferRandomQuest comes first and is evaluated on every call, so locationCount grows even
        // when a later condition fails. If it returns true but a later condition fails, the count
        // is not reset, and the next call after the timer expires returns true again.
        if (OfferRandomQuest() && Initialized && onlyGoodRandomQuests && DialogueDataManager.Instance.GetDialogueNodeForCall(0) == null)
        {
            // Restarts the cooldown when the request is sent, not when the reply arrives.
            queryTimer = gtHelpers.GetUTCTime().AddMinutes(TIMER_THRESHOLD);
            locationCount = 0;
            RestRandomQuestManager rtRandQuest = new RestRandomQuestManager(SuccessGetRandomQuest, FailureGetRandomQuest);
            NetworkRestCenter.Instance.Execute(rtRandQuest);
        }
    }

    public void PushRandomQuest()
    {
        queryTimer = gtHelpers.GetUTCTime().AddMinutes(TIMER_THRESHOLD);
        locationCount = 0;
        RestRandomQuestManager rtRandQuest = new RestRandomQuestManager(SuccessGetRandomQuest, FailureGetRandomQuest);
        NetworkRestCenter.Instance.Execute(rtRandQuest);
    }

    /// <summary>
    /// Check location change & the timer for the delay between query calls. 
    /// </summary>
    private bool OfferRandomQuest()
    {
        // Counts one location change per call, even when random quests are switched off.
        locationCount++;
        int enableRandomQuest = gtVariableTable.GetValue("enable_random_quest");
        if (enableRandomQuest == 0)
        {
            return false;
        }
        TimeSpan delay = queryTimer - gtHelpers.GetUTCTime();
        // Only an expired timer, together with enough location changes, lets a query go ahead.
        if (delay < TimeSpan.Zero)
        {
            if (locationCount >= LOCATION_THRESHOLD)
            {
                return true;
            }
        }

        // Before the timer expires, reaching the threshold resets the count. With a threshold of 3
        // and an active timer, calls leave the count at 1, 2, then 0, so up to three more changes
        // are needed after expiry.
        if (locationCount >= LOCATION_THRESHOLD)
        {
            locationCount = 0;
        }
        return false;
    }

    public void RejectRandom()
    {
        // Uses the longer reject cooldown and leaves locationCount unchanged.
        queryTimer = gtHelpers.GetUTCTime().AddMinutes(REJECT_THRESHOLD);
    }

    private bool LoadQuestLine(List<QuestLine> questList)
    {
        // An empty list is logged as a warning, and nothing is added.
        if (questList.Count < 1)
        {
            gtLogger.LogWarning("Random Quest: Tried to offer random quest, but did not get any eligible quests from the server.");
            return false;
        }
        List<SProjectDef> projectDefs = new List<SProjectDef>();
        // Note: random questline probably shouldn't be longer than one, but leaving in support for multiple JIC
        for (int i = 0; i < 1; i++)
        {
            RandomQuestLinkage linkage = new RandomQuestLinkage();
            if (questList[i].dialogue == null)
            {
                gtLogger.LogError("Random Quest: random quest from server was missing a dialogue.");
                return false;
            }
            // The parsed tree is added only when its id is new, so a repeated server reply fails
            // here instead of creating a second copy.
            DialogueTreeData dialogue = QuestImporterStaticData.ParseDialogueData(questList[i].dialogue);
            if (!DialogueDataManager.Instance.DialogueTreeExists(dialogue.id))
            {
                DialogueDataManager.Instance.AddDialogueTreeToList(dialogue);
            }
            else
            {
                gtLogger.LogError("Random Quest: dialogue with id: " + dialogue.id + " already exists.");
                return false;
            }
            // Save linkage
            linkage.dialogueTreeId = dialogue.id;
            // The linkage is saved only after the tree is added, so every stored linkage points to
            // a tree that was added.
            linkage.dialogueTreeNameOne = dialogue.name;
            linkage.questName = questList[i].quest.name;
            currStoredQuests.Add(linkage);
        }
        return true;
    }

    void SuccessGetRandomQuest(RestRandomQuestManager restRandomQuests)
    {
        if (restRandomQuests != null)
        {
            // A reply that is present but has a status other than Success is logged and loads
            // nothing.
            if (restRandomQuests.PayloadReply.status.Equals(GetRandomQuestsResponse.Status.Success))
            {
                bool loaded = LoadQuestLine(restRandomQuests.PayloadReply.quests);
                if (!loaded)
                {
                    gtLogger.LogError("Failed to load random questline into client. See previous error messages for reason.");
                }
            }
            else
            {
                gtLogger.LogError(">>> FAIL - Could not pull Random Quests from Server");
            }
        }
        else
        {
            gtLogger.LogError(">>> ERROR - RandomQuest: RestRandomQuest instance is null");
        }
    }

    void FailureGetRandomQuest(Error error)
    {
        if (error != null)
        {
            // Uses the error's message when an error object is supplied.
            gtLogger.LogError("FAIL", ">>> FAIL - RandomQuest: {0}", error.message);
        }
        else
        {
            gtLogger.LogError(">>> FAIL - Random Quest");
        }
    }

    /// <summary>
    /// Reset the query cone of silence.
    /// </summary>
    void ResetQueryTimer()
    {
        // Uses the same quest-query cooldown as a sent request.
        queryTimer = gtHelpers.GetUTCTime().AddMinutes(TIMER_THRESHOLD);
    }
}
