/*
 * Acts as a singleton that links DialogueDataManager to the dialogue windows in the scene. Its
 * constructor registers handlers for cost checks, spending, variable changes, rewards, events,
 * string changes and saving, plus a task-completion handler with gtTaskManager. Costs are checked
 * against and deducted from the player's energy, hard currency or soft currency. Windows register
 * themselves, and on registration, dialogue completion or any task completion, each window that is
 * not open is given the current node for its location and anchor.
 */
using System.Collections.Generic;
using AppProtos;
using Cost = AppProtos.Cost;
using pellaNo.GameSystems;
using Task = pellaNo.GameSystems.Task;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using AppProtoSerializers;

public class WELBEREXDialogueUIManager : gtSingleton<WELBEREXDialogueUIManager>
{
	public List<WELBEREXDialogueWindow> m_dialogueWindows = new List<WELBEREXDialogueWindow>();

	/// <summary>
	/// DialogueDataManager must exist when this singleton is created, or none of its handlers are
	/// registered. The task callback is registered either way, reading gtTaskManager.Instance
	/// directly.
	/// </summary>
	public WELBEREXDialogueUIManager()
	{
		if ( gtSingleton< DialogueDataManager >.Exists() )
		{
			gtSingleton< DialogueDataManager >.Instance.AddCanSpendCostItemCallback(CanSpendCostItem);
			gtSingleton< DialogueDataManager >.Instance.AddSpendCostItemCallback(SetSpendCostItem);

			gtSingleton<DialogueDataManager>.Instance.AddVarAdjustCallback(HandleVarAdjust);
			gtSingleton<DialogueDataManager>.Instance.AddRewardCallback(HandleReward);
			gtSingleton<DialogueDataManager>.Instance.AddEventCallback(HandleEvent);
			
			gtSingleton<DialogueDataManager>.Instance.AddStringChangeCallback(HandleStringChange);
			
			gtSingleton<DialogueDataManager>.Instance.AddSaveCallback(Save);
		}
		gtStaticComponent<gtTaskManager>.Instance.AddTaskCompleteCallback(TaskCompleted);
	}

	private void Save()
	{
	}

	private bool CanSpendCostItem(DialogueCostItem CostItem)
	{
		var player = WELBEREXGameManager.Instance.Player;
		// Cost names are compared with Cost.Type member names. A name matching none of the three
		// types is always treated as affordable. For example, an Energy cost of 5 with CurEnergy 3
		// returns false.
		if (CostItem.costName == Cost.Type.Energy.ToString()) 
		{
			if(CostItem.costValue > player.CurEnergy) {
				return false;
			}
		}
		else if (CostItem.costName == Cost.Type.HardCurrency.ToString()) {
			if(CostItem.costValue > player.CurHardCurrency) {
				return false;
			}
		}
		else if(CostItem.costName == Cost.Type.SoftCurrency.ToString()) {
			if(CostItem.costValue > player.CurSoftCurrency) {
				return false;
			}
		}
		
		return true;
	}
	
	private void SetSpendCostItem(DialogueCostItem CostItem) {
		var player = WELBEREXGameManager.Instance.Player;
		if (CostItem.costName == Cost.Type.Energy.ToString())
		{
			// Subtracts with no bound check of its own. For example, HardCurrency 10 with a cost
			// of 4 calls SetHardCurrency(6). Energy uses int arithmetic, while both currencies use
			// long.
			int newEnergy = player.CurEnergy - CostItem.costValue;
			player.SetEnergy(newEnergy);
		}
		else if (CostItem.costName == Cost.Type.HardCurrency.ToString()) 
		{
			long newHard = player.CurHardCurrency - CostItem.costValue;
			player.SetHardCurrency(newHard);
		}
		else if (CostItem.costName == Cost.Type.SoftCurrency.ToString()) 
		{
			long newSoft = player.CurSoftCurrency - CostItem.costValue;
			player.SetSoftCurrency(newSoft);
		}
	}

	private void HandleReward(QuestRewardData reward)
	{
		// The reward is spawned at the mouse's screen position converted to world space through
		// Camera.main.
		if(gtStaticComponent<gtRewardManager>.Instance != null) {
			// show rewards from the mouse position in screen space
			gtStaticComponent<gtRewardManager>.Instance.GenerateReward(Camera.main.ScreenToWorldPoint(Input.mousePosition), reward.rewardType, reward.rewardAmount, -1, "dialog reward");
		}
	}

