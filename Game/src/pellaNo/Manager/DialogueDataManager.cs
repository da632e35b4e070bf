using System;
using UnityEngine;
using System.Collections.Generic;
using pellaNo;
using pellaNo.Serialization;
using pellaNo.Objects;

namespace pellaNo.Manager
{
    /// <summary>
    /// Single shared instance through the gtSingleton base, which Init and Cleanup override.
    /// </summary>
    public class DialogueDataManager : gtSingleton<DialogueDataManager>
    {
        /// <summary>
        /// Count is kept last, so its value equals the number of events listed before it, four
        /// here.
        /// </summary>
        public enum UIEvent
        {
            DialogueProgressed,
            Show,
            Hide,
            Remove,

            Count
        };

        /// <summary>
        /// Every registered callback of this type must return true for a cost to count as
        /// affordable; see CallCanSpendCostItem.
        /// </summary>
        public delegate bool CanSpendCostItemCallback(DialogueCostItem costItem);
        public delegate void SpendCostItemCallback(DialogueCostItem costItem);
        public delegate void OutcomeVarAdjustCallback(QuestVarChangeData varAdjust);
        public delegate void OutcomeRewardCallback(QuestRewardData reward);
        public delegate void OutcomeEventCallback(QuestEventData eventData);
        public delegate void OutcomeStringChangeCallback(QuestStringChange stringChange);
        public delegate void SaveCallback();

        public static readonly string kVariableTableTypeId = "'CMSD";
        public static readonly string kVariableTableName = "dialogue_data_manager";
        public static readonly int kVariableTableVersion = 1;

        public GameSystems.CharacterFactoryComponent activeDialogueNPC;

        /// <summary>
        /// Index into m_dialogueTrees of the tree holding the node recorded at login; stays -1
        /// until FindLastSavedDialogueNode finds that node, and is not updated when trees are
        /// removed or reordered.
        /// </summary>
        private int m_lastSavedDialogueTreeIdx = -1;
        /// <summary>
        /// Node recorded at login, waiting to be resumed; GetDialogueNodeForEntity sets it back to
        /// null once it has returned the resumed node.
        /// </summary>
        private DialogueNodeData m_lastSavedDialogueNode;

        /// <summary>
        /// Every loaded tree in insertion order; lookups scan it front to back, so order decides
        /// which of several matching trees is found first.
        /// </summary>
        public List<DialogueTreeData> m_dialogueTrees = new List<DialogueTreeData>();

        /// <summary>
        /// Stays null until Init runs with at least one tree loaded; the lookup and update methods
        /// read its active tree list directly, so Init must have created it before they are used.
        /// </summary>
        private SSaveData m_saveData;

        /// <summary>
        /// Callback lists accept duplicates and are invoked in the order they were added; nothing
        /// here removes entries.
        /// </summary>
        private List<CanSpendCostItemCallback> m_canSpendCallback = new List<CanSpendCostItemCallback>();
        private List<SpendCostItemCallback> m_spendCallback = new List<SpendCostItemCallback>();
        private List<OutcomeVarAdjustCallback> m_varAdjustCallbacks = new List<OutcomeVarAdjustCallback>();
        private List<OutcomeRewardCallback> m_rewardCallbacks = new List<OutcomeRewardCallback>();
        private List<OutcomeEventCallback> m_eventCallbacks = new List<OutcomeEventCallback>();
        private List<OutcomeStringChangeCallback> m_stringChangeCallbacks = new List<OutcomeStringChangeCallback>();
        private List<SaveCallback> m_saveCallbacks = new List<SaveCallback>();

        /// <summary>
        /// Only the tree definitions are cleared; active tree records in m_saveData stay as they
        /// are.
        /// </summary>
        public void ClearDialogueTreeList()
        {
            m_dialogueTrees.Clear();
        }

        /// <summary>
        /// Appends with no duplicate check; a tree with no nodes is kept too, and
        /// GetAllDialogueTrees later treats it as a requirement-only entry.
        /// </summary>
        public void AddDialogueTreeToList(DialogueTreeData tree)
        {
            if(tree.nodes.Count == 0)
            {
            }

            m_dialogueTrees.Add(tree);
        }

