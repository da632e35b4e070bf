/*
 * Shows the tracked quest on the HUD: its name, the first goal that is not yet complete with a
 * progress count, and a live countdown of the quest's remaining time. SetQuest is the entry point:
 * it fills the labels, picks the goal, sets the timer and then enables the HUD, while a null quest
 * disables it. Enable refuses while a project is active for the current scene, so this HUD and the
 * project HUD are not shown together. Clicking the HUD opens the phone menu with the quests menu
 * on top.
 */
using UnityEngine;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;

public class QuestHud : Hud
{
    #region SerializedVariables
    [SerializeField]
    private UILabel headerLbl;
    [SerializeField]
    private UILabel infoLbl;
    [SerializeField]
    private UILabel timeRemainingLbl;
    [SerializeField]
    private GameObject timeRemainingGo;
    [SerializeField]
    private UIButton travelBtn;
    [SerializeField]
    private UISprite travelBtnImg;
    [SerializeField]
    private UILabel travelCostLbl;
    [SerializeField]
    private UISprite travelCostImg;
    [SerializeField]
    private GameObject travelGo;
    #endregion

    private const string _planeSpriteName = "icn_Plane";
    private const string _lockedSpriteName = "icn_Unlock";

    private ActiveQuest curQuest = null;
    private ActiveGoal curGoal = null;

    /// <summary>
    /// Remaining seconds from QuestDataManager. uint.MaxValue marks a quest without a time limit,
    /// which hides the timer and stops per-frame refreshes.
    /// </summary>
    private uint timeRemaining = 0;

    /// <summary>
    /// Set by the first instance to wake; later instances leave it pointing at the first.
    /// </summary>
    public static QuestHud Instance { get; set; }

    private Location curLoc;

    void Awake()
    {
        EventDelegate.Add(travelBtn.onClick, new EventDelegate(() =>
        {
            SendPlayerToLoc();
        }));

        if (Instance == null)
        {
            Instance = this;
        }
    }

    void Update()
    {
        if (curQuest != null)
        {
            // Quests with no time limit are skipped, while timed quests are queried again every
            // frame so the label follows the manager's value.
            if (timeRemaining != uint.MaxValue)
            {
                timeRemaining = gtSingleton<QuestDataManager>.Instance.GetQuestTimeRemaining(curQuest);
                timeRemainingLbl.text = WELBEREXUtilities.PrintTimeSpan(timeRemaining);
            }
        }
    }

    public void SetQuest(ActiveQuest quest)
    {
        // Passing the same quest again does nothing, so it neither refreshes goals nor re-enables
        // the HUD; GoalComplete handles goal changes.
        if (curQuest != quest)
        {
            curQuest = quest;
            if (curQuest == null)
            {
                curGoal = null;
                Disable();
            }
            else
            {
                // Set quest data
                SetQuestData(quest);

                // Display Goal
                curGoal = DisplayGoal(quest.activeGoals);

                // Set Timer
                SetQuestTimer(quest);

                // Enable quest
                Enable();
            }
        }
    }

    /// <summary>
    /// Redraws the goal line for the tracked quest only; calls for other quests are ignored.
    /// </summary>
    public void GoalComplete(ActiveQuest quest)
    {
        if (quest == curQuest)
        {
            DisplayGoal(quest.activeGoals);
        }
    }

    private void UpdateGoalInfo(ActiveGoal goal)
    {
        infoLbl.cachedGameObject.SetActive(true);
        string goalOutput = string.Empty;
        // A positive offset means the goal name is wider than the label and must be cut.
        int offset = infoLbl.CalculateOffsetToFit(goal.linkedGoal.localizedName);

        //Cut off the text if it's longer than the label width.
        if (offset > 0)
        {
            //Refresh label format values
            infoLbl.UpdateNGUIText();

            //Calculate ammount of '...' we're going to place at the end.
            Vector2 _elipsisSize = NGUIText.CalculatePrintedSize("...");

            //Create area where text can fit
            int _labelWidth = infoLbl.width;
            // Example: a 200-pixel label with a 12-pixel ellipsis wraps the name into 188 pixels
            // on a single line, then appends the ellipsis.
            int _wrappedWidth = _labelWidth - (int)_elipsisSize.x;
            NGUIText.regionWidth = _wrappedWidth;

            //Set max number of lines to 1
            NGUIText.maxLines = 1;

            //Wrap the text
            NGUIText.WrapText(goal.linkedGoal.localizedName, out goalOutput, false);

            goalOutput += "...";
        }
        else //If the text fits use the full localized text
        {
            goalOutput = goal.linkedGoal.localizedName;
        }

        infoLbl.text = goalOutput;

        // Goals that need more than one completion show a count, such as (2/5), after the name.
        if( goal.linkedGoal.goalCompletionRequirement > 1 )
        {
            infoLbl.text += " (" + goal.progressCount + "/" + goal.linkedGoal.goalCompletionRequirement + ")";
        }
    }

