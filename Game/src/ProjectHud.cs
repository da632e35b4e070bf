/*
 * Shows the active project's progress on the HUD: a title, a row of note icons filled by the
 * project's performance rating, and a countdown to the end of its working stage. Enable succeeds
 * only while the player's current project is in stage 3 and the ProjectManager reports an active
 * project for the scene. It then sets the title (only when the displayed project changed), icon,
 * backgrounds, localized time units, progress and timer. Update refreshes the countdown every
 * frame during stages 3 and 4, and UpdateProgress also saves the rating through the game manager.
 */
using System;
using UnityEngine;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.gtDebug;
using pellaNo.Objects;
using pellaNo.Manager;

public class ProjectHud : Hud
{
    #region Constants
    /// <summary>
    /// Top-anchor offsets for the timer label: pushed down by 74 pixels when a title is shown, and
    /// flush at 0 otherwise.
    /// </summary>
    private const int TIMER_HEIGHT_WITH_TITLE = -74;
    private const int TIMER_HEIGHT_WITHOUT_TITLE = 0;
    #endregion
    #region SerializedFields
    [SerializeField]
    private UILabel projectTitle;
    [SerializeField]
    private UILabel projectTimer;
    [SerializeField]
    private UISprite[] backgroundImgs;
    [SerializeField]
    private UISprite[] fillImgs;
    [SerializeField]
    private UISprite projectIconImg;
    #endregion

    #region SpriteNames
    private static readonly string backgroundNoteName = "icn_ProjectNoteBG";
    private static readonly string completedNoteName = "icn_ProjectNoteFilled";
    private static readonly string fillNoteName = "icn_ProjectNoteProgress";
    private static readonly string backgroundHeartName = "icn_ProjectHeartBG";
    private static readonly string completedHeartName = "icn_ProjectHeartFilled";
    private static readonly string fillHeartName = "icn_ProjectHeartProgress";
    #endregion

    #region MemberVariables
    /// <summary>
    /// Number of note icons in use. Enable sets it from the controller's NotePotential, and
    /// UpdateProgress uses it.
    /// </summary>
    private int imageCount;
    /// <summary>
    /// Absolute end time of the working stage, compared against gtTimer.CurrentRealTime in
    /// UpdateTime.
    /// </summary>
    private double projectCompletionTime;
    private int curPotentialBonusVal = 0;
    private ProjectInstance curProjDisplayed;
    /// <summary>
    /// Unit suffixes for PrintTimeSpan, replaced by localized strings on each successful Enable.
    /// </summary>
    private string hrText = "h";
    private string minText = "m";
    private string secText = "s";
    /// <summary>
    /// Selects note or heart sprite names; Enable always sets it to true.
    /// </summary>
    private bool isNote = true;
    #endregion

    #region properties
    /// <summary>
    /// Stage 3 is the stage in which Enable succeeds and starts the timer; stage 4 only keeps the
    /// countdown updating.
    /// </summary>
    private bool IsProjectWorking
    {
        get
        {
            return WELBEREXGameManager.Instance.Player.CurProject != null && WELBEREXGameManager.Instance.Player.CurProject.basicData != null && WELBEREXGameManager.Instance.Player.CurProject.basicData.stage == 3;
        }
    }
    private bool IsProjectWaitForWorkingFinished
    {
        get
        {
            return WELBEREXGameManager.Instance.Player.CurProject != null && WELBEREXGameManager.Instance.Player.CurProject.basicData != null && WELBEREXGameManager.Instance.Player.CurProject.basicData.stage == 4;
        }
    }
    private string BackgroundName 
    {
        get
        {
            if (isNote)
                return backgroundNoteName;
            else
                return backgroundHeartName;
        }
    }
    private string CompletedName 
    {
        get
        {
            if (isNote)
                return completedNoteName;
            else
                return completedHeartName;
        }
    }
    private string FillName 
    {
        get
        {
            if (isNote)
                return fillNoteName;
            else
                return fillHeartName;
        }
    }
    #endregion

