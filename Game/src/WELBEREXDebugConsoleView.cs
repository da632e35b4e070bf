using UnityEngine;
using System.Collections.Generic;
using pellaNo.Objects;

/// <summary>
/// Debug console with a log page and an options page; prefabs for entries load lazily.
/// </summary>
public class WELBEREXDebugConsoleView : MonoBehaviour 
{
    enum Page
    {
        Log,
        Options,
        None
    }
    /// <summary>
    /// None means neither page is shown.
    /// </summary>
    private Page _currPage = Page.None;
    private gtLogger.Message _topMessage;

    public Transform _logTrans;                         // GameObject that parents all the log entries
    public UITable _logTable;                           // Table that displays log entries
    public UIPanel _logPanel;                           // Panel that contains the log
    public UIButton _logButton;                         // Button for bringing up the log
    public UISprite _logButtonSprite;                   // Button icon for log
    public UILabel _logButtonLabel;                     // Button label for log

    public UIScrollView _optionsScrollView;             // ScrollView that parents all the debug options
    public Transform _optionsTrans;                     // Transform that parents all the debug options
    public UITable _optionsTable;                       // Table that displays all the debug options
    public UIButton _optionsButton;                     // Button for bringing up the debug options
    public UISprite _optionsButtonSprite;               // Button icon for debug options
    public UILabel _optionsButtonLabel;                 // Button label for debug options

    public UIButton _closeButton;                       // Button to close the console

    public UIInput _commandInput;                       // Input box for a command line
    public UILabel _answerLabel;                        // Label showing the answer to the last command

    private List<UILabel> _logEntries = new List<UILabel>();
    private List<GameObject> _debugOptions = new List<GameObject>();
    private GameObject _logPrefab;
    private GameObject _optionPrefab;
    /// <summary>
    /// Cap on log entries shown at once.
    /// </summary>
    private const int LOG_MESSAGES_TO_DISPLAY = 64;
    private const string LOG_PREFAB_PATH = "Prefabs/UI/WELBEREXDebugLog";
    private const string OPTION_PREFAB_PATH = "Prefabs/UI/WELBEREXDebugOption";
    private const string VIEW_PREFAB_PATH = "Prefabs/UI/WELBEREXDebugConsole";
    private static WELBEREXDebugConsoleView _instance;

    /// <summary>
    /// Loaded on first use and cached; a missing resource returns null and is looked up again next
    /// time.
    /// </summary>
    private GameObject LogPrefab 
    { 
        get
        {
            if (_logPrefab == null)
            {
                _logPrefab = Resources.Load<GameObject>(LOG_PREFAB_PATH);
            }
            return _logPrefab;
        }        
    }

    private GameObject OptionPrefab
    {
        get
        {
            if (_optionPrefab == null)
            {
                _optionPrefab = Resources.Load<GameObject>(OPTION_PREFAB_PATH);
            }
            return _optionPrefab;
        }        
    }

    /// <summary>
    /// Shows the console's view, made from its prefab under the game's UI root on first use, or hides it.
    /// </summary>
    public static void Show(bool show)
    {
        if (show && _instance == null)
        {
            WELBEREXDebugConsoleView prefab = Resources.Load<WELBEREXDebugConsoleView>(VIEW_PREFAB_PATH);
            if (prefab == null)
            {
                gtLogger.LogError("Could not find the debug console prefab at path: " + VIEW_PREFAB_PATH);
                return;
            }
            _instance = (WELBEREXDebugConsoleView)Instantiate(prefab);
            if (UiManager.Exists() && UiManager.Instance.UiRoot2d != null)
            {
                _instance.transform.parent = UiManager.Instance.UiRoot2d.transform;
                _instance.transform.localScale = Vector3.one;
            }
        }
        if (_instance != null)
        {
            _instance.gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Runs the line typed into the command input through the console and shows its answer.
    /// </summary>
    public void OnCommandSubmit()
    {
        _answerLabel.text = pellaNo.gtDebug.gtDebugConsole.Submit(_commandInput.value);
    }
}