    public override bool Enable()
    {
        EnableTravling(false);
        // Travel controls are hidden on every Enable call, even when enabling fails.
        if (curQuest != null && !gtStaticComponent<ProjectManager>.Instance.IsAProjectActiveForCurrentScene)
        {
            return base.Enable();
        }

        return false;
    }

    public void EnableTravling(bool state)
    {
        state = false;
        travelGo.SetActive(state);
        if ( state && curQuest!=null ) {
        }
    }

    #region Setters
    void SetQuestData(ActiveQuest quest)
    {
        headerLbl.text = quest.linkedQuest.localizedName;
    }

    void SetQuestTimer(ActiveQuest quest)
    {
        // This value decides whether the timer object is shown at all.
        timeRemaining = gtSingleton<QuestDataManager>.Instance.GetQuestTimeRemaining(quest);
        if (timeRemaining == uint.MaxValue)
        {
            timeRemainingGo.SetActive(false);
        }
        else
        {
            timeRemainingGo.SetActive(true);
            timeRemainingLbl.text = WELBEREXUtilities.PrintTimeSpan(timeRemaining);
        }
    }

    /// <summary>
    /// Shows and returns the first goal, in list order, whose status is not Complete. An empty list
    /// hides the info label and returns null, and a list where every goal is complete also returns
    /// null.
    /// </summary>
    private ActiveGoal DisplayGoal(System.Collections.Generic.List<ActiveGoal> goals)
    {
        if (goals.Count == 0)
        {
            infoLbl.cachedGameObject.SetActive(false);
            return null;
        }

        for (int i = 0; i < goals.Count; i++)
        {
            if (goals[i].currentStatus != GoalStatus.Complete)
            {
                UpdateGoalInfo(goals[i]);
                return goals[i];
            }
        }

        return null;
    }

    [System.Obsolete("QuestHud doesn't show location costs anymore", true)]
    void SetTravelCost(ActiveGoal goal)
    {
        if (goal==null)
        {
            travelGo.SetActive(false);
            return;
        }
        curLoc = null;
        if (StaticDataManager.Instance.LocationById.TryGetValue((uint)goal.linkedGoal.locationId, out curLoc))
        {
            travelGo.SetActive(true);
            travelBtnImg.spriteName = _planeSpriteName;
            travelBtn.enabled = true;
            
            Cost costProto = null;
            
            StaticDataManager.Instance.CostById.TryGetValue(curLoc.costId, out costProto);
            if (costProto != null)
            {
                travelCostLbl.text = costProto.quantity.ToString();
                travelCostImg.spriteName = "icn_" + costProto.type.ToString();
            }
        }
        else
        {
            travelGo.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on the travel button and does nothing unless curLoc has been set. Otherwise it turns on
    /// the progress HUD settings and starts a scene transition to the location's asset.
    /// </summary>
    private void SendPlayerToLoc()
    {
        if (curLoc != null)
        {
            gtSingleton<HudManager>.Instance.ProgressHud.SetSettingsEnabled(true);
			gtGameManager.StartSceneTransition(curLoc.asset);
        }
    }
    #endregion

    #region Callbacks
    /// <summary>
    /// The tap is ignored when the tutorial locks the quests menu, when a modal menu or
    /// notification is on top, or when the scene camera has constrainX set. It also does nothing
    /// during an incoming call. The phone menu opens first so the quests menu stacks above it, and
    /// the quests menu is not opened if the phone menu cannot be created.
    /// </summary>
    void OnClick()
    {
        if(WELBEREXTutorialManager.Instance.IsAppLocked((BtnOpenMenu.eMenuType.Quests)))
            return;
        if ((gtSingleton<MenuManager>.Instance.GetTopMenu() != null && gtSingleton<MenuManager>.Instance.GetTopMenu().IsModal)
            || (gtSingleton<NotificationManager>.Instance.GetTopNotification() != null && gtSingleton<NotificationManager>.Instance.GetTopNotification().IsModal)
            || WELBEREXGameManager.Instance.SceneCamera.constrainX)
        {
            gtLogger.Log("game", "Modal window is open!");
            return;
        }
        if (!gtSingleton<HudManager>.Instance.PhoneHud.IsDisplayingIncomingCall)
        {
            PhoneMenu phoneMenu = PhoneMenu.Create();
            if (phoneMenu != null)
            {
                gtSingleton<MenuManager>.Instance.OpenMenu(phoneMenu);
                Menu menu = QuestsMenu.Create();
                if (menu != null)
                {
                    gtSingleton<MenuManager>.Instance.OpenMenu(menu);
                }
            }
        }
    }
    #endregion
}