	private void HandleEvent(QuestEventData eventData)
	{
		WELBEREXQuestEventHandler.QuestEvent(eventData);
	}

	private void HandleVarAdjust(QuestVarChangeData varChange)
	{
		WELBEREXQuestEventHandler.VariableChange(varChange);
	}

	private void HandleStringChange(QuestStringChange stringChange)
	{
		WELBEREXQuestEventHandler.StringChange(stringChange);
	}

	public void RegisterWindow(WELBEREXDialogueWindow dialogueWindow)
	{
		// Add does not check for duplicates. A window registered twice is refreshed twice, and
		// Remove deletes only one entry.
		m_dialogueWindows.Add(dialogueWindow);
		
		//check to see whether this dialogue window should have had an active dialogue assigned immediatly
		SetWindowDialogueNode(dialogueWindow);
	}
	
	public void UnRegisterWindow(WELBEREXDialogueWindow dialogueWindow)
	{
		m_dialogueWindows.Remove(dialogueWindow);
	}

	public void DialogueComplete(WELBEREXDialogueWindow dialogueWindow)
	{	
		//remove the tree
		if ( dialogueWindow.randomNpcDialogue &&  WELBEREXGameManager.Instance.Player.NPCIsFriend(dialogueWindow.ActiveDialogueNode.npcId.ToString()) && dialogueWindow.randomNpcDialogueType != AppProtos.Dialogue.RandomTypeEnum.contact)
		{
			gtSingleton<DialogueDataManager>.Instance.RemoveDialogueTree(dialogueWindow.dialogueTreeId);
			
			m_dialogueWindows.Remove(dialogueWindow);
			dialogueWindow.ActiveDialogueNode = null;
		}
				
		dialogueWindow.ActiveDialogueNode = null;
		
		// Refreshing after the node is cleared lets every still-registered window, this one
		// included, pick up its next node.
		RefreshDialogueWindows();
	}
	
	private void TaskCompleted(Task task)
	{
		//check to see whether this dialogue window should have had an active dialogue assigned immediatly
		RefreshDialogueWindows();
	}

	public void RefreshDialogueWindows()
	{
		for (int i = 0; i < m_dialogueWindows.Count; i++)
		{
			//check to see whether this dialogue window should have had an active dialogue assigned immediatly
			SetWindowDialogueNode(m_dialogueWindows[i]);
		}
	}
	
	private void SetWindowDialogueNode(WELBEREXDialogueWindow dialogueWindow)
	{
		if ( gtSingleton< DialogueDataManager >.Exists() )
		{
			// Open windows are skipped so that their running dialogue is not replaced. RefreshUI
			// receives the lookup result even when it is null.
			if ( !dialogueWindow.IsDialogueOpen() )
			{
				DialogueNodeData dln = gtSingleton<DialogueDataManager>.Instance.GetDialogueNodeForEntity(dialogueWindow.LocationId, 0, dialogueWindow.AnchorId, 0);
				dialogueWindow.RefreshUI(dln);
			}
		}
	}

	public void GetWindowDialogNode(WELBEREXDialogueWindow argWindow)
	{
		if ( gtSingleton< DialogueDataManager >.Exists() )
		{
			DialogueNodeData dln = gtSingleton<DialogueDataManager>.Instance.GetDialogueNodeForEntity(argWindow.LocationId, 0, argWindow.AnchorId, 0);
			// Only the givesProject flag is pushed to the window. A null node leaves the window
			// unchanged.
			if (dln != null)
			{
				argWindow.SetDialogGivesProject(dln.givesProject);
			}
		}
	}

	public void OpenAutoActiveDialogs()
	{
		// Use this to loop through the DialogueWindows list and open all dialogs that are active and supposed to "Auto Open"
		for (int i=0; i< m_dialogueWindows.Count; i++)
		{
			// Only windows with an active node whose autoOpen flag is set are opened.
			if (m_dialogueWindows[i].ActiveDialogueNode != null && m_dialogueWindows[i].ActiveDialogueNode.autoOpen)
			{
				m_dialogueWindows[i].Open();
			}
		}
	}
}
