/*
 * Keeps the game's static data in memory as one lazily created instance, exposing it as lists and
 * lookup tables. DownloadStaticData builds a three-state machine (download, load, error), where
 * the load state hands each parsed table to a matching OnXLoaded callback on the instance. Each
 * callback stores its table, usually builds indexes keyed by id, name or category, and bumps the
 * boot loading progress. Some callbacks read indexes built by others, so OnLocationLoaded must
 * precede OnOwnablePropertiesLoaded, and OnItemCategoryLoaded, OnSlotNameLoaded and
 * OnSlotColorLoaded must precede OnSlotNameToColorLoaded. On completion OnDownloadSuccess or
 * OnDownloadFailure clears the machine and invokes the caller's delegate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using AppProtos;
using Object = UnityEngine.Object;
using pellaNo.Objects;

/// <summary>
/// Lookups such as LocationByName, GetItemCategory and GetAssetCrc only work once the matching load
/// callback has filled their backing field, because most fields stay null until then.
/// </summary>
public class StaticDataManager
{
  public const String privacyURL = "http://www.publisher.example/legal";
  public const String licensesURL = "http://www.publisher.example/attributions#popgame";

	/// <summary>
	/// PlayerPrefs key names used with the Unity preferences store;
	/// PLAYER_PREFS_STATIC_DATA_VERSION is the key read by GetVersion and written by SetVersion.
	/// </summary>
	public const string PLAYER_PREFS_DEBUG_USERID = "DEBUG_USERID";
	public const string PLAYER_PREFS_STATIC_DATA_VERSION = "StaticDataVersion";

	public const int ROOT_CATEGORY_ID = 0;

  /// <summary>
  /// DownloadDelegate is the shape of the success and failure callbacks, and
  /// OnDataLoadedDelegate&lt;Type&gt; is the shape of every per-table callback handed to the load
  /// state.
  /// </summary>
  public delegate void DownloadDelegate();
  public delegate void OnDataLoadedDelegate<Type>( Type obj );

  /// <summary>
  /// Created by the Instance getter at the same time as the singleton, so it is non-null whenever
  /// the manager is reached through Instance.
  /// </summary>
  MySerializer _mySerializer = null;

  // Accessors.
  public MySerializer MySerializer { get { return _mySerializer; } }

  string _assetBaseUrl       = null;
  string _locationManifestUrl = null;
  string _updateClientUrl    = null;
  string _newsBaseUrl        = null;

  /// <summary>
  /// Locale settings with defaults of zero, null and DateTime.MinValue; this class only stores them
  /// and never reads them itself.
  /// </summary>
  internal int LocaleVersion { get; set; } = 0;
  internal string LocaleFileURL { get; set; } = null;
  internal DateTime LocaleValidThrough { get; set; } = DateTime.MinValue; // DateTimes do not have null value, need to track it


  public string AssetBaseUrl {
    get { return _assetBaseUrl; }
    set { _assetBaseUrl = value; }
  }

  public string LocationManifestUrl {
    get { return _locationManifestUrl; }
    set { _locationManifestUrl = value; }
  }

  public string UpdateClientUrl {
    get { return _updateClientUrl; }
    set { _updateClientUrl = value; }
  }

  public string NewsBaseUrl {
    get { return _newsBaseUrl; }
    set { _newsBaseUrl = value; }
  }

  //set if load error occur, to indicate missing files
  public List<String> missingFiles;

  /// <summary>
  /// The running state machine; it is built by DownloadStaticData and set back to null by both
  /// OnDownloadSuccess and OnDownloadFailure.
  /// </summary>
  private StateManager _myFSM = null;

  /// <summary>
  /// Becomes true only in OnDownloadSuccess, and only when a success delegate was supplied; the
  /// public setter lets callers reset it.
  /// </summary>
  private bool _isDone = false;
  public bool IsDone { 
    get { return _isDone; } 
    set { _isDone = value; }
  }

  /// <summary>
  /// The members are cast to int and used as transition ids when DownloadStaticData wires the
  /// states together.
  /// </summary>
  public enum StateTransition {
    GO_LOAD,
    GO_ERROR,
  }

  /// <summary>
  /// Static so that DownloadStaticData can hand it to the download state; it is assigned only
  /// inside the Instance getter, so Instance must be read before a download starts.
  /// </summary>
  private static StaticDataManagerDriver _driver = null;

  private static StaticDataManager _instance;
  /// <summary>
  /// The first read creates the manager, reuses or creates the driver GameObject, and creates the
  /// serializer; every later read returns the same object.
  /// </summary>
  public static StaticDataManager Instance {
    get {
      // If the singleton is not initialized yet, do the initialization.
      if (_instance == null) {
        _instance = new StaticDataManager();

        // Create an owner gameobject and driver script if needed.
        GameObject driverObj = GameObject.Find( "StaticDataManagerDriver" );
        // A newly created driver object is kept across scene loads by DontDestroyOnLoad; an
        // existing one is reused through GetComponent, and a warning is logged.
        if (driverObj == null) {
          driverObj	= new GameObject("StaticDataManagerDriver");
          _driver	= driverObj.AddComponent<StaticDataManagerDriver>();
          Object.DontDestroyOnLoad( driverObj );
        } else {
          _driver = driverObj.GetComponent<StaticDataManagerDriver>();
          gtLogger.LogWarning( "StaticDataManagerDriver already exists" );
        }

        _instance._mySerializer = new MySerializer();
      }
      return _instance;
    }
  }

  // The loaded data.  

  private GameConstants			_gameConstants;
  private List<PlayerLevel>		_playerLevel;

  /// <summary>
  /// _locationByName is keyed by each location's asset string, not by a name field, and
  /// _locationById by locationId; both are rebuilt in OnLocationLoaded.
  /// </summary>
  private List<Location> _location;
  private Dictionary<string, Location> _locationByName;
  private Dictionary<uint, Location> _locationById;

  private List< OwnableProperty >			_ownableProperties;
  private Dictionary< string, OwnableProperty >		_ownablePropertiesByName;

  private Dictionary<int, Skill>     _skill;
  private Dictionary<int, List<SkillLevel>>	_skillLevel;

  private Dictionary< InspirationTypeEnum, List< InspirationTopic > >	_inspirationTopicsByInspirationType;
  private List<Inspiration>		_inspirationType;

  /// <summary>
  /// Maps lowercased asset location to its crc; keys are lowercased on load so that GetAssetCrc,
  /// which lowercases its query, matches regardless of case.
  /// </summary>
  private Dictionary<string,uint>	_asset;

  private List<Npc>			_npc;
  private Dictionary<int, Npc>		_npcById;

  private List<User>			_user;

  private List<Error>			_error;

  private List<UserIdentityUpdateRequest>	    _userIdentityUpdateRequest;
  private List<UserIdentityUpdateResponse>	  _userIdentityUpdateResponse;

  private List<DialogueNodeUserResponse>	_dialogueOptions;
  private List<DialogueNodeTextPage>		  _dialoguePages;
  private List<DialogueNode>			        _dialogueTree;
  private Dictionary<uint, DialogueNode>  _dialogueNodeById;
  private List<Dialogue>			            _dialogues;
  private Dictionary<uint,Dialogue>       _dialoguesById;

  private List<Cost>			                _cost;
  private Dictionary<uint, Cost>			    _costById;

  private List<DeviceInfo>			          _deviceInfo;
  
  private List<Event>			              _event;

  private List<Goal>			              _goal;
  private Dictionary<uint, Goal>          _goalMap;

  private List<Project>			              _project;
  private Dictionary<uint, Project>       _projectMap;
  private Dictionary<string, Project>     _projectByName;

  private Dictionary<uint, ProjectRoles>  _projectRoles;

  private List<Quest>				              _quests;
  private Dictionary<uint, Quest>         _questsMap;

  private List<LeaderboardLeague>		      _leaderboardLeague;

  private List<Reward>			              _reward;

  private List<SceneVariable>			        _sceneVariable;

  private Dictionary<uint, Task>		      _tasks;
  /// <summary>
  /// Public field, also exposed read-only through TasksByUniqueID; it holds the first task seen for
  /// each uniqueId.
  /// </summary>
  public Dictionary<string, Task>       _tasksByUniqueID;
  private Dictionary<string, List<Task>>  _tasksFromSceneName;

  private List<TaskGroup>			            _taskGroup;

  private List<TutorialPrompt>		        _tutorialPrompt;

  private List<TutorialArrow>		        _tutorialArrow;

  private List<VarChange>			            _varChange;

  private List<VarRequirements>			      _varRequirements;

  private List<AuditionScene>         _auditionScene;

  private List<ProjectAuditionChat>   _projectAuditionDialogue;
  
  private List<WorkingScene>			      _workingScene;

  private List<ItemCategory>              _itemCategoryList;
  private Dictionary<int, ItemCategory>   _itemCategory;

  /// <summary>
  /// Initialized here and only added to in OnItemCategoryLoaded, keyed by gtHelpers.Hash of the
  /// category name, so two names with the same hash make that Add throw.
  /// </summary>
  private Dictionary<int, ItemCategory>   hashToCategory = new Dictionary<int, ItemCategory>();

  private List<UnlockType> _unlockType;

  private Dictionary<int, BodyItem> _bodyItem;
  private Dictionary<int, List<BodyItem>> _bodyItemToSubCategory;
  private Dictionary<string, BodyItem> _bodyItemToImageNameKey;
  private Dictionary<int, FurnitureItem> _furnitureItemDict;

  private Dictionary<int, List<SlotName>> _itemCategoryToSlot;
	
  private List<Gender> _gender;

  private Dictionary<int, NewsOutlet> _newsOutlet;

  /// <summary>
  /// Both start empty rather than null; OnSupportedLanguagesLoaded replaces the list but adds into
  /// the existing dictionary.
  /// </summary>
  private List<SupportedLanguage> _supportedLanguages = new List<SupportedLanguage>();

  private Dictionary<string, string> _supportedLanguagesDic = new Dictionary<string, string>();

  public List<SupportedLanguage> SupportedLanguages {
    get {
      return _supportedLanguages;
    }
  }

  public Dictionary<string, string> SupportedLanguagesDic {
    get {
      return _supportedLanguagesDic;
    }
  }

  private Dictionary<string, Sound> _sounds;

  private List<HintText> _hintText;

  /// <summary>
  /// Created once and only added to: OnSlotColorLoaded fills _colorSlots by slotColorId, and
  /// OnSlotNameToColorLoaded fills _subCatIdToSlotColor from it.
  /// </summary>
  private Dictionary<int, Color> _colorSlots = new Dictionary<int, Color>();

  private Dictionary<int, Dictionary<int, List<Color>>> _subCatIdToSlotColor = new Dictionary<int, Dictionary<int, List<Color>>>();

  private Dictionary<int, List<int>> _slotNameToColor = new Dictionary<int, List<int>>();

  private List<FilteredWord> _filteredWords = new List<FilteredWord>();

  private List<Analytics> _analytics;

  public GameConstants GameConstants {	get { return _gameConstants; } }
  public List<PlayerLevel> PlayerLevel { get { return _playerLevel; } }

  public List<Location> Location {
    get { return _location; }
  }

  /// <summary>
  /// Looks up by the location's asset string and returns null when absent; it throws if called
  /// before OnLocationLoaded, since the dictionary is null until then.
  /// </summary>
  public Location LocationByName(string name){
    if (_locationByName.ContainsKey(name)){
      return _locationByName[name];
    }
    return null;
  }

  /// <summary>
  /// Resolves the name through LocationByName and then defers to the id overload; an unknown name
  /// yields an empty list, never null.
  /// </summary>
  public List<Location> GetLocationWithDependencies(string name) {
    Location argLocation = LocationByName(name);
    if (argLocation != null) {
      return GetLocationWithDependencies(argLocation.locationId);
    }
    return new List<Location>();
  }

  /// <summary>
  /// Recurses up through parentId first, then appends this location, so the list runs from the
  /// topmost ancestor down to the requested location. Example: location 5 with parent 3, whose
  /// parent is 0, gives [3, 5]. The climb stops at id 0 or at any id missing from LocationById.
  /// </summary>
  public List<Location> GetLocationWithDependencies(uint argLocationID) {
    List<Location> argListLocationDependency = new List<Location>();
    if (argLocationID != 0 && LocationById.ContainsKey(argLocationID)) {
      Location argLocationThisLocID = LocationById[argLocationID];
      argListLocationDependency.AddRange(GetLocationWithDependencies(argLocationThisLocID.parentId));
      argListLocationDependency.Add(argLocationThisLocID);
    }
    return argListLocationDependency;
  }
  
  public Dictionary<uint, Location> LocationById { get { return _locationById; } }  

  public List<OwnableProperty> OwnableProperties { get { return _ownableProperties; } }

  public Dictionary<string, OwnableProperty> OwnablePropertiesByName { get { return _ownablePropertiesByName; } }

  public Dictionary<int, Skill> Skills { get { return _skill; } }

  public Dictionary<int, List<SkillLevel>> SkillLevel { get { return _skillLevel; } }

  public Dictionary<InspirationTypeEnum, List<InspirationTopic>> InspirationTopicsByInspirationType { get { return _inspirationTopicsByInspirationType; } }
  public List<Inspiration> InspirationType { get { return _inspirationType; } }

  public List<Npc> Npc { get { return _npc; } }

  public Dictionary<int, Npc> NpcById { get { return _npcById; } }

  public List<User> User { get { return _user; } }

  public List<Error> Error { get { return _error; } }

  public List<UserIdentityUpdateRequest> UserIdentityUpdateRequest { get { return _userIdentityUpdateRequest; } }

  public List<UserIdentityUpdateResponse> UserIdentityUpdateResponse { get { return _userIdentityUpdateResponse; } }

  public List<DialogueNodeUserResponse> DialogueOptions {	get { return _dialogueOptions; } }

  public List<DialogueNodeTextPage> DialoguePages { get { return _dialoguePages; } }

  public List<DialogueNode> DialogueTree { get { return _dialogueTree; } }

  public Dictionary<uint, DialogueNode> DialogueNodeById { get { return _dialogueNodeById; } }

  public List<Dialogue> Dialogues { get { return _dialogues; } }

  public Dictionary<uint, Dialogue> DialoguesById { get { return _dialoguesById; } }

  public List<Cost> Cost { get { return _cost; } }

  public Dictionary<uint, Cost> CostById { get { return _costById; } }

  public List<DeviceInfo> DeviceInfo { get { return _deviceInfo; } }

  public List<Event> EventProto { get { return _event; } }

  public List<Goal> Goal { get { return _goal; } }

  public Goal GetGoal(uint id)
  {
    return _goalMap[id];
  }

  public List<Project> Project { get { return _project; } }

  /// <summary>
  /// Uses the dictionary indexer, so an id absent from the loaded projects throws
  /// KeyNotFoundException instead of returning null.
  /// </summary>
  public Project GetProject(uint id)
  {
    return _projectMap[id];
  }

  /// <summary>
  /// Returns null for an unknown name; when several projects share a name, this returns the first
  /// one in load order.
  /// </summary>
  public Project GetProjectByName(string argName) {
    if (_projectByName.ContainsKey(argName)) {
      return _projectByName[argName];
    }
    return null;
  }

  public Dictionary<uint, ProjectRoles> ProjectRoles { get { return _projectRoles; } }

  public List<Quest> Quests { get { return _quests; } }

  /// <summary>
  /// Like GetProject, an unknown id throws KeyNotFoundException.
  /// </summary>
  public Quest GetQuest(uint id)
  {
    return _questsMap[id];
  }

  public List<LeaderboardLeague> LeaderboardLeague { get { return _leaderboardLeague; } }

  public List<Reward> Reward {	get { return _reward; } }

  public List<SceneVariable> SceneVariable {	get { return _sceneVariable; } }

  public Dictionary<uint, Task> Task { get { return _tasks; } }

  public Dictionary<string, Task> TasksByUniqueID { get { return _tasksByUniqueID; } }

  public Dictionary<string, List<Task>> TasksFromSceneName { get { return _tasksFromSceneName; } }

  public List<TaskGroup> TaskGroup {get { return _taskGroup; } }

  public List<TutorialPrompt> TutorialPrompt { get { return _tutorialPrompt; } }

  public List<TutorialArrow> TutorialArrow { get { return _tutorialArrow; } }

  public List<VarChange> VarChange { get { return _varChange; } }

  public List<VarRequirements> VarRequirements { get { return _varRequirements; } }

  public List<AuditionScene> AuditionScene {	get { return _auditionScene; } }

  public List<ProjectAuditionChat> ProjectAuditionDialogue { get { return _projectAuditionDialogue; } }
  
  public List<WorkingScene> WorkingScene { get { return _workingScene; } }

  public List<ItemCategory> ItemCategoryList { get { return _itemCategoryList; } }

  public Dictionary<int, ItemCategory> ItemCategory { get { return _itemCategory; } }

  public List<UnlockType> UnlockType { get { return _unlockType; } }

  public Dictionary<int, Color> ColorSlots { get { return _colorSlots; } }

  public Dictionary<int, Dictionary<int, List<Color>>> SubCatIdToSlotColor { get { return _subCatIdToSlotColor; } }

  public Dictionary<int, List<int>> SlotNameToColor { get { return _slotNameToColor; } }

  public Dictionary<int, BodyItem> BodyItem { get { return _bodyItem; } }

  public Dictionary<int, List<BodyItem>> BodyItemToSubCategory { get { return _bodyItemToSubCategory; } }

  public Dictionary<string, BodyItem> BodyItemToImageNameKey { get { return _bodyItemToImageNameKey; } }

  public Dictionary<int, FurnitureItem> FurnitureItemDict { get { return _furnitureItemDict; } }

  public Dictionary<int, List<SlotName>> ItemCategoryToSlot { get { return _itemCategoryToSlot; } }

  public List<Gender> Gender { get { return _gender; } }

  public Dictionary<int, NewsOutlet> NewsOutlet { get { return _newsOutlet; } }

  public Dictionary<string, Sound> Sounds { get { return _sounds; } }

  public List<HintText> HintText { get { return _hintText; } }

  public List<FilteredWord> FilteredWords { get { return _filteredWords; } }

  public List<Analytics> Analytics { get { return _analytics; } }

  public Dictionary< KeyValuePair<string, int>, Location > VarChangesToLocation { get { return _varChangesToLocation; } }
  private Dictionary< KeyValuePair<string, int>, Location > _varChangesToLocation;

  /// <summary>
  /// PlayerPrefs.GetString returns an empty string when the key has never been set, so the result
  /// is empty before the first successful OnGameConstantsLoaded.
  /// </summary>
  public  string	GetVersion() 
  {
    return PlayerPrefs.GetString( PLAYER_PREFS_STATIC_DATA_VERSION );
  }

  /// <summary>
  /// Called only from OnGameConstantsLoaded, so the stored version follows the last loaded
  /// GameConstants.
  /// </summary>
  private void	SetVersion( string version ) 
  {
    PlayerPrefs.SetString( PLAYER_PREFS_STATIC_DATA_VERSION, version );
  }

  private DownloadDelegate		_success;
  private DownloadDelegate		_failure;

  /// <summary>
  /// Replaces any earlier state machine and callbacks, so only the latest success and failure
  /// delegates fire. The download state gets the static driver, the url and the version; the load
  /// state reports to OnDownloadSuccess and the error state reports to OnDownloadFailure.
  /// </summary>
  public void DownloadStaticData( string url, string version, DownloadDelegate success, DownloadDelegate failure )
  {
    _success = success;
    _failure = failure;    

    // Create the state machine and specify which states do what.
    _myFSM = new StateManager();
    SDLStateDownload        stateDownload = new SDLStateDownload( _driver, url, version );
    SDLStateLoad            stateLoad     = new SDLStateLoad( new DownloadDelegate( OnDownloadSuccess ));
    SDLStateError           stateError    = new SDLStateError(new DownloadDelegate(OnDownloadFailure) );

    // Every callback is bound to _instance, not to this, so the loaded data always lands in the
    // singleton's fields.
    stateLoad.OnGameConstantsLoaded    = new OnDataLoadedDelegate<GameConstants>(		 _instance.OnGameConstantsLoaded );
    stateLoad.OnPlayerLevelLoaded      = new OnDataLoadedDelegate<List<PlayerLevel>>(		 _instance.OnPlayerLevelLoaded );
    stateLoad.OnLocationLoaded	       = new OnDataLoadedDelegate<List<Location>>(		 _instance.OnLocationLoaded );
    stateLoad.OnOwnablePropertiesLoaded     = new OnDataLoadedDelegate<List<OwnableProperty>>(		 _instance.OnOwnablePropertiesLoaded );
    stateLoad.OnSkillLoaded		       = new OnDataLoadedDelegate<List<Skill>>(	_instance.OnSkillLoaded );
    stateLoad.OnSkillLevelLoaded	       = new OnDataLoadedDelegate<List<SkillLevel>>(	 _instance.OnSkillLevelLoaded );
    stateLoad.OnInspirationTypeLoaded       = new OnDataLoadedDelegate<List<InspirationType>>(		 _instance.OnInspirationTypeLoaded );
    stateLoad.OnInspirationTopicLoaded      = new OnDataLoadedDelegate<List<InspirationTopic>>(		 _instance.OnInspirationTopicLoaded );
    stateLoad.OnAssetLoaded           = new OnDataLoadedDelegate<List<Asset>>(		 _instance.OnAssetLoaded );
    stateLoad.OnNpcLoaded		         = new OnDataLoadedDelegate<List<Npc>>(		 _instance.OnNpcLoaded );
    stateLoad.OnUserLoaded		       = new OnDataLoadedDelegate<List<User>>(		 _instance.OnUserLoaded );    
    stateLoad.OnDialogueOptionsLoaded = new OnDataLoadedDelegate<List<DialogueNodeUserResponse>>(	 _instance.OnDialogueOptionsLoaded );
    stateLoad.OnDialoguePagesLoaded   = new OnDataLoadedDelegate<List<DialogueNodeTextPage>>(		 _instance.OnDialoguePagesLoaded );
    stateLoad.OnDialoguesLoaded	      = new OnDataLoadedDelegate<List<Dialogue>>(		 _instance.OnDialoguesLoaded );
    stateLoad.OnCostLoaded			  = new OnDataLoadedDelegate<List<Cost>>(		_instance.OnCostLoaded );
    stateLoad.OnEventLoaded		      = new OnDataLoadedDelegate<List<Event>>(		_instance.OnEventLoaded );
    stateLoad.OnGoalLoaded		      = new OnDataLoadedDelegate<List<Goal>>(		_instance.OnGoalLoaded );
    stateLoad.OnProjectLoaded		    = new OnDataLoadedDelegate<List<Project>>(		_instance.OnProjectLoaded );
    stateLoad.OnProjectRolesLoaded  = new OnDataLoadedDelegate<List<ProjectRoles>>(_instance.OnProjectRolesLoaded);
    stateLoad.OnQuestsLoaded		    = new OnDataLoadedDelegate<List<Quest>>(		_instance.OnQuestsLoaded );
    stateLoad.OnLeaderboardLeagueLoaded	 = new OnDataLoadedDelegate<List<LeaderboardLeague>>(		_instance.OnLeaderboardLeagueLoaded );
    stateLoad.OnRewardLoaded		         = new OnDataLoadedDelegate<List<Reward>>(		_instance.OnRewardLoaded );
    stateLoad.OnTaskLoaded		    = new OnDataLoadedDelegate<List<Task>>(		_instance.OnTaskLoaded );
    stateLoad.OnTaskGroupLoaded		      = new OnDataLoadedDelegate<List<TaskGroup>>(		_instance.OnTaskGroupLoaded );
    stateLoad.OnTutorialPromptLoaded      = new OnDataLoadedDelegate<List<TutorialPrompt>>( _instance.OnTutorialPromptLoaded );
    stateLoad.OnTutorialArrowLoaded       = new OnDataLoadedDelegate<List<TutorialArrow>>(_instance.OnTutorialArrowLoaded);
    stateLoad.OnVarChangeLoaded       = new OnDataLoadedDelegate<List<VarChange>>(_instance.OnVarChangeLoaded);
    stateLoad.OnVarRequirementsLoaded       = new OnDataLoadedDelegate<List<VarRequirements>>(_instance.OnVarRequirementsLoaded);
    stateLoad.OnProjectAuditionDialogueLoaded      = new OnDataLoadedDelegate<List<ProjectAuditionChat>>(_instance.OnProjectAuditionDialogueLoaded);
    stateLoad.OnWorkingSceneLoaded		= new OnDataLoadedDelegate<List<WorkingScene>>(_instance.OnWorkingSceneLoaded);
   
    stateLoad.OnBodyItemLoaded = new OnDataLoadedDelegate<List<BodyItem>>(_instance.OnBodyItemLoaded);
    stateLoad.OnSlotNameLoaded = new OnDataLoadedDelegate<List<SlotName>>(_instance.OnSlotNameLoaded);
    stateLoad.OnGenderLoaded = new OnDataLoadedDelegate<List<Gender>>(_instance.OnGenderLoaded);
    stateLoad.OnFurnitureItemLoaded = new OnDataLoadedDelegate<List<FurnitureItem>>(_instance.OnFurnitureItemLoaded);
    stateLoad.OnItemCategoryLoaded = new OnDataLoadedDelegate<List<ItemCategory>>(_instance.OnItemCategoryLoaded);
    stateLoad.OnUnlockTypeLoaded = new OnDataLoadedDelegate<List<UnlockType>>(_instance.OnUnlockTypeLoaded);   
    stateLoad.OnSlotColorLoaded = new OnDataLoadedDelegate<List<SlotColor>>(_instance.OnSlotColorLoaded);
    stateLoad.OnSlotNameToColorLoaded = new OnDataLoadedDelegate<List<SlotNameToColor>>(_instance.OnSlotNameToColorLoaded);
    stateLoad.OnNewsOutletLoaded = new OnDataLoadedDelegate<List<NewsOutlet>>(_instance.OnNewsOutletLoaded);
    stateLoad.OnSupportedLanguagesLoaded = new OnDataLoadedDelegate<List<SupportedLanguage>>(_instance.OnSupportedLanguagesLoaded);
    stateLoad.OnSoundsLoaded = new OnDataLoadedDelegate<List<Sound>>(_instance.OnSoundsLoaded);
    stateLoad.OnHintTextLoaded = new OnDataLoadedDelegate<List<HintText>>(_instance.OnHintTextLoaded);
    stateLoad.OnFilteredWordLoaded = new OnDataLoadedDelegate<List<FilteredWord>>(_instance.OnFilteredWordLoaded);
    stateLoad.OnAnalyticsLoaded = new OnDataLoadedDelegate<List<Analytics>>(_instance.OnAnalyticsLoaded);
     
    // The error state has no outgoing transitions, so reaching it ends the run; the load state can
    // only move on to error.
    _myFSM.AddState( stateDownload );
    _myFSM.AddState( stateLoad );
    _myFSM.AddState( stateError );

    stateDownload.AddTransition( ( int )StateTransition.GO_LOAD, stateLoad );
    stateDownload.AddTransition( ( int )StateTransition.GO_ERROR, stateError );
    stateLoad.AddTransition( ( int )StateTransition.GO_ERROR, stateError );

    // Making the download state the default means a run always begins by downloading before any
    // table is parsed.
    _myFSM.SetDefaultState( stateDownload );
  }
  
  /// <summary>
  /// Hashes the name with the same gtHelpers.Hash used in OnItemCategoryLoaded, so a name matches
  /// only if its hash was registered at load.
  /// </summary>
  public ItemCategory GetItemCategory(string category)
  {
    int hashCategory = gtHelpers.Hash(category);
    return GetItemCategory (hashCategory);
  }

  /// <summary>
  /// TryGetValue leaves returnCategory null on a miss, so unknown keys return null and never throw.
  /// </summary>
  public ItemCategory GetItemCategory(int hashKey)
  {
    ItemCategory returnCategory = null;
    hashToCategory.TryGetValue(hashKey, out returnCategory);
    
    return returnCategory;
  }
	
  /// <summary>
  /// The machine is dropped before the callback runs, so the callback may start another download
  /// without conflict.
  /// </summary>
  private void OnDownloadSuccess()
  {
    _myFSM = null;
    if ( _success != null ) 
    {
      // _isDone is set just before _success is invoked, so the callback already sees IsDone as
      // true.
      _isDone = true;
      _success();
    }
  }

  /// <summary>
  /// Logs the error, with the missing file names appended when missingFiles has any, then clears
  /// the machine and calls the failure delegate if one was given.
  /// </summary>
  private void	OnDownloadFailure()
  {
    string missingFilesJoin = string.Empty;
    if (missingFiles!= null && missingFiles.Count > 0) {
      // Example: missingFiles ["a.bin", "b.bin"] gives a log text of the error line, a "Missing
      // Files:" line, then each name on its own line indented by three spaces.
      missingFilesJoin = "\nMissing Files:\n   " + string.Join ("\n   ", missingFiles.ToArray ());
    }
    gtLogger.LogError("Static Data load error" + missingFilesJoin);
    _myFSM = null;
    if ( _failure != null ) {
      _failure();
    }
  }

  /// <summary>
  /// The version is saved only for a non-null GameConstants; a null value is still stored in
  /// _gameConstants but leaves the saved version as it was.
  /// </summary>
  private void OnGameConstantsLoaded( GameConstants gameConstants ) {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _gameConstants = gameConstants;
    if (gameConstants != null) {
      SetVersion( gameConstants.staticDataVersion );
    }
  }

  private void	OnPlayerLevelLoaded( List<PlayerLevel> playerLevel ) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _playerLevel = playerLevel;
  }

  /// <summary>
  /// Builds both indexes in local dictionaries and assigns them only after the loop, so a duplicate
  /// locationId or asset throws before any field changes.
  /// </summary>
  private void	OnLocationLoaded( List<Location> location ) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _location = location;
    Dictionary<uint, Location> locationById = new Dictionary< uint, Location >();
    Dictionary<string, Location> locationByName = new Dictionary<string,Location>();
    for ( int i = 0; i < location.Count; i++ )
    {
      locationById.Add(	location[i].locationId, location[i] );
      locationByName.Add(  location[i].asset, location[i] );
    }
    _locationById = locationById;
    _locationByName = locationByName;
  }

  /// <summary>
  /// Indexes each property under the asset of every location it lists, so one property can appear
  /// under several keys. It reads _locationById, which means OnLocationLoaded must already have
  /// run; an unlisted location id throws KeyNotFoundException, and two entries for the same asset
  /// make Add throw.
  /// </summary>
  private void	OnOwnablePropertiesLoaded( List< OwnableProperty > ownableProperties ) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _ownableProperties = ownableProperties;
    Dictionary< string, OwnableProperty >		ownablePropertiesByName = new Dictionary< string, OwnableProperty >();
    for ( int i = 0; i < ownableProperties.Count; i++ )
    {
      for (int j=0; j < ownableProperties[i].locations.Count; j++) {
        uint argLocationID = ownableProperties[i].locations[j].locationId;
        ownablePropertiesByName.Add(_locationById[argLocationID].asset, ownableProperties[i]);
      }
    }
    _ownablePropertiesByName = ownablePropertiesByName;
  }

  /// <summary>
  /// Keys by id cast to int; a repeated id makes Add throw.
  /// </summary>
  private void OnSkillLoaded( List< Skill > skill ) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, Skill>    skillByID = new Dictionary<int,Skill>();
    for ( int i = 0; i < skill.Count; i++ )
    {
      Skill p = skill[i];
      skillByID.Add( (int)p.id, p );
    }
    _skill = skillByID;
  }

  /// <summary>
  /// Groups levels by skillId, keeping each group in input order; skills with no levels have no key
  /// at all.
  /// </summary>
  private void	OnSkillLevelLoaded( List< SkillLevel > skillLevel ) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, List<SkillLevel>>	skillLevelByID = new Dictionary<int, List<SkillLevel>>();
    for ( int i = 0; i < skillLevel.Count; i++ )
    {
      SkillLevel p = skillLevel[i];
      if ( !skillLevelByID.ContainsKey( (int)p.skillId ) ) 
      {
        skillLevelByID.Add( (int)p.skillId, new List<SkillLevel>() { p } );
      }
      else 
      {
        skillLevelByID[ (int)p.skillId ].Add( p );
      }
    }
    _skillLevel = skillLevelByID;
  }

  /// <summary>
  /// Groups topics by inspirationType in input order; a type without topics has no entry in the
  /// dictionary.
  /// </summary>
  private void OnInspirationTopicLoaded(List<InspirationTopic> inspirationTopics) {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<InspirationTypeEnum, List<InspirationTopic>>	inspirationTopicsByInspirationType = new Dictionary<InspirationTypeEnum, List<InspirationTopic>>();
    for ( int i = 0; i < inspirationTopics.Count; i++ )
    {
      InspirationTopic p = inspirationTopics[i];
      if ( !inspirationTopicsByInspirationType.ContainsKey( p.inspirationType ) ) 
      {
        inspirationTopicsByInspirationType.Add( p.inspirationType, new List<InspirationTopic>() { p } );
      }
      else
      {
        inspirationTopicsByInspirationType[ p.inspirationType ].Add( p );
      }
    }
    _inspirationTopicsByInspirationType = inspirationTopicsByInspirationType;
  }

  /// <summary>
  /// Turns each proto into an Inspiration, with colorARGB cast to int and converted by
  /// WELBEREXUtilities.IntegerToColor, keeping input order.
  /// </summary>
  private void OnInspirationTypeLoaded(List<InspirationType> inspirationType) {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    List<Inspiration> inspirationList = new List<Inspiration>();
    for (int i = 0; i < inspirationType.Count; i++) {
      InspirationType p = inspirationType[i];
      inspirationList.Add(new Inspiration(p.name, WELBEREXUtilities.IntegerToColor((int)p.colorARGB
        ), p.type, p.iconAsset));
    }
    _inspirationType = inspirationList;
  }

  /// <summary>
  /// Unlike the other table callbacks this one does not advance the loading progress, and it writes
  /// straight into the field, so a duplicate lowercased location throws with a partly filled map.
  /// </summary>
  private void OnAssetLoaded( List< Asset > asset ) {
    _asset = new Dictionary<string, uint>();
    for ( int i = 0; i < asset.Count; i++ )
    {
      _asset.Add( asset[i].location.ToLower(), asset[i].crc );
    }
  }

  /// <summary>
  /// The id index is built before either field is assigned, so a duplicate npcId throws and leaves
  /// both fields as they were.
  /// </summary>
  private void OnNpcLoaded(List<Npc> npcs) { 
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, Npc> _dNpcById = new Dictionary<int, Npc>();
    for (int i = 0; i < npcs.Count; i++)
    {
      Npc p = npcs[i];
      _dNpcById.Add((int)p.npcId, p);
    }
    _npcById = _dNpcById;
    _npc = npcs;
  }

  /// <summary>
  /// Advances the user-loaded progress counter instead of the shared one used by the other tables.
  /// </summary>
  private void OnUserLoaded(List<User> user)
  {
    UIBoot.Instance.IncLoadingProgressForUserLoaded ();
    _user = user;
  }

  private void OnErrorLoaded(List<Error> error)
  {
    _error = error;
  }

  private void OnUserIdentityUpdateRequestLoaded(List<UserIdentityUpdateRequest> userIdentityUpdateRequest)
  {
    _userIdentityUpdateRequest = userIdentityUpdateRequest;
  }

  private void OnUserIdentityUpdateResponseLoaded(List<UserIdentityUpdateResponse> userIdentityUpdateResponse)
  {
    _userIdentityUpdateResponse = userIdentityUpdateResponse;
  }

  private void OnDialogueOptionsLoaded(List<DialogueNodeUserResponse> dialogueOptions)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _dialogueOptions = dialogueOptions;
  }

  private void OnDialoguePagesLoaded(List<DialogueNodeTextPage> dialoguePages)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _dialoguePages = dialoguePages;
  }

  /// <summary>
  /// Keeps only the first node for each id in the lookup, while the full list, duplicates included,
  /// is kept in _dialogueTree.
  /// </summary>
  private void OnDialogueTreeLoaded(List<DialogueNode> dialogueTree)
  {
    _dialogueTree = dialogueTree;
    _dialogueNodeById = new Dictionary<uint, DialogueNode>();
    for (int i = 0; i < _dialogueTree.Count; i++) { 
      if ( !_dialogueNodeById.ContainsKey(_dialogueTree [i].id) ) {
        _dialogueNodeById.Add (_dialogueTree [i].id, _dialogueTree [i]);
      }
    }
  }

  /// <summary>
  /// As with the dialogue tree, the first dialogue with a given id wins in _dialoguesById; later
  /// duplicates stay only in the list.
  /// </summary>
  private void OnDialoguesLoaded(List<Dialogue> dialogues)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _dialogues = dialogues;
    _dialoguesById = new Dictionary<uint, Dialogue>();
    for (int i = 0; i < _dialogues.Count; i++)
    {
      if ( !_dialoguesById.ContainsKey(_dialogues[i].id) ) {
        _dialoguesById.Add( _dialogues[i].id, _dialogues[i] );
      }
    }
  }

  /// <summary>
  /// Unlike the dialogue maps, a repeated cost id makes Add throw here, after _cost has already
  /// been replaced.
  /// </summary>
  private void OnCostLoaded(List<Cost> cost)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _cost = cost;
    Dictionary<uint, Cost> dCostById = new Dictionary<uint, Cost>();
    for (int i = 0; i < cost.Count; i++)
    {
      dCostById.Add(cost[i].id, cost[i]);
    }
    _costById = dCostById;
  }

  private void OnDeviceInfoLoaded(List<DeviceInfo> deviceInfo)
  {
    _deviceInfo = deviceInfo;
  }

  private void OnEventLoaded(List<Event> eventProto)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _event = eventProto;
  }

  /// <summary>
  /// Goals are kept both as the list in load order and as the id map that GetGoal reads.
  /// </summary>
  private void OnGoalLoaded(List<Goal> goal)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _goal = goal;
    // The map is sized to the goal count and filled by id, so GetGoal throws
    // KeyNotFoundException only for an unknown id.
    _goalMap = new Dictionary<uint, Goal>(_goal.Count);
    for (int i = 0; i < _goal.Count; i++)
    {
      _goalMap.Add(_goal[i].goalId, _goal[i]);
    }
  }

  /// <summary>
  /// Project ids must be unique, because Add throws on a repeat, while names may repeat and only
  /// the first project per name is indexed.
  /// </summary>
  private void OnProjectLoaded(List<Project> project)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _project = project;
    _projectMap = new Dictionary<uint, Project>(_project.Count);
    _projectByName = new Dictionary<string, Project>(project.Count);
    for (int i = 0; i < _project.Count; i++) {
      _projectMap.Add(_project [i].projectId, _project [i]);
      if (!_projectByName.ContainsKey(_project[i].name)) {
        _projectByName.Add (_project [i].name, _project [i]);
      }
    }
  }

  /// <summary>
  /// Only the id dictionary is kept; the input list is not stored, and a repeated id throws.
  /// </summary>
  private void OnProjectRolesLoaded(List<ProjectRoles> projectRoles)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _projectRoles = new Dictionary<uint, ProjectRoles>();
    for (int i = 0; i < projectRoles.Count; i++)
    {
      _projectRoles.Add(projectRoles[i].id, projectRoles[i]);
    }
  }

  /// <summary>
  /// Backs GetQuest; a repeated quest id makes Add throw.
  /// </summary>
  private void OnQuestsLoaded(List<Quest> quests)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _quests = quests;
    _questsMap = new Dictionary<uint, Quest>(_quests.Count);
    for(int i = 0; i < _quests.Count; i++)
    {
      _questsMap.Add(_quests[i].id, _quests[i]);
    }
  }

  /// <summary>
  /// Orders leagues by ascending minPoints; List.Sort is not stable, so leagues with equal
  /// minPoints can end up in any order.
  /// </summary>
  static Comparison<LeaderboardLeague> vf = delegate(LeaderboardLeague x, LeaderboardLeague y) {
    return x.minPoints.CompareTo(y.minPoints);
  };

  private void OnLeaderboardLeagueLoaded(List<LeaderboardLeague> leaderboardLeague)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    // Sorts the incoming list in place, so the caller's list is reordered too, and
    // LeaderboardLeague always comes back lowest threshold first.
    leaderboardLeague.Sort(vf);
    _leaderboardLeague = leaderboardLeague;
  }

  private void OnRewardLoaded(List<Reward> reward)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _reward = reward;
  }

  private void OnSceneVariableLoaded(List<SceneVariable> sceneVariable)
  {
    _sceneVariable = sceneVariable;
  }

  /// <summary>
  /// Builds three indexes in one pass: by id, where a repeat throws; by uniqueId, where the first
  /// wins; and by sceneName, where every task is appended in input order.
  /// </summary>
  private void OnTaskLoaded(List<Task> tasks)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _tasks = new Dictionary<uint, Task>(tasks.Count);
    _tasksFromSceneName = new Dictionary<string, List<Task>>();
    _tasksByUniqueID = new Dictionary<string, Task>();
    for (int i = 0; i < tasks.Count; i++)
    {
      Task task = tasks[i];
      _tasks.Add(task.id, task);
      if (!_tasksByUniqueID.ContainsKey(task.uniqueId)) {
        _tasksByUniqueID.Add(task.uniqueId, task);
      }
      // Each scene's list is created on first sight of that scene name, so TasksFromSceneName only
      // holds scenes that have at least one task.
      if (!_tasksFromSceneName.ContainsKey(task.sceneName)) {
        _tasksFromSceneName.Add (task.sceneName, new List<Task>());
      }
      _tasksFromSceneName [task.sceneName].Add (task);
    }
  }

  private void OnTaskGroupLoaded(List<TaskGroup> taskGroup)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _taskGroup = taskGroup;
  }

  private void OnTutorialPromptLoaded( List<TutorialPrompt> tutorialPrompt )
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _tutorialPrompt = tutorialPrompt;
  }

  private void OnTutorialArrowLoaded(List<TutorialArrow> tutorialArrow)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _tutorialArrow = tutorialArrow;
  }

  private void OnVarChangeLoaded(List<VarChange> varChange)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _varChange = varChange;
  }

  private void OnVarRequirementsLoaded(List<VarRequirements> varRequirements)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos();
    _varRequirements = varRequirements; 
  }

  private void OnAuditionSceneLoaded(List<AuditionScene> auditionScene)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _auditionScene = auditionScene;
  }

  private void OnProjectAuditionDialogueLoaded(List<ProjectAuditionChat> projectAuditionDialogue)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _projectAuditionDialogue = projectAuditionDialogue;
  }  

  private void	OnWorkingSceneLoaded( List< WorkingScene > workingScene )
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _workingScene = workingScene;
  }

  /// <summary>
  /// Indexes body items by id, by imageNameKey, and grouped by itemCategoryId; a repeat in either
  /// of the first two makes Add throw.
  /// </summary>
  private void OnBodyItemLoaded(List<BodyItem> clothing)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, BodyItem> dClothingById = new Dictionary<int, BodyItem>();
    Dictionary<int, List<BodyItem>> dClothingBySubCategory = new Dictionary<int, List<BodyItem>>();
    Dictionary<string, BodyItem> dClothingByImageNameKey = new Dictionary<string, BodyItem>();
    for (int i = 0; i < clothing.Count; i++)
    {
      BodyItem p = clothing[i];
      dClothingById.Add((int)p.id, p);
      dClothingByImageNameKey.Add(p.imageNameKey, p);
      if (dClothingBySubCategory.ContainsKey((int)p.itemCategoryId))
      {
        dClothingBySubCategory[(int)p.itemCategoryId].Add(p);
      }
      else
      {
        dClothingBySubCategory.Add((int)p.itemCategoryId, new List<BodyItem>() { p });
      }
    }
    _bodyItem = dClothingById;
    _bodyItemToSubCategory = dClothingBySubCategory;
    _bodyItemToImageNameKey = dClothingByImageNameKey;
  }

  /// <summary>
  /// Groups slot names by itemCategoryId in input order; OnSlotNameToColorLoaded later reads this
  /// map to find each category's slots.
  /// </summary>
  private void OnSlotNameLoaded(List<SlotName> slotName)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, List<SlotName>> dSlotNameBySubCatId = new Dictionary<int, List<SlotName>>();
    for (int i = 0; i < slotName.Count; i++)
    {
      SlotName p = slotName[i];
      if (dSlotNameBySubCatId.ContainsKey((int)p.itemCategoryId))
      {
        List<SlotName> slots = new List<SlotName>();
        dSlotNameBySubCatId.TryGetValue((int)p.itemCategoryId, out slots);
        slots.Add(p);
        dSlotNameBySubCatId[(int)p.itemCategoryId] = slots;
      }
      else
      {
        List<SlotName> newList = new List<SlotName>();
        newList.Add(p);
        dSlotNameBySubCatId.Add((int)p.itemCategoryId, newList);
      }
    }
    _itemCategoryToSlot = dSlotNameBySubCatId;
  }

  private void OnGenderLoaded(List<Gender> gender)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _gender = gender;
  }

  private void OnFurnitureItemLoaded(List<FurnitureItem> item)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, FurnitureItem> dFurnitureById = new Dictionary<int, FurnitureItem>();
    for (int i = 0; i < item.Count; i++)
    {
      FurnitureItem p = item[i];
      dFurnitureById.Add((int)p.id, p);
    }
    _furnitureItemDict = dFurnitureById;
  }

  /// <summary>
  /// Registers each category twice: in the shared hashToCategory under the hash of its name, which
  /// GetItemCategory reads, and in a new id map that replaces _itemCategory.
  /// </summary>
  private void OnItemCategoryLoaded(List<ItemCategory> itemCategory)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _itemCategoryList = itemCategory;
    for (int i = 0; i < _itemCategoryList.Count; i++)
    {
      int hashName = gtHelpers.Hash(_itemCategoryList[i].name);
      hashToCategory.Add(hashName, _itemCategoryList[i]);
    }

    Dictionary<int, ItemCategory> dItemCategory = new Dictionary<int, ItemCategory>();
    for (int i = 0; i < itemCategory.Count; i++)
    {
      ItemCategory p = itemCategory[i];
      dItemCategory.Add((int)p.id, p);
    }
    _itemCategory = dItemCategory;
  }

  private void OnUnlockTypeLoaded(List<UnlockType> unlockType)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _unlockType = unlockType;
  }

  /// <summary>
  /// Converts each colorInt with WELBEREXUtilities.IntegerToColor and adds it to _colorSlots under
  /// slotColorId; the map is never cleared, so an id already present makes Add throw.
  /// </summary>
  private void OnSlotColorLoaded(List<SlotColor> slotColors)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    List<SlotColor> cSlotColor = slotColors;
    for (int i = 0; i < cSlotColor.Count; i++)
    {
      Color colorSlot = WELBEREXUtilities.IntegerToColor(cSlotColor[i].colorInt);
      _colorSlots.Add((int)cSlotColor[i].slotColorId, colorSlot);
    }
  }
  /// <summary>
  /// Needs _itemCategoryList, _itemCategoryToSlot and _colorSlots to be filled already. For each
  /// category whose parentId is not 0, it collects for every one of its slots the colors of all
  /// matching mapping rows. Example: category 12 with slots 4 and 7 and mappings (4,1), (4,2),
  /// (9,3) yields {4: [color 1, color 2]} stored under 12.
  /// </summary>
  private void OnSlotNameToColorLoaded(List<SlotNameToColor> slotNameToColors)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    for (int i = 0; i < _itemCategoryList.Count; i++)
    {
      // Categories with parentId 0 are skipped, so only categories that have a parent get slot
      // colors.
      if (_itemCategoryList[i].parentId == 0)
      {
        continue;
      }
      Dictionary<int, List<Color>> slotColorDic = new Dictionary<int, List<Color>>();
      uint itemCategoryId = _itemCategoryList[i].id;
      List<SlotName> slotNames;
      // A category with no entry in the slot map is skipped without adding anything.
      if (_itemCategoryToSlot.TryGetValue((int)itemCategoryId, out slotNames) && slotNames != null)
      {
        for (int j = 0; j < slotNames.Count; j++)
        {
          SlotName sName = slotNames[j];
          // Scans every mapping row for every slot, so the cost grows with slots times mappings.
          for (int k = 0; k < slotNameToColors.Count; k++)
          {
            if (slotNameToColors[k].slotNameId == sName.slotNameId)
            {
              if (slotColorDic.ContainsKey((int)sName.slotNameId))
              {
                // Looks up the color by slotColorId with the indexer, so a mapping to an id
                // OnSlotColorLoaded never added throws KeyNotFoundException.
                slotColorDic[(int)sName.slotNameId].Add(_colorSlots[(int)slotNameToColors[k].slotColorId]);
              }
              else
              {
                slotColorDic.Add((int)sName.slotNameId, new List<Color>() { _colorSlots[(int)slotNameToColors[k].slotColorId] });
              }
            }
          }
        }
        // Values.Count equals the number of slots that got at least one color, so categories with
        // no colored slots are left out of _subCatIdToSlotColor.
        if ((slotColorDic.Values.Count > 0))
        {
          _subCatIdToSlotColor.Add((int)itemCategoryId, slotColorDic);
        }
      }
    }
  }

  /// <summary>
  /// Replaces the list but adds into the existing dictionary, mapping internalName to locKey; a
  /// repeated internalName, including one left from an earlier load, makes Add throw.
  /// </summary>
  private void OnSupportedLanguagesLoaded(List<SupportedLanguage> _argLanguages) {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _supportedLanguages = _argLanguages;
    for(int i=0; i < _supportedLanguages.Count; i++) {
      _supportedLanguagesDic.Add(_supportedLanguages[i].internalName, _supportedLanguages[i].locKey);
    }
  }

  /// <summary>
  /// Keyed by newsOutletId cast to int; a repeated id throws before the field is replaced.
  /// </summary>
  private void OnNewsOutletLoaded(List<NewsOutlet> newsOutlets)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<int, NewsOutlet> dNewsOutlet = new Dictionary<int, NewsOutlet>();
    for (int i = 0; i < newsOutlets.Count; i++)
    {
      NewsOutlet p = newsOutlets[i];
      dNewsOutlet.Add((int)p.newsOutletId, p);
    }
    _newsOutlet = dNewsOutlet;
  }

  /// <summary>
  /// Keyed by sound name; a repeated name makes Add throw before _sounds is replaced.
  /// </summary>
  private void OnSoundsLoaded(List<Sound> soundsLst)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    Dictionary<string, Sound> dSounds = new Dictionary<string, Sound>();
    for (int i = 0; i < soundsLst.Count; i++)
    {
      Sound p = soundsLst[i];
      dSounds.Add(p.name, p);
    }
    _sounds = dSounds;
  }

  private void OnHintTextLoaded(List<HintText> hintTextList)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _hintText = hintTextList;
  }

  /// <summary>
  /// Picks a hint uniformly at random and returns its localized text; an unloaded or empty hint
  /// list, or a key unknown to Localization, gives an empty string.
  /// </summary>
  public string GetRandomHint()
  {
    if(_hintText != null && _hintText.Count>0) {
      // The int overload of Random.Range excludes its upper bound, so the index always stays
      // between 0 and Count - 1.
      string hintLocKey = _hintText[UnityEngine.Random.Range(0, _hintText.Count)].hintText;
      if (Localization.Exists(hintLocKey))
      {
        return Localization.Get(hintLocKey);
      }
    }
    return string.Empty;
  }

  private void OnFilteredWordLoaded(List<FilteredWord> filteredWords)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _filteredWords = filteredWords;
  }

  /// <summary>
  /// The list is stored before the analytics manager's init runs, so that init can already read
  /// Analytics.
  /// </summary>
  private void OnAnalyticsLoaded(List<Analytics> analytics)
  {
    UIBoot.Instance.IncLoadingProgressForAppProtos ();
    _analytics = analytics;
    WELBEREXAnalyticsManager.Instance.init ();
  }

  /// <summary>
  /// Returns the crc for an asset path, or 0 when assets are not loaded or the path is unknown, so
  /// 0 also means not found. name must be non-empty, since its first character is read.
  /// </summary>
  public uint GetAssetCrc(string name) {
    if(_asset == null)
      return 0;
    string serachName = name;
    // TrimStart removes every leading slash, and lowercasing matches how OnAssetLoaded stored the
    // keys. Example: "/Textures/Foo.png" is looked up as "textures/foo.png".
    if(name[0] == '/')
      serachName = name.TrimStart('/');
    serachName = serachName.ToLower ();
    if( _asset.ContainsKey( serachName ) )
      return (uint)_asset[ serachName ];
    else
      return 0;
  }

  /// <summary>
  /// Goes through Instance, which builds the singleton on first use, so it returns 0 until the
  /// asset table has been loaded.
  /// </summary>
  public static uint StaticGetAssetCrc(string name) {
    if (Instance != null)
      return Instance.GetAssetCrc (name);
    else
      return 0;
  }
}
