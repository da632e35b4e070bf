/*
 * Loads every static game data table from local .dat files when the state is entered, and hands
 * each deserialized table to a callback property that the owner sets beforehand. Enter runs
 * LoadStaticData, which calls LoadObjData once and then LoadListData for each remaining table in a
 * fixed order, all synchronously. Files that do not exist are gathered in
 * StaticDataManager.Instance.missingFiles and reported with a single error request at the end. A
 * file that exists but yields no data sets _failed and requests the error state at once. The
 * success delegate given to the constructor is called only when neither of these happened.
 */
using System.IO;
using System.Collections.Generic;
using AppProtos;

/// <summary>
/// One state of a state machine that it reaches through the inherited manager. The callback
/// properties below are read only while Enter runs, so they must be assigned before the state is
/// entered.
/// </summary>
public class SDLStateLoad : State
{
    /// <summary>
    /// Called at the end of Enter when every table was loaded; if it is null, a clean load simply
    /// calls nothing.
    /// </summary>
    private StaticDataManager.DownloadDelegate _success;
    /// <summary>
    /// Set to true by either loader when a present file gives no usable result; Enter checks it to
    /// hold back the success delegate.
    /// </summary>
    private bool _failed = false;

    public SDLStateLoad(StaticDataManager.DownloadDelegate success)
    {
        _success = success;
    }

    /// <summary>
    /// Each property receives one table. If a property is null, its table is not delivered: an
    /// existing file then counts as failed, and an absent one as missing.
    /// </summary>
    public StaticDataManager.OnDataLoadedDelegate<GameConstants> OnGameConstantsLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<PlayerLevel>> OnPlayerLevelLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Location>> OnLocationLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<OwnableProperty>> OnOwnablePropertiesLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Skill>> OnSkillLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SkillLevel>> OnSkillLevelLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<InspirationTopic>> OnInspirationTopicLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<InspirationType>> OnInspirationTypeLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<BodyItem>> OnBodyItemLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SlotName>> OnSlotNameLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Gender>> OnGenderLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<FurnitureItem>> OnFurnitureItemLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<ItemCategory>> OnItemCategoryLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<UnlockType>> OnUnlockTypeLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Asset>> OnAssetLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Npc>> OnNpcLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<User>> OnUserLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<DialogueNodeUserResponse>> OnDialogueOptionsLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<DialogueNodeTextPage>> OnDialoguePagesLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<DialogueNode>> OnDialogueTreeLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Dialogue>> OnDialoguesLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Cost>> OnCostLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<DisplayType>> OnDisplayTypeLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Event>> OnEventLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Goal>> OnGoalLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Project>> OnProjectLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<ProjectRoles>> OnProjectRolesLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Quest>> OnQuestsLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<LeaderboardLeague>> OnLeaderboardLeagueLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Reward>> OnRewardLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SceneVariable>> OnSceneVariableLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SlotColor>> OnSlotColorLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SlotNameToColor>> OnSlotNameToColorLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Task>> OnTaskLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<TaskGroup>> OnTaskGroupLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<TutorialPrompt>> OnTutorialPromptLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<TutorialArrow>> OnTutorialArrowLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<VarChange>> OnVarChangeLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<VarRequirements>> OnVarRequirementsLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<ProjectAuditionChat>> OnProjectAuditionDialogueLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<WorkingScene>> OnWorkingSceneLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<NewsOutlet>> OnNewsOutletLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<SupportedLanguage>> OnSupportedLanguagesLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Sound>> OnSoundsLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<HintText>> OnHintTextLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<FilteredWord>> OnFilteredWordLoaded { get; set; }
    public StaticDataManager.OnDataLoadedDelegate<List<Analytics>> OnAnalyticsLoaded { get; set; }

    public override void Enter(State previousState)
    {
        // Every loader runs before any outcome is judged, so each readable table reaches its
        // callback even when other files fail.
        LoadStaticData();

        // This runs right after LoadStaticData returns, and only when that call asked for no error
        // state (no absent file, no failed one); RequestSwitch does not stop the caller.
        if (_success != null && !_failed && StaticDataManager.Instance.missingFiles.Count == 0)
            _success();
    }

