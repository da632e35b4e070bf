/*
 * Feed variant of the dialogue window, driven by SetupFeed instead of registration in Start.
 * SetupFeed asks DialogueDataManager for feed node 0 and, when the node is new, refreshes the UI
 * and opens it at once.
 */
using UnityEngine;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo;
using pellaNo.GameSystems;

public class WELBEREXFeedDialogueWindow : WELBEREXDialogueWindow
{
    bool m_initialized = false;

    /// <summary>
    /// Runs in place of the base window's Start. It calls Init(false) once, so no bubble is created
    /// here.
    /// </summary>
    public void Start()
    {
        if (!m_initialized)
        {
            m_initialized = true;
            Init(false);
        }
    }

    /// <summary>
    /// Returns false when the data manager is absent, no node is found, or that same node is
    /// already active. It returns true after the refresh and open.
    /// </summary>
    public bool SetupFeed()
    {
        DialogueNodeData dialogueNode = null;
        if (gtSingleton<DialogueDataManager>.Exists())
        {
            dialogueNode = gtSingleton<DialogueDataManager>.Instance.GetDialogueNodeForFeed(0);
        }
        if (dialogueNode == null || ActiveDialogueNode == dialogueNode)
        {
            return false;
        }
        else
        {
            RefreshUI(dialogueNode);
            AutoOpen();
            return true;
        }
    }
    
    public void AddClosedCallback(gtEventHandler.CallbackFunction func)
    {
        
    }
}
