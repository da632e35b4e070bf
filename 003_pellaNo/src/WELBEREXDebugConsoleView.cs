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
}