        /// <summary>
        /// With no trees loaded this returns before touching m_saveData, so it can stay null;
        /// otherwise it makes sure save data exists and then relinks each active record to its
        /// tree.
        /// </summary>
        protected override void Init()
        {
            if (m_dialogueTrees.Count == 0)
                return;

            if (m_saveData == null)
            {
                m_saveData = new SSaveData();

                var activeDialogueTree = new ActiveDialogueTree();

                var lastDialogueNodeIdRecorded = PlayerLoginValues.Instance.User.lastDialogueNodeIdRecorded;
                var lastDialogueNodeUserResponseRecorded = PlayerLoginValues.Instance.User.lastDialogueNodeUserResponseRecorded;
            }

            // Records restored by SSaveData.SerializeIn arrive with no base node; this pass fills
            // it from the loaded tree definitions.
            for (int i = 0; i < m_saveData.m_activeDialogueTrees.Count; i++)
            {
                ActiveDialogueTree activeDialogueTree = m_saveData.m_activeDialogueTrees[i];

                for (int j = 0; j < m_dialogueTrees.Count; j++)
                {
                    DialogueTreeData dialogueTree = m_dialogueTrees[j];

                    // Records store the hashed tree name, so the tree's name is hashed the same
                    // way for the match; the first matching tree wins and an unmatched record
                    // keeps a null base node.
                    if (gtHelpers.Hash(dialogueTree.name) == activeDialogueTree.dialogueTreeName)
                    {
                        // firstNodeIndex must lie within the tree's node list or the list indexer
                        // throws.
                        activeDialogueTree.baseDialogueNode = dialogueTree.nodes[activeDialogueTree.firstNodeIndex];

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed on-disk layout of one active record: seven 32-bit integers, written and read in
        /// the same field order.
        /// </summary>
        [System.Serializable]
        private sealed class DialogueNodeSerializeData
        {
            public int dialogueTreeName;
            public int firstNodeIndex;
            public int uniqueId;
            public int anchorName;
            public int locationName;
            public int entityName;
            public int lastIndex;

            public DialogueNodeSerializeData()
            {
            }

            /// <summary>
            /// The write order here must stay identical to the read order in SerializeIn, since the
            /// reader takes the values by position.
            /// </summary>
            public BlErrorCode SerializeOut(gtBuffer buffer)
            {
                buffer.AppendValue(dialogueTreeName);
                buffer.AppendValue(firstNodeIndex);
                buffer.AppendValue(uniqueId);
                buffer.AppendValue(anchorName);
                buffer.AppendValue(locationName);
                buffer.AppendValue(entityName);
                buffer.AppendValue(lastIndex);

                return BlErrorCode.kSuccess;
            }

            /// <summary>
            /// Reads back exactly the seven values SerializeOut wrote, in the same order; any
            /// change to one method must be mirrored in the other.
            /// </summary>
            public BlErrorCode SerializeIn(gtBuffer buffer)
            {
                dialogueTreeName = buffer.ReadInt32();
                firstNodeIndex = buffer.ReadInt32();
                uniqueId = buffer.ReadInt32();
                anchorName = buffer.ReadInt32();
                locationName = buffer.ReadInt32();
                entityName = buffer.ReadInt32();
                lastIndex = buffer.ReadInt32();

                return BlErrorCode.kSuccess;
            }
        }

        /// <summary>
        /// Save payload: the list of active dialogue tree records, each marking where a
        /// conversation currently stands.
        /// </summary>
        public class SSaveData : IGtSerializable
        {
            public List<ActiveDialogueTree> m_activeDialogueTrees = new List<ActiveDialogueTree>();

            public SSaveData()
            {
            }

            public BlErrorCode SerializeOut(gtBuffer buffer)
            {
                // The count is written ahead of the blocks so the reader knows how many to read,
                // so this loop and the writing loop below must apply the same randomNpc filter.
                // Example: three active records with one randomNpc base node write 2, then two
                // blocks.
                int activeSavableTrees = 0;

                for (int i = 0; i < m_activeDialogueTrees.Count; i++)
                {
                    // Needs every record's base node to be set; records loaded but not yet
                    // relinked by Init have none.
                    if (!m_activeDialogueTrees[i].baseDialogueNode.randomNpc)
                    {
                        ++activeSavableTrees;
                    }
                }

                buffer.AppendValue(activeSavableTrees);

                for (int i = 0; i < m_activeDialogueTrees.Count; i++)
                {
                    ActiveDialogueTree activeDialogueTree = m_activeDialogueTrees[i];

                    if (!activeDialogueTree.baseDialogueNode.randomNpc)
                    {
                        DialogueNodeSerializeData serializeData = new DialogueNodeSerializeData();

                        serializeData.dialogueTreeName = activeDialogueTree.dialogueTreeName;
                        serializeData.firstNodeIndex = activeDialogueTree.firstNodeIndex;
                        serializeData.uniqueId = activeDialogueTree.uniqueId;
                        serializeData.anchorName = activeDialogueTree.anchorName;
                        serializeData.locationName = activeDialogueTree.locationName;
                        serializeData.entityName = activeDialogueTree.entityName;
                        serializeData.lastIndex = activeDialogueTree.lastIndex;

                        // Records whose base node is marked randomNpc are skipped, so those
                        // conversations do not survive a save and load.
                        buffer.AppendObject(serializeData);
                    }
                }

                return BlErrorCode.kSuccess;
            }

            /// <summary>
            /// Loaded records are added to whatever the list already holds, and their
            /// baseDialogueNode stays null until Init's matching pass runs.
            /// </summary>
            public BlErrorCode SerializeIn(gtBuffer buffer)
            {
                int activeDialogueTreeCount = buffer.ReadInt32();

                for (int i = 0; i < activeDialogueTreeCount; i++)
                {
                    DialogueNodeSerializeData serializeData = buffer.ReadObject<DialogueNodeSerializeData>();

                    ActiveDialogueTree activeDialogueTree = new ActiveDialogueTree();

                    activeDialogueTree.dialogueTreeName = serializeData.dialogueTreeName;
                    activeDialogueTree.firstNodeIndex = serializeData.firstNodeIndex;
                    activeDialogueTree.uniqueId = serializeData.uniqueId;
                    activeDialogueTree.anchorName = serializeData.anchorName;
                    activeDialogueTree.locationName = serializeData.locationName;
                    activeDialogueTree.entityName = serializeData.entityName;
                    activeDialogueTree.lastIndex = serializeData.lastIndex;

                    m_activeDialogueTrees.Add(activeDialogueTree);
                }

                return BlErrorCode.kSuccess;
            }
        }

        /// <summary>
        /// NPC lookup: call and feed nodes are excluded because both flags are passed as false.
        /// </summary>
        public DialogueNodeData GetDialogueNodeForEntity(int locationName, int entityName, int anchorName, int uniqueId)
        {
            return GetDialogueNodeForEntity(locationName, entityName, anchorName, uniqueId, false, false);
        }

        /// <summary>
        /// Zero location, entity and anchor act as wildcards in CheckDialogueNode, so only the call
        /// flag and, when non-zero, uniqueId narrow the match.
        /// </summary>
        public DialogueNodeData GetDialogueNodeForCall(int uniqueId = 0)
        {
            return GetDialogueNodeForEntity(0, 0, 0, uniqueId, true, false);
        }

        /// <summary>
        /// Same as the call lookup but restricted to feed nodes; a uniqueId of 0 matches any active
        /// record's id.
        /// </summary>
        public DialogueNodeData GetDialogueNodeForFeed(int uniqueId = 0)
        {
            return GetDialogueNodeForEntity(0, 0, 0, uniqueId, false, true);
        }

        /// <summary>
        /// The player has selected a dialogue option.
        /// Checks whether the player can afford every cost of the option and reports the selection.
        /// </summary>
        public bool DialogueOptionSelected(DialogueOptionData selectedOption, out DialogueNodeData nextDialogueNode)
        {
            nextDialogueNode = null;

            if (selectedOption == null)
            {
                throw new gtException("The passed in selectedOption is null");
            }

            // Before the player is allowed to select a dialogue option verify that outcome can be handled
            for (int costItemIdx = 0; costItemIdx < selectedOption.costs.Count; ++costItemIdx)
            {
                // Only checks affordability here; nothing is spent until
                // RunDialogueOptionSelectedOutcomes.
                DialogueCostItem costItem = selectedOption.costs[costItemIdx];

                // The first unaffordable cost stops the check, and the owning node is handed back
                // so the caller can stay on the current node.
                if (CallCanSpendCostItem(costItem) == false)
                {
                    nextDialogueNode = selectedOption.ownerNode;
                    return false;
                }
            }
            
            // Reports the owning node's id and the option's order to the analytics manager.
            if(selectedOption != null && selectedOption.ownerNode != null)
            {
                //send analytics off to server to account for users following differing paths in a dialogue tree
                WELBEREXAnalyticsManager.Instance.DialogueOptionSelect((int)selectedOption.ownerNode.id, selectedOption.order);
            }
            // A true result means the caller should next call RunDialogueOptionSelectedOutcomes,
            // which spends the costs and advances the conversation.
            return true;
        }

        /// <summary>
        /// Spends costs without re-checking them, so it relies on a prior successful
        /// DialogueOptionSelected call for the same option.
        /// </summary>
        public void RunDialogueOptionSelectedOutcomes(DialogueOptionData selectedOption, out DialogueNodeData nextDialogueNode)
        {
            for (int costItemIdx = 0; costItemIdx < selectedOption.costs.Count; ++costItemIdx)
            {
                DialogueCostItem costItem = selectedOption.costs[costItemIdx];
                // Each cost goes to every spend callback in turn.
                CallSpendCostItem(costItem);
            }

            // handle outcome
            var handledGoto = HandleOutcome(selectedOption);

            // after the outcome determine what is next
            if (handledGoto)
            {
                // HandleGotoEvent has already moved lastIndex, so the next node is found by
                // walking from the active tree's base node to that index; this needs an active
                // record for the owner node's tree.
                ActiveDialogueTree activeDialogueTree = FindActiveDialogueTree(gtHelpers.Hash(selectedOption.ownerNode.dialogueTreeName));
                nextDialogueNode = FindDialogueForIndex(activeDialogueTree.baseDialogueNode, activeDialogueTree.lastIndex);
            }
            else if (selectedOption.targetNode != null)
            {
                // Stores the option's targetNodeIndex as the tree's position so a later lookup
                // resumes at this target node.
                UpdateActiveDialogueTree(selectedOption.targetNode.dialogueTreeName, selectedOption);
                nextDialogueNode = selectedOption.targetNode;
            }
            else
            {
                // No GOTO and no target node ends the conversation, dropping the tree's active
                // record.
                RemoveActiveDialogueTree(selectedOption.ownerNode);
                nextDialogueNode = null;
            }

            // Runs after every branch above, including the one that ends the conversation.
            CallSaveCallbacks();
        }

        /// <summary>
        /// Linear scan by tree id; returns on the first match.
        /// </summary>
        public bool DialogueTreeExists(int id)
        {
            for (int i = 0; i < m_dialogueTrees.Count; i++)
            {
                if (m_dialogueTrees[i].id == id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first tree with this id is removed; its active records are cleared afterward.
        /// </summary>
        public void RemoveDialogueTree(int id)
        {
            DialogueTreeData removedTree = null;

            int removedIdx = -1;

            for (int i = 0; i < m_dialogueTrees.Count; i++)
            {
                if (m_dialogueTrees[i].id == id)
                {
                    removedIdx = i;
                    break;
                }
            }

            if (removedIdx != -1)
            {
                removedTree = m_dialogueTrees[removedIdx];
                m_dialogueTrees.RemoveAt(removedIdx);
            }

            if (removedTree != null)
            {
                // RemoveActiveDialogueTree drops at most one record per call, so calling it once
                // per node can clear the several records a tree gets when it is started with more
                // than one root node.
                for (int i = 0; i < removedTree.nodes.Count; i++)
                {
                    RemoveActiveDialogueTree(removedTree.nodes[i]);
                }
            }
        }

        /// <summary>
        /// Clears trees and active records but keeps the registered callbacks and the save data
        /// object.
        /// </summary>
        protected override void Cleanup()
        {
            m_dialogueTrees.Clear();
            if (m_saveData != null)
            {
                m_saveData.m_activeDialogueTrees.Clear();
            }

            base.Cleanup();
        }

        public void AddCanSpendCostItemCallback(CanSpendCostItemCallback callback)
        {
            m_canSpendCallback.Add(callback);
        }

        public void AddSpendCostItemCallback(SpendCostItemCallback callback)
        {
            m_spendCallback.Add(callback);
        }

        public void AddVarAdjustCallback(OutcomeVarAdjustCallback callback)
        {
            m_varAdjustCallbacks.Add(callback);
        }

        public void AddRewardCallback(OutcomeRewardCallback callback)
        {
            m_rewardCallbacks.Add(callback);
        }

        public void AddEventCallback(OutcomeEventCallback callback)
        {
            m_eventCallbacks.Add(callback);
        }

        public void AddStringChangeCallback(OutcomeStringChangeCallback callback)
        {
            m_stringChangeCallbacks.Add(callback);
        }

        public void AddSaveCallback(SaveCallback callback)
        {
            m_saveCallbacks.Add(callback);
        }

        /// <summary>
        /// Combines all callbacks with a logical AND; with none registered it logs a warning and
        /// returns true.
        /// </summary>
        private bool CallCanSpendCostItem(DialogueCostItem costItem)
        {
            if (m_canSpendCallback.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no CanSpendCostItem callbacks added to it.");
            }

            bool canOutcomeExecute = true;

            for (int i = 0; i < m_canSpendCallback.Count; ++i)
            {
                // Because && short-circuits, once one callback returns false the later callbacks
                // are not invoked for this cost.
                canOutcomeExecute = canOutcomeExecute && m_canSpendCallback[i].Invoke(costItem);
            }

            return canOutcomeExecute;
        }

        /// <summary>
        /// Like the other dispatchers below, warns when nothing is registered and then invokes
        /// every callback in registration order.
        /// </summary>
        private void CallSpendCostItem(DialogueCostItem costItem)
        {
            if (m_spendCallback.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no SpendCostItem callbacks added to it.");
            }

            for (int i = 0; i < m_spendCallback.Count; ++i)
            {
                m_spendCallback[i].Invoke(costItem);
            }
        }

        private void CallOutcomeVarAdjusts(QuestVarChangeData varAdjust)
        {
            if (m_varAdjustCallbacks.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no OutcomeVarAdjusts callbacks added to it.");
            }

            for (int i = 0; i < m_varAdjustCallbacks.Count; ++i)
            {
                m_varAdjustCallbacks[i].Invoke(varAdjust);
            }
        }

        private void CallOutcomeRewards(QuestRewardData reward)
        {
            if (m_rewardCallbacks.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no OutcomeRewards callbacks added to it.");
            }

            for (int i = 0; i < m_rewardCallbacks.Count; ++i)
            {
                m_rewardCallbacks[i].Invoke(reward);
            }
        }

        private void CallOutcomeEvents(QuestEventData eventData)
        {
            if (m_eventCallbacks.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no OutcomeEvents callbacks added to it.");
            }

            for (int i = 0; i < m_eventCallbacks.Count; ++i)
            {
                m_eventCallbacks[i].Invoke(eventData);
            }
        }

        private void CallOutcomeStringChanges(QuestStringChange stringChange)
        {
            if (m_stringChangeCallbacks.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no OutcomeStringChanges callbacks added to it.");
            }

            for (int i = 0; i < m_stringChangeCallbacks.Count; ++i)
            {
                m_stringChangeCallbacks[i].Invoke(stringChange);
            }
        }

        /// <summary>
        /// Invoked at the end of RunDialogueOptionSelectedOutcomes, so registered savers run once
        /// per selected option.
        /// </summary>
        private void CallSaveCallbacks()
        {
            if (m_saveCallbacks.Count == 0)
            {
                gtLogger.LogWarning("managers", "Dialogue Data Manager has no Save callbacks added to it.");
            }

            for (int i = 0; i < m_saveCallbacks.Count; ++i)
            {
                m_saveCallbacks[i].Invoke();
            }
        }

        /// <summary>
        /// Returns the current node of the first active record that matches; uniqueId 0 matches any
        /// record, while the call and feed flags must equal the base node's flags exactly.
        /// </summary>
        private DialogueNodeData GetActiveDialogueNode(int locationName, int entityName, int anchorName, int uniqueId, bool callDialogues, bool feedDialogues)
        {
            for (int i = 0; i < m_saveData.m_activeDialogueTrees.Count; ++i)
            {

                ActiveDialogueTree sActiveDialogueTree = m_saveData.m_activeDialogueTrees[i];

                if ((uniqueId != 0 && sActiveDialogueTree.uniqueId != uniqueId) ||
                    callDialogues != sActiveDialogueTree.baseDialogueNode.isCall ||
                    feedDialogues != sActiveDialogueTree.baseDialogueNode.isFeed ||
                    CheckDialogueNode(sActiveDialogueTree.baseDialogueNode, locationName, entityName, anchorName) == false)
                {
                    continue;
                }

                // lastIndex -1 yields the base node itself, otherwise the node reached at that
                // index below it.
                return FindDialogueForIndex(sActiveDialogueTree.baseDialogueNode, sActiveDialogueTree.lastIndex);
            }

            return null;
        }

        /// <summary>
        /// Depth-first search through option targets for the first option whose targetNodeIndex
        /// equals index, returning that option's target. Example: base options A(1) and B(2), with
        /// A having option C(3); index 3 checks A, descends into A and returns C. Returns null when
        /// nothing matches.
        /// </summary>
        private DialogueNodeData FindDialogueForIndex(DialogueNodeData baseNode, int index)
        {
            if (index == -1)
            {
                return baseNode;
            }
            
            for (int i = 0; i < baseNode.options.Count; ++i)
            {
                if (baseNode.options[i].targetNode != null)
                {
                    if (baseNode.options[i].targetNodeIndex == index)
                    {
                        return baseNode.options[i].targetNode;
                    }
                    else
                    {
                        DialogueNodeData returnedNode = FindDialogueForIndex(baseNode.options[i].targetNode, index);

                        if (returnedNode != null)
                        {
                            return returnedNode;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first record with this hashed tree name, or null if none exists.
        /// </summary>
        private ActiveDialogueTree FindActiveDialogueTree(int treeName)
        {
            for (int i = 0; i < m_saveData.m_activeDialogueTrees.Count; ++i)
            {
                ActiveDialogueTree sActiveDialogueTree = m_saveData.m_activeDialogueTrees[i];

                if (sActiveDialogueTree.dialogueTreeName == treeName)
                {
                    return sActiveDialogueTree;
                }
            }

            return null;
        }

        /// <summary>
        /// Does nothing when the tree has no active record; a null option resets the position to
        /// -1, which FindDialogueForIndex treats as the base node.
        /// </summary>
        private void UpdateActiveDialogueTree(string treeName, DialogueOptionData dialogueNodeOption)
        {
            var activeTree = FindActiveDialogueTree(gtHelpers.Hash(treeName));

            if (activeTree == null)
            {
                return;
            }

            if (dialogueNodeOption == null)
            {
                activeTree.lastIndex = -1;
            }
            else
            {
                activeTree.lastIndex = dialogueNodeOption.targetNodeIndex;
            }
        }

        /// <summary>
        /// Matches on the hash of the node's tree name and removes only the first matching record.
        /// </summary>
        private void RemoveActiveDialogueTree(DialogueNodeData dialogueNode)
        {
            for (int i = 0; i < m_saveData.m_activeDialogueTrees.Count; ++i)
            {
                ActiveDialogueTree sActiveDialogueTree = m_saveData.m_activeDialogueTrees[i];

                if (sActiveDialogueTree.dialogueTreeName == gtHelpers.Hash(dialogueNode.dialogueTreeName))
                {
                    m_saveData.m_activeDialogueTrees.Remove(sActiveDialogueTree);
                    return;
                }
            }
        }
     
        /// <summary>
        /// Searches each tree, starting only from its first node, for the node id recorded at
        /// login; the first tree containing it wins.
        /// </summary>
        private void FindLastSavedDialogueNode()
        {
            DialogueNodeData node = null;
            for (int i = 0; i < m_dialogueTrees.Count; i++)
            {         
                if (m_dialogueTrees[i].nodes.Count > 0)
                {
                    node = GetDialogNodeForId(m_dialogueTrees[i].nodes[0], (uint)PlayerLoginValues.Instance.User.lastDialogueNodeIdRecorded);

                    if (node != null)
                    {
                        m_lastSavedDialogueNode = node;
                        m_lastSavedDialogueTreeIdx = i;
                        break;
                    }
                }                                
            }

            // The recorded id is cleared whether or not a node was found, so the search runs at
            // most once per recorded value.
            PlayerLoginValues.Instance.User.lastDialogueNodeIdRecorded = 0;
        }

        /// <summary>
        /// Depth-first search by referenceId that checks the node itself before descending into
        /// option targets; returns null when no node matches.
        /// </summary>
        private DialogueNodeData GetDialogueNodeBasedOfGotoValue(DialogueNodeData node, uint gotoId)
        {
            if (node.referenceId == gotoId)
            {
                return node;
            }
            for (int i = 0; i < node.options.Count; i++)
            {
                if (node.options[i].targetNode != null)
                {
                    DialogueNodeData foundNode = GetDialogueNodeBasedOfGotoValue(node.options[i].targetNode, gotoId);

                    if (foundNode != null)
                    {
                        return foundNode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Resolution order: a node recorded at login, then the current active record, then new
        /// trees. An active node at or above the best new tree's priority is kept; otherwise a tree
        /// is picked at random among the highest-priority ones and recorded as active.
        /// </summary>
        private DialogueNodeData GetDialogueNodeForEntity(int locationName, int entityName, int anchorName, int uniqueId, bool callDialogues, bool feedDialogues)
        {
            // A non-zero recorded id triggers the one-time search for the saved node.
            if (PlayerLoginValues.Instance.User.lastDialogueNodeIdRecorded != 0)
            {
                FindLastSavedDialogueNode();
            }

            // Resume only when the hashed anchor and location equal the requested values exactly;
            // the entity is not compared and zero is not a wildcard here.
            if (m_lastSavedDialogueNode != null && gtHelpers.Hash(m_lastSavedDialogueNode.anchorName) == anchorName && gtHelpers.Hash(m_lastSavedDialogueNode.locationName) == locationName)
            {
                // The recorded response value is used as an index into the saved node's options
                // and must be within range.
                DialogueNodeData node = m_lastSavedDialogueNode.options[PlayerLoginValues.Instance.User.lastDialogueNodeUserResponseRecorded].targetNode;
                // if target node is null then gotoDialogue 
              
                if (node == null)
                {
                    // With no direct target, the option's GOTO events give the node instead; the
                    // loop does not stop at the first GOTO, so the last one found wins.
                    List<QuestEventData> outcomeEvents = m_lastSavedDialogueNode.options[PlayerLoginValues.Instance.User.lastDialogueNodeUserResponseRecorded].onSelectOutcome.outcomeEvents;

                    for (int i = 0; i < outcomeEvents.Count; i++)
                    {
                        var questEventData = outcomeEvents[i];
                        if (questEventData.e_eventType == AppProtos.Event.Type.GOTO)
                        {
                            // The first event parameter is parsed as a 32-bit integer and then
                            // cast to the unsigned reference id.
                            uint gotoId = (uint)Convert.ToInt32(questEventData.eventParams[0]);
                            // Searches only from the first node of the tree found at login.
                            node = GetDialogueNodeBasedOfGotoValue(m_dialogueTrees[m_lastSavedDialogueTreeIdx].nodes[0], gotoId);
                        }
                    }
                }

                if (node != null)
                {                
                    // An active record is added only if the tree has none yet, with the resumed
                    // node as its base and position -1.
                    if (FindActiveDialogueTree(gtHelpers.Hash(m_dialogueTrees[m_lastSavedDialogueTreeIdx].name)) == null)
                    {
                        ActiveDialogueTree sActiveDialogueTree = new ActiveDialogueTree();
                        
                        sActiveDialogueTree.baseDialogueNode = node;
                        sActiveDialogueTree.dialogueTreeName = gtHelpers.Hash(m_dialogueTrees[m_lastSavedDialogueTreeIdx].name);
                        sActiveDialogueTree.firstNodeIndex = m_lastSavedDialogueTreeIdx;
                        sActiveDialogueTree.uniqueId = uniqueId;
                        sActiveDialogueTree.anchorName = gtHelpers.Hash(node.anchorName);
                        sActiveDialogueTree.locationName = gtHelpers.Hash(node.locationName);
                        sActiveDialogueTree.entityName = gtHelpers.Hash(node.entityName);
                        sActiveDialogueTree.lastIndex = -1;

                        m_saveData.m_activeDialogueTrees.Add(sActiveDialogueTree);
                    }

                    // These changes are made on the shared node data, so they stay on it for later
                    // priority comparisons that involve this node.
                    node.autoOpen = true;
                    node.priority = 1000000;

                    // Clearing it keeps the resume from happening again on the next lookup.
                    m_lastSavedDialogueNode = null;

                    return node;
                }                          
            }

            // Could be a different node for the same character in this location the player was previously speaking to
            DialogueNodeData activeDialogueNode = GetActiveDialogueNode(locationName, entityName, anchorName, uniqueId, callDialogues, feedDialogues);
            // A new list is built for each call, so the priority filtering below does not change
            // m_dialogueTrees.
            List<DialogueTreeData> applicableDialogues = GetAllDialogueTrees(locationName, entityName, anchorName, callDialogues, feedDialogues);

            if (activeDialogueNode == null && applicableDialogues.Count == 0)
            {
                // With no active project or scene there is nothing to fall back to, so the lookup
                // yields null.
                if (ProjectManager.Instance.CurrActiveProject == null || ProjectManager.Instance.CurrActiveScene == null)
                {
                    return null;
                }

                var currProjectDef = ProjectManager.Instance.CurrActiveProject.projectDef;
                var currScene = ProjectManager.Instance.CurrActiveScene;

                var auditionData = currProjectDef.auditionDialogue;

                // Only a scene whose hashed name equals the requested location and that has
                // audition dialogue continues past this check; every other case returns null.
                if (currScene.hashName == locationName && auditionData != null)
                {

                    var auditionNode = new DialogueNodeData();
                    auditionNode.text = new List<string> { auditionData.body };
                    auditionNode.entityName = auditionData.npcName;

                    var auditionOptions = new List<DialogueOptionData>();

                    var acceptOption = new DialogueOptionData();
                    acceptOption.text = auditionData.confirmText;
                    acceptOption.onSelectOutcome = new QuestOutcome();
                }
                else
                {
                    return null;
                }
            }
           
            // Entered only when nothing is in progress and the first applicable tree has no nodes;
            // then the first node-less tree whose anchor matches exactly and whose requirements
            // pass yields an empty node.
            if (activeDialogueNode == null && applicableDialogues.Count != 0 && applicableDialogues[0].nodes.Count == 0)
            {
                for (int dialogueTreeIdx = 0; dialogueTreeIdx < applicableDialogues.Count; ++dialogueTreeIdx)
                {
                    DialogueTreeData dialogueTree = applicableDialogues[dialogueTreeIdx];

                    if (dialogueTree.nodes.Count == 0 && gtHelpers.Hash(dialogueTree.anchorName) == anchorName && CheckVarReqs(dialogueTree.requirements))
                    {
                        DialogueNodeData transparentDefaultDialog = new DialogueNodeData();
                        return transparentDefaultDialog;
                    }
                }
            }

            // Only trees with nodes count; with none of them the result is int.MinValue, so
            // nothing is filtered below.
            int priority = GetHighestPriority(applicableDialogues);

            // Drops trees whose first node is below the highest priority; node-less trees are
            // kept. Example: priorities 5, 3, 5 give 5, the second tree is removed and the index
            // is stepped back so the former third tree is still checked.
            for (int dialogueTreeIdx = 0; dialogueTreeIdx < applicableDialogues.Count; ++dialogueTreeIdx)
            {
                if (applicableDialogues[dialogueTreeIdx].nodes.Count > 0)
                {
                    DialogueNodeData currDialogueNode = applicableDialogues[dialogueTreeIdx].nodes[0];

                    if (currDialogueNode.priority < priority)
                    {
                        applicableDialogues.RemoveAt(dialogueTreeIdx);
                        dialogueTreeIdx--;
                    }
                }
            }

            // Active dialogue is higher priority than all dialogues
            if (applicableDialogues.Count == 0 || (activeDialogueNode != null && priority <= activeDialogueNode.priority))
            {
                return activeDialogueNode;
            }
            
            // The integer overload of Random.Range excludes its upper bound, so the index lies in
            // 0..Count-1.
            int selectedIdx = UnityEngine.Random.Range(0, applicableDialogues.Count);

            DialogueTreeData selectedTree = applicableDialogues[selectedIdx];

            // Every root node of the chosen tree gets its own active record, with firstNodeIndex
            // set to its position and position -1.
            for (int i = 0; i < selectedTree.nodes.Count; ++i)
            {
                DialogueNodeData firstDialogueNode = selectedTree.nodes[i];

                ActiveDialogueTree sActiveDialogueTree = new ActiveDialogueTree();
                sActiveDialogueTree.baseDialogueNode = firstDialogueNode;
                sActiveDialogueTree.dialogueTreeName = gtHelpers.Hash(selectedTree.name);
                sActiveDialogueTree.firstNodeIndex = i;
                sActiveDialogueTree.uniqueId = uniqueId;
                sActiveDialogueTree.anchorName = gtHelpers.Hash(firstDialogueNode.anchorName);
                sActiveDialogueTree.locationName = gtHelpers.Hash(firstDialogueNode.locationName);
                sActiveDialogueTree.entityName = gtHelpers.Hash(firstDialogueNode.entityName);
                sActiveDialogueTree.lastIndex = -1;

                m_saveData.m_activeDialogueTrees.Add(sActiveDialogueTree);
            }

            // A chosen tree with no nodes adds no records and falls through to the active node.
            if (selectedTree.nodes.Count > 0)
            {
                return selectedTree.nodes[0];
            }

            return activeDialogueNode;
        }

        /// <summary>
        /// Depth-first search by id over option targets, checking the node itself first; returns
        /// null if no node in the reachable graph has this id.
        /// </summary>
        private DialogueNodeData GetDialogNodeForId(DialogueNodeData node, uint id)
        {
            if (node.id == id)
            {
                return node;
            }

            DialogueNodeData foundNode = null;
            for (int i = 0; i < node.options.Count; i++)
            {
                if (node.options[i].targetNode != null)
                {
                    foundNode = GetDialogNodeForId(node.options[i].targetNode, id);

                    if (foundNode != null)
                    {
                        return foundNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Trees with nodes are filtered by their first node; node-less trees are filtered by their
        /// own location, anchor and requirements.
        /// </summary>
        private List<DialogueTreeData> GetAllDialogueTrees(int locationName, int entityName, int anchorName, bool callDialogues, bool feedDialogues)
        {
            List<DialogueTreeData> applicableDialogues = new List<DialogueTreeData>();

            for (int i = 0; i < m_dialogueTrees.Count; ++i)
            {
                DialogueTreeData dialogueTree = m_dialogueTrees[i];

                DialogueNodeData dialogueNode = null;

                if (dialogueTree.nodes.Count != 0)
                {
                    dialogueNode = dialogueTree.nodes[0];
                }

                // A tree with neither nodes nor requirements cannot be matched, so it raises a
                // debug assertion and is skipped.
                if (dialogueNode == null && dialogueTree.requirements.Count == 0)
                {
                    CIEDebug.Assert(false, string.Format("Dialogue '{0}' has no dialogue nodes nor var requirements", dialogueTree.name));
                    continue;
                }

                if (dialogueNode != null)
                {
                    // The call and feed flags must match exactly in both directions, so an NPC
                    // lookup (both false) excludes call and feed trees and a call lookup excludes
                    // non-call trees.
                    if ((callDialogues && dialogueNode.isCall == false) ||
                        (callDialogues == false && dialogueNode.isCall) ||
                        (feedDialogues && dialogueNode.isFeed == false) ||
                        (feedDialogues == false && dialogueNode.isFeed) ||
                        CheckDialogueNode(dialogueNode, locationName, entityName, anchorName) == false)
                    {
                        continue;
                    }
                }
                else
                {
                    // Unlike CheckDialogueNode, location and anchor must match exactly here; a
                    // zero argument is not a wildcard.
                    if (gtHelpers.Hash(dialogueTree.locationName) != locationName ||
                        gtHelpers.Hash(dialogueTree.anchorName) != anchorName ||
                        CheckVarReqs(dialogueTree.requirements) == false)
                    {
                        continue;
                    }
                }

                applicableDialogues.Add(dialogueTree);
            }

            return applicableDialogues;
        }

        /// <summary>
        /// Dispatch order: variable changes, rewards, events, string changes, then currency spend
        /// logging. Returns true if any GOTO event was seen, which tells the caller to take the
        /// next node from the moved position.
        /// </summary>
        private bool HandleOutcome(DialogueOptionData selectedOption)
        {
            for (int varAdjustIdx = 0; varAdjustIdx < selectedOption.onSelectOutcome.outcomeVarChanges.Count; ++varAdjustIdx)
            {
                CallOutcomeVarAdjusts(selectedOption.onSelectOutcome.outcomeVarChanges[varAdjustIdx]);
            }

            for (int rewardIdx = 0; rewardIdx < selectedOption.onSelectOutcome.outcomeRewards.Count; ++rewardIdx)
            {
                CallOutcomeRewards(selectedOption.onSelectOutcome.outcomeRewards[rewardIdx]);
            }

            bool handledGoto = false;
            
            for (int eventIdx = 0; eventIdx < selectedOption.onSelectOutcome.outcomeEvents.Count; ++eventIdx)
            {
                QuestEventData eventData = selectedOption.onSelectOutcome.outcomeEvents[eventIdx];

                // GOTO moves the active tree's position instead of being forwarded to the event
                // callbacks.
                if (eventData.e_eventType == AppProtos.Event.Type.GOTO)
                {
                    HandleGotoEvent(selectedOption.ownerNode, Convert.ToInt32(eventData.eventParams[0]));
                    handledGoto = true;
                }
                else if (eventData.e_eventType == AppProtos.Event.Type.TODO)
                {
                    // The first parameter is hashed to a quest id; nothing happens when no quest
                    // manager exists.
                    if (QuestDataManager.Exists())
                    {
                        QuestDataManager.Instance.StartQuest(gtHelpers.Hash(eventData.eventParams[0]));
                    }
                }
                else
                {
                    // A load_scene event whose first parameter is "npc" gets the owning node's
                    // anchor name appended, editing the option's own event data in place.
                    if (eventData.e_eventType == AppProtos.Event.Type.load_scene)
                    {
                        if (eventData.eventParams == null)
                        {
                            eventData.eventParams = new List<string>();
                        }

                        if (eventData.eventParams.Count > 0)
                        {
                            string eventType = eventData.eventParams[0];

                            if (eventType == "npc")
                            {
                                eventData.eventParams.Add(selectedOption.ownerNode.anchorName);
                            }
                        }
                    }

                    // The node id and the option's target index are stamped on the event before it
                    // goes to the event callbacks.
                    eventData.dialogueNodeId = (int)selectedOption.ownerNode.id;
                    eventData.dialogueNodeUserResponseIndex = selectedOption.targetNodeIndex;

                    CallOutcomeEvents(eventData);
                }
            }

            for (int stringChangeIdx = 0; stringChangeIdx < selectedOption.onSelectOutcome.outcomeStringChanges.Count; ++stringChangeIdx)
            {
                CallOutcomeStringChanges(selectedOption.onSelectOutcome.outcomeStringChanges[stringChangeIdx]);
            }

            // Sums currency costs by matching costName against the enum names. Example:
            // HardCurrency 5, SoftCurrency 100, HardCurrency 2 give hcValue 7 and scValue 100.
            if(selectedOption.costs.Count > 0)
            {
                int scValue = 0;
                int hcValue = 0;

                for(int i=0; i<selectedOption.costs.Count; i++)
                {
                    var cost = selectedOption.costs[i];

                    if(cost.costName == AppProtos.Cost.Type.HardCurrency.ToString())
                    {
                        hcValue += cost.costValue;
                    }

                    if(cost.costName == AppProtos.Cost.Type.SoftCurrency.ToString())
                    {
                        scValue += cost.costValue;
                    }
                }

                if(scValue != 0 || hcValue != 0)
                {
                    string costSource = string.Empty;
                    string costType = string.Empty;
                    string costItemName = string.Empty;
                    // Events take precedence over rewards when choosing the logged source; the
                    // loops overwrite on each match, so the last matching event or reward decides
                    // it.
                    if(selectedOption.onSelectOutcome.outcomeEvents.Count > 0)
                    {
                        for(int i=0; i<selectedOption.onSelectOutcome.outcomeEvents.Count; i++)
                        {
                            QuestEventData eventData = selectedOption.onSelectOutcome.outcomeEvents[i];

                            if(eventData.e_eventType == AppProtos.Event.Type.add_contact)
                            {
                                costSource = eventData.eventParams[0];
                                costType = "Property";
                            }
                            else if(eventData.e_eventType == AppProtos.Event.Type.add_npc)
                            {
                                // The contacts notification is raised only here, so it happens
                                // only for add_npc options that also cost currency.
                                PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Contacts, 1);

                                costSource = selectedOption.sourceDialogueNPC.displayName;
                                costType = "Random NPC";
                            }
                            else if(eventData.e_eventType == AppProtos.Event.Type.GOTO)
                            {
                                costSource = eventData.eventParams[0];
                                costType = "Dialogue Progression";
                            }
                            else if(eventData.e_eventType == AppProtos.Event.Type.start_project)
                            {
                                costSource = eventData.eventParams[0];
                                costType = "Project Start";
                            }
                        }
                    }
                    else if(selectedOption.onSelectOutcome.outcomeRewards.Count > 0)
                    {
                        for(int i=0; i<selectedOption.onSelectOutcome.outcomeRewards.Count; i++)
                        {
                            QuestRewardData rewardData = selectedOption.onSelectOutcome.outcomeRewards[i];
                            costSource = rewardData.rewardType.ToString();
                            costType = "Inspiration";
                        }
                    }

                    // Each currency is logged only when its total is positive.
                    if(hcValue > 0)
                    {
                        WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, costSource, hcValue, costType, costItemName);
                    }

                    if(scValue > 0)
                    {
                        WELBEREXGameManager.Instance.LogSCExpenditure(string.Empty, costSource, scValue, costType, costItemName);
                    }
                }
            }

            return handledGoto;
        }

        /// <summary>
        /// Looks up the active record for the node's tree, which must exist since it is read
        /// without a check.
        /// </summary>
        private void HandleGotoEvent(DialogueNodeData fromNode, int referenceId)
        {
            ActiveDialogueTree activeDialogueTree = FindActiveDialogueTree(gtHelpers.Hash(fromNode.dialogueTreeName));

            // A GOTO pointing at the base node resets the position to -1.
            if (activeDialogueTree.baseDialogueNode.referenceId == referenceId)
            {
                UpdateActiveDialogueTree(fromNode.dialogueTreeName, null);
                return;
            }

            // Breadth-first search over a copy of the base node's options: each option taken from
            // the front of the list adds its target's options to the end, and the first target
            // with the wanted referenceId sets the position to that option's targetNodeIndex.
            List<DialogueOptionData> dialogueOptions = new List<DialogueOptionData>(activeDialogueTree.baseDialogueNode.options);

            while (dialogueOptions.Count > 0)
            {
                DialogueOptionData sDialogueNodeOption = dialogueOptions[0];
                dialogueOptions.RemoveAt(0);

                if (sDialogueNodeOption.targetNode == null)
                {
                    continue;
                }

                if (referenceId == sDialogueNodeOption.targetNode.referenceId)
                {
                    UpdateActiveDialogueTree(sDialogueNodeOption.targetNode.dialogueTreeName, sDialogueNodeOption);

                    return;
                }
                else
                {
                    dialogueOptions.AddRange(sDialogueNodeOption.targetNode.options);
                }
            }

            // When no node matches, the position stays as it was, and the caller still resolves
            // the next node from it.
            gtLogger.LogWarning("managers", "Could not find GOTO dialogue node");
        }

        /// <summary>
        /// Each requirement's variable must lie within its inclusive range; an empty list passes.
        /// Example: min 2 and max 5 accept 5 and reject 6.
        /// </summary>
        private bool CheckVarReqs(List<DialogueRequirementItem> requirements)
        {
            for (int reqIdx = 0; reqIdx < requirements.Count; ++reqIdx)
            {
                DialogueRequirementItem req = requirements[reqIdx];

                int value = gtVariableTable.GetValue(gtHelpers.Hash(req.requirementName));

                if (value < req.minValue || value > req.maxValue)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A zero location, entity or anchor skips that comparison; the node's variable
        /// requirements are always checked.
        /// </summary>
        private bool CheckDialogueNode(DialogueNodeData dialogueNode, int locationName, int entityName, int anchorName)
        {
            if ((locationName != 0 && gtHelpers.Hash(dialogueNode.locationName) != locationName) ||
                (entityName != 0 && gtHelpers.Hash(dialogueNode.entityName) != entityName) ||
                (anchorName != 0 && gtHelpers.Hash(dialogueNode.anchorName) != anchorName) ||
                CheckVarReqs(dialogueNode.requirements) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the first node of each tree counts; trees with no nodes are logged and skipped.
        /// </summary>
        private int GetHighestPriority(List<DialogueTreeData> dialogueTrees)
        {
            int highestPriority = int.MinValue;

            for (int i = 0; i < dialogueTrees.Count; ++i)
            {
                DialogueTreeData dialogueTree = dialogueTrees[i];

                if (dialogueTree.nodes.Count > 0)
                {
                    DialogueNodeData dialogueNode = dialogueTree.nodes[0];

                    if (dialogueNode.priority > highestPriority)
                    {
                        highestPriority = dialogueNode.priority;
                    }
                }
                else
                {
                    gtLogger.LogWarning("NO Nodes found in Tree " + dialogueTree.name);
                }
            }

            return highestPriority;
        }

        /// <summary>
        /// True when any option of the node has a start_project or continue_project outcome event.
        /// </summary>
        public bool IsProjectDialog(DialogueNodeData nodeData)
        {
            bool isProjectDialog = false;
            for(int i=0; i < nodeData.options.Count; i++)
            {
                DialogueOptionData option = nodeData.options[i];
                
                for (int j = 0; j < option.onSelectOutcome.outcomeEvents.Count; j++)
                {
                    AppProtos.Event.Type eventType = option.onSelectOutcome.outcomeEvents[j].e_eventType;
                    if (eventType == AppProtos.Event.Type.start_project||
                        eventType == AppProtos.Event.Type.continue_project)
                    {
                        return true;
                    }
                }
            }
            return isProjectDialog;
        }
    }
}
