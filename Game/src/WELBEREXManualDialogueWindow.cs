/*
 * Dialogue window whose pages and options are built in code. Create makes a game object with this
 * component, assigns the dialogue prefab and initializes it. SetNextWindow links each option to
 * the window it should open next, and WindowOptionSelected follows that link or closes the window
 * when the link is null. CreateAuditionDialog and TestDialogueWindow load a prefab, build Window
 * and Option graphs, link them and show the first window.
 */
using UnityEngine;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.Manager;

public class WELBEREXManualDialogueWindow : WELBEREXDialogueWindow
{
    private static GameObject dialogWindowGo;

    public static WELBEREXManualDialogueWindow Create(WELBEREXDialogueUIObject prefab, string name = "manual_dialogue_window", Transform parent = null)
    {
        // The component is attached while the object is created, so GetComponent below finds it.
        GameObject go = new GameObject(name, typeof(WELBEREXManualDialogueWindow));

        WELBEREXManualDialogueWindow dialogueWindow = go.GetComponent<WELBEREXManualDialogueWindow>();
        // The prefab is assigned before Start, because Start's Init(true) runs right away inside
        // Create.
        dialogueWindow.dialoguePrefab = prefab;
        dialogueWindow.Start();
        dialogueWindow.IsManual = true;
        if (parent != null)
        {
            go.transform.parent = parent;
        }

        return dialogueWindow;
    }

    private bool m_initialized = false;
    /// <summary>
    /// Create calls Start explicitly; the flag makes a second call, such as the engine's own Start,
    /// do nothing.
    /// </summary>
    public void Start()
    {
        if (!m_initialized)
        {
            Init(true);
            m_initialized = true;
        }
    }

    public void SetNextWindow(BaseDialogueWindow.Option option, BaseDialogueWindow.Window nextWindow)
    {
        // The target window travels as the option's callback data. WindowOptionSelected reads it
        // back from the event's UserData, so a null target means close.
        option.Callback = new gtEventHandler.CallbackFunction(this.WindowOptionSelected);
        option.CallbackData = nextWindow;
    }

    private void WindowOptionSelected(gtEvent e)
    {
        BaseDialogueWindow.Window nextWindow = (BaseDialogueWindow.Window)e.UserData;
        if (nextWindow == null)
        {
            // there is no next window, so close this window
            Close();
        }
        else
        {
            SetCurrentWindow(nextWindow);
        }
    }

	public static void CreateAuditionDialog(AuditionDialogue audDialog)
	{
        // Loads the chat box prefab from Resources and builds a window from its dialogue
        // component.
        GameObject prefabWindow = (GameObject)Resources.Load("Prefabs/UI/Windows/chat_box");
        WELBEREXManualDialogueWindow dialogueWindow = Create(prefabWindow.GetComponent<WELBEREXDialogueUIObject>(), "manual_dialogue_window", null);
        dialogWindowGo = dialogueWindow.gameObject;

		//Window 1
		string dialogBody = audDialog.body;
		string confirmText = audDialog.confirmText;
		string cancelText = audDialog.cancelText;

		// A single window with one body page and two options, confirm and cancel.
		BaseDialogueWindow.Window window1 = new BaseDialogueWindow.Window();

		BaseDialogueWindow.Option window1Option1 = new BaseDialogueWindow.Option();
		BaseDialogueWindow.Option window1Option2 = new BaseDialogueWindow.Option();

		window1.Pages.Add (dialogBody);

		window1.Options.Add (window1Option1);
		window1.Options.Add (window1Option2);

		window1Option1.Text 	= confirmText;
		window1Option2.Text 	= cancelText;

		// Both options close the window, because neither links to a next window.
		dialogueWindow.SetNextWindow(window1Option1, null);
		dialogueWindow.SetNextWindow(window1Option2, null);

		// Set the current window
		dialogueWindow.SetCurrentWindow(window1);
	}

    public static void TestDialogueWindow()
    {

        // Builds a four-window sample graph: window 1 offers windows 2 and 3, window 2 has two
        // pages and leads to window 4, and every window offers Close.
        GameObject prefabWindow = (GameObject)Resources.Load("Prefabs/dialogue/dialogue_box");
        WELBEREXManualDialogueWindow dialogueWindow = Create(prefabWindow.GetComponent<WELBEREXDialogueUIObject>(), "manual_dialogue_window", null);


		// Window 1
        string dialogBody1 = "This is window 1";

        // Window 2
        string dialogBody2A = "This is window 2, page 1";
        string dialogBody2B = "This is window 2, page 2";

        // Window 3
        string dialogBody3 = "This is window 3";

        // Window 4
        string dialogBody4 = "This is window 4";

        // Option texts
        string optionText1_1 = "Go to window 2";
        string optionText1_2 = "Go to window 3";
        string optionText2_1 = "Go to window 4";
        string optionTextClose = "Close";

        BaseDialogueWindow.Window window1 = new BaseDialogueWindow.Window();
        BaseDialogueWindow.Window window2 = new BaseDialogueWindow.Window();
        BaseDialogueWindow.Window window3 = new BaseDialogueWindow.Window();
		BaseDialogueWindow.Window window4 = new BaseDialogueWindow.Window();

        BaseDialogueWindow.Option window1Option1 = new BaseDialogueWindow.Option();
        BaseDialogueWindow.Option window1Option2 = new BaseDialogueWindow.Option();
		BaseDialogueWindow.Option window2Option1 = new BaseDialogueWindow.Option();
		// One Option instance is shared by all four windows, so its text and its single callback
		// apply wherever it appears.
		BaseDialogueWindow.Option closeOption = new BaseDialogueWindow.Option();

		//Build Window 1
        window1.Pages.Add(dialogBody1);

		// Build Window 2
        window2.Pages.Add(dialogBody2A);
        window2.Pages.Add(dialogBody2B);

        // Build Window 3
        window3.Pages.Add(dialogBody3);

        // Build Window 4
        window4.Pages.Add(dialogBody4);

		// Add Options for Window 1
        window1.Options.Add(window1Option1);
        window1.Options.Add(window1Option2);
		window1.Options.Add(closeOption);

        // Add Options for Window 2
        window2.Options.Add(window2Option1);
        window2.Options.Add(closeOption);

        // Add Options for Window 3
        window3.Options.Add(closeOption);

        // Add Options for Window 4
        window4.Options.Add(closeOption);

		// Set Option Texts
        window1Option1.Text = optionText1_1;
        window1Option2.Text = optionText1_2;
        window2Option1.Text = optionText2_1;
        closeOption.Text = optionTextClose;
       
		dialogueWindow.SetNextWindow(window1Option1, window2);
		dialogueWindow.SetNextWindow(window1Option2, window3);
		dialogueWindow.SetNextWindow(window2Option1, window4);
		// A null target makes the shared option close the dialogue from any window.
		dialogueWindow.SetNextWindow(closeOption, null);

		// Set the current window
		dialogueWindow.SetCurrentWindow(window1);
    }
}