    protected override void Awake()
    {
        
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        gtDebugConsole.AddCommand("toggleProjectHud", "toggle project hud.", DebugToggleHud);
    }

    public override bool Enable()
    {
        if (IsProjectWorking && gtStaticComponent<ProjectManager>.Instance.IsAProjectActiveForCurrentScene)
        {
            base.Enable();

            // The title is rebuilt only when the displayed project instance changes, so repeated
            // Enable calls for the same project keep the existing title.
            if (curProjDisplayed != gtStaticComponent<ProjectManager>.Instance.CurrActiveProject)
            {
                curProjDisplayed = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject;
                switch (curProjDisplayed.projectDef.projectType)
                {
                    case EProjectType.Concert:
                        {
							// For multi-scene concerts, the title is the display name of the scene
							// whose id matches the project's themeId, followed by the localized
							// concert word. With a single scene, the title is left unchanged here.
							if(curProjDisplayed.projectDef.workingStage.numScenes > 1)
							{
								bool found = false;
								for( int i = 0; i < curProjDisplayed.projectDef.workingStage.scenes.Count; ++i )
								{
									if( curProjDisplayed.projectDef.workingStage.scenes[ i ].id == curProjDisplayed.basicData.themeId )
									{
										gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(Localization.Get( curProjDisplayed.projectDef.workingStage.scenes[ i ].displayName ) + " " +  Localization.Get("LOC_UI_CONCERT"));
										found = true;
										break;
									}
								}
								if(!found)
								{ 
									gtLogger.LogError("Couldn't fine a themeId matching the working stage scene ids.");
								}								
							}
						}
                        break;
                    case EProjectType.SongRecord:
                        {
                            if (curProjDisplayed.basicData.songTitle != null)
                                gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(curProjDisplayed.basicData.songTitle.title);
                            else
                                gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(Localization.Get(curProjDisplayed.projectDef.songTitleOverride));
                        }
                        break;
                    case EProjectType.MusicVideo:
                        {
                            gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(curProjDisplayed.basicData.musicVideoTitle);
                        }
                        break;
                    default:
                        gtSingleton<HudManager>.Instance.ProjectHud.SetProjectTitle(string.Empty);
                        break;
                }
            }
            isNote = true;
            // The icon count must be set before UpdateProgress, which lays out exactly this many
            // icons.
            imageCount = gtStaticComponent<ProjectManager>.Instance.ProjectController.NotePotential;
            projectIconImg.spriteName = gtStaticComponent<ProjectManager>.Instance.ProjectController.ProjectIconName;
            projectIconImg.MakePixelPerfect();

            SetBackgroundImgs();

            hrText = Localization.Get("LOC_UI_HOUR");
            minText = Localization.Get("LOC_UI_MIN");
            secText = Localization.Get("LOC_UI_SEC");
            // Update Notebook progress
            UpdateProgress();

            // Update Project Timer
            if (IsProjectWorking)
            {
                StartProjectTimer();
            }
            
            return true;
        }

        return false;
    }

    void Update()
    {
        // The countdown runs through stage 4 as well as stage 3, but only while the HUD is
        // enabled.
        if (IsEnabled)
        {
            if (IsProjectWorking || IsProjectWaitForWorkingFinished)
            {
                UpdateTime();
            }
        }
    }
    
