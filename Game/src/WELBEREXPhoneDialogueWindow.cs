using UnityEngine;

using pellaNo;
using pellaNo.Manager;
using pellaNo.UI;

public class WELBEREXPhoneDialogueWindow : WELBEREXDialogueWindow 
{
	private bool m_initialized = false;

	public void Start()
	{
		// Guards against a second Init if Start runs again or Init was already triggered here.
		if (!m_initialized)
		{
			m_initialized = true;
			this.Init(false);
		}
	}

	// Public Methods
	/// <summary>
	/// Setups the phone call.
	/// </summary>
	/// <returns><c>true</c>, if phone call can occur, <c>false</c> otherwise.</returns>
	public bool SetupPhoneCall()
	{
		DialogueNodeData phoneData = null;
		if (DialogueDataManager.Exists())
		{
			phoneData = DialogueDataManager.Instance.GetDialogueNodeForCall(0);
		}

		// Returns false when there is no call or the same node is already active, so an ongoing
		// call is not restarted.
		if (phoneData == null || (object)phoneData == (object)this.ActiveDialogueNode)
		{
			return false;
		}

		RefreshUI(phoneData);
		AutoOpen();

		return true;
	}
	
	public void AddClosedCallback(gtEventHandler.CallbackFunction func)
	{
	}
}