    private void LoadStaticData()
    {
        // A fresh list on each entry, so names from an earlier Enter do not carry over. The
        // loaders add to this same list through their ref parameter.
        StaticDataManager.Instance.missingFiles = new List<string>();
		// This Push and the Pop at the end bracket all reads with the staticData key. The Pop also
		// runs after an error request.
		LocalStorageUtil.Push("staticData");

        // GameConstants is the only single-object table; the rest are lists. Callbacks fire one
        // after another in this call order, which differs from the property order; for instance
        // InspirationTypes is read before InspirationTopics.
        LoadObjData<GameConstants>("GameConstants.dat", OnGameConstantsLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<PlayerLevel>("PlayerLevels.dat", OnPlayerLevelLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Location>("Locations.dat", OnLocationLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<OwnableProperty>("OwnablePropertys.dat", OnOwnablePropertiesLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Skill>("Skills.dat", OnSkillLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<SkillLevel>("SkillLevels.dat", OnSkillLevelLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<InspirationType>("InspirationTypes.dat", OnInspirationTypeLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<InspirationTopic>("InspirationTopics.dat", OnInspirationTopicLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Asset>("Assets.dat", OnAssetLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Npc>("Npcs.dat", OnNpcLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<DialogueNodeTextPage>("DialogueNodeTextPages.dat", OnDialoguePagesLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Dialogue>("Dialogues.dat", OnDialoguesLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Cost>("Costs.dat", OnCostLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Event>("Events.dat", OnEventLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Goal>("Goals.dat", OnGoalLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Project>("Projects.dat", OnProjectLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<ProjectRoles>("ProjectRoless.dat", OnProjectRolesLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Quest>("Quests.dat", OnQuestsLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<LeaderboardLeague>("LeaderboardLeagues.dat", OnLeaderboardLeagueLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Reward>("Rewards.dat", OnRewardLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Task>("Tasks.dat", OnTaskLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<TaskGroup>("TaskGroups.dat", OnTaskGroupLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<TutorialPrompt>("TutorialPrompts.dat", OnTutorialPromptLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<TutorialArrow>("TutorialArrows.dat", OnTutorialArrowLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<VarChange>("VarChanges.dat", OnVarChangeLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<VarRequirements>("VarRequirementss.dat", OnVarRequirementsLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<ProjectAuditionChat>("ProjectAuditionChats.dat", OnProjectAuditionDialogueLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<WorkingScene>("WorkingScenes.dat", OnWorkingSceneLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<BodyItem>("BodyItems.dat", OnBodyItemLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<SlotName>("SlotNames.dat", OnSlotNameLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Gender>("Genders.dat", OnGenderLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<FurnitureItem>("FurnitureItems.dat", OnFurnitureItemLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<ItemCategory>("ItemCategorys.dat", OnItemCategoryLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<UnlockType>("UnlockTypes.dat", OnUnlockTypeLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<SlotColor>("SlotColors.dat", OnSlotColorLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<SlotNameToColor>("SlotNameToColors.dat", OnSlotNameToColorLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<NewsOutlet>("NewsOutlets.dat", OnNewsOutletLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<SupportedLanguage>("SupportedLanguages.dat", OnSupportedLanguagesLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Sound>("Sounds.dat", OnSoundsLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<HintText>("HintTexts.dat", OnHintTextLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<FilteredWord>("FilteredWords.dat", OnFilteredWordLoaded, ref StaticDataManager.Instance.missingFiles);
        LoadListData<Analytics>("Analyticss.dat", OnAnalyticsLoaded, ref StaticDataManager.Instance.missingFiles);

        // Missing files are reported once, after every load, so the list names all absent files.
        // For example, with Skills.dat and Sounds.dat absent, the list holds both names and one
        // request is made here. A file that existed but failed has already made its own request
        // inside its loader.
        if (StaticDataManager.Instance.missingFiles.Count > 0)
            manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_ERROR);

        LocalStorageUtil.Pop();
    }

    /// <summary>
    /// Reads one file as a single object of the type argument and passes it to onLoaded. A null
    /// result or a null callback both lead to the else branch, where File.Exists on the given name
    /// decides between failure and missing.
    /// </summary>
    private void LoadObjData<Type>(string filename, StaticDataManager.OnDataLoadedDelegate<Type> onLoaded, ref List<string> missingFiles)
    {
        StaticDataSerializer<Type> serializer = new StaticDataSerializer<Type>();

        Type objData = serializer.Deserialize(filename);

        if (objData != null && onLoaded != null)
        {
            // The callback runs synchronously, so whatever it stores is in place before the next
            // file is read.
            onLoaded(objData);
        }
        else
        {
            // The file is there but produced nothing, or had no callback. This is treated as a
            // failure and makes its own immediate error request, while loading of the later files
            // still goes on.
            if (System.IO.File.Exists(filename))
            {
                _failed = true;
                manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_ERROR);
            }
            else
            {
                // Absent files are only recorded here. The single error request for them is made
                // at the end of LoadStaticData.
                missingFiles.Add(filename);
            }
        }
    }

    /// <summary>
    /// Follows the same rules as LoadObjData, but the serializer reads the file as a list of the
    /// type argument. A non-null empty list passes the check and reaches the callback as a loaded
    /// table.
    /// </summary>
    private void LoadListData<Type>(string filename, StaticDataManager.OnDataLoadedDelegate<List<Type>> onLoaded, ref List<string> missingFiles)
    {
        StaticDataSerializer<Type> serializer = new StaticDataSerializer<Type>();
        List<Type> listData = serializer.DeserializeList(filename);

        if (listData != null && onLoaded != null)
        {
            onLoaded(listData);
        }
        else
        {
            // When several present files fail, each one makes its own error request here. For
            // example, if both Costs.dat and Goals.dat exist but give no data, two requests are
            // made during one Enter.
            if (System.IO.File.Exists(filename))
            {
                _failed = true;
                manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_ERROR);
            }
            else
            {
                // This writes into StaticDataManager.Instance.missingFiles itself, because the
                // caller passes that field by ref.
                missingFiles.Add(filename);
            }
        }
    }

    /// <summary>
    /// No per-frame work; all loading has finished by the time Enter returns.
    /// </summary>
    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Nothing to release here; the storage key pushed for loading is already popped inside
    /// LoadStaticData.
    /// </summary>
    public override void Exit(State nextState)
    {
    }
}