    public override bool Disable()
    {
        if (base.Disable())
        {
            // Hides the timer explicitly, so it stays off until StartProjectTimer shows it again.
            projectTimer.cachedGameObject.SetActive(false);
            gameObject.SetActive(false);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Example: rating 0.7 with 5 icons gives index 3.5, filled 3 and other 0.5. With 6 fill
    /// images, start is 1, so image 0 and its background are hidden, images 1–3 show the completed
    /// sprite, image 4 is half filled and image 5 is empty. backgroundImgs is indexed alongside
    /// fillImgs, so it needs at least as many entries.
    /// </summary>
    public void UpdateProgress()
    {
        if (gtStaticComponent<ProjectManager>.Instance.CurrActiveProject != null)
        {
            float performance = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.basicData.performanceRating;
            float index = performance * imageCount;
            // The whole-icon count is clamped to imageCount, so a rating above 1 fills every icon
            // and no icon gets a partial fill.
            float filled = Mathf.Clamp((int)index, 0, imageCount);
            float other = (index - filled);
            int start = fillImgs.Length - imageCount;

            for (int i = 0; i < fillImgs.Length; i++)
            {
                if (i < start)
                {
                    fillImgs[i].cachedGameObject.SetActive(false);
                    backgroundImgs[i].cachedGameObject.SetActive(false);
                }
                else
                {
                    fillImgs[i].cachedGameObject.SetActive(true);
                    backgroundImgs[i].cachedGameObject.SetActive(true);
                    if (i < start + filled)
                    {
                        fillImgs[i].alpha = 1;
                        fillImgs[i].fillAmount = 1;
                        fillImgs[i].spriteName = CompletedName;
                    }
                    else 
                    {
                        fillImgs[i].spriteName = FillName;
                        if (i == start + filled)
                        {
                            fillImgs[i].fillAmount = other;
                        }
                        else
                        {
                            fillImgs[i].fillAmount = 0;
                        }
                    }
                }
            }
            // The rating is saved each time progress is refreshed, whether or not it changed.
            WELBEREXGameManager.Instance.SaveCurrentProjectNotes(performance);
        }
    }

    public void StartProjectTimer()
    {
        projectTimer.cachedGameObject.SetActive(true);
        
        // End time = stage start time + working stage duration. It is read once here, so later
        // changes to either value take effect only when the timer is started again.
        projectCompletionTime = WELBEREXGameManager.Instance.Player.CurProject.basicData.stageStartedTime + WELBEREXGameManager.Instance.Player.CurProject.basicData.workingStageDuration;
    }
    
    private void UpdateTime()
    {
        double delta = projectCompletionTime - gtTimer.CurrentRealTime;

        // Once the end time has passed, the label shows the fixed text 0s instead of a negative
        // span.
        if( delta <= 0 )
        {
            projectTimer.text = "0s";
        }
        else
        {
            projectTimer.text = PrintTimeSpan(delta);
        }
    }

    private void SetImagesOnOff()
    {

    }
    
    void SetBackgroundImgs()
    {
        for (int i = 0; i < backgroundImgs.Length; i++)
        {
            backgroundImgs[i].spriteName = BackgroundName;
        }
    }
    
    #region Setters
    public void SetProjectTitle(string title)
    {
        // The timer's top anchor depends on whether a title is shown, and UpdateAnchors applies
        // the new offset right away.
        projectTitle.text = title;
        // update postion for timer
        if (!string.IsNullOrEmpty(projectTitle.text))
        {
            projectTimer.topAnchor.absolute = TIMER_HEIGHT_WITH_TITLE;
        }
        else
        {
            projectTimer.topAnchor.absolute = TIMER_HEIGHT_WITHOUT_TITLE;
        }
        projectTimer.UpdateAnchors();
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Formats seconds with the unit suffixes. With the default suffixes, 45 gives 45s, 90 gives 1m
    /// : 30s and 3725 gives 1h : 02m : 05s. Hours come from TotalHours, so spans over a day keep
    /// counting hours: 90000 gives 25h : 00m : 00s.
    /// </summary>
    private string PrintTimeSpan(double s)
    {
        TimeSpan timeSpan = TimeSpan.FromSeconds(s);
        string time;
        if (timeSpan.TotalMinutes < 1)
        {
            time = string.Format("{0}" + secText, timeSpan.Seconds);
        }
        else if (timeSpan.TotalHours < 1)
        {
            time = string.Format("{0}" + minText + " : {1:D2}" + secText, timeSpan.Minutes, timeSpan.Seconds);
        }
        else
        {
            time = string.Format("{0}" + hrText + " : {1:D2}" + minText + " : {2:D2}" + secText, (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);
        }
        return time;
    }
    #endregion
}
