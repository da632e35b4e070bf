using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Owns one instance of each HUD, built from prefabs under HudRoot; properties stay null when a
/// prefab fails to load.
/// </summary>
public class HudManager : gtSingleton<HudManager>
{
	/// <summary>
	/// The name of the progress hud prefab.
	/// </summary>
    static readonly string progressHudPrefabName = "ProgressHud";

	/// <summary>
	/// The name of the phone hud prefab
	/// </summary>
    static readonly string phoneHudPrefabName = "PhoneHud";
	
	/// <summary>
	/// The name of the privomex vision hud prefab.
	/// </summary>
    static readonly string privomexVisionHudPrefabName = "PrivomexVisionHud";

	/// <summary>
	/// The name of the stats hud prefab.
	/// </summary>
    static readonly string statsHudPrefabName = "TopChartsHud";
	
	/// <summary>
	/// The name of the project hud prefab.
	/// </summary>
    static readonly string projectHudPrefabName = "ProjectHud";

	/// <summary>
	/// The name of the inspiration hud prefab.
	/// </summary>
    static readonly string inspirationHudPrefabName = "InspirationHud";

	/// <summary>
	/// The name of the quest hud prefab.
	/// </summary>
    static readonly string questHudPrefabName = "QuestHud";

	/// <summary>
	/// The name of the news hud prefab.
	/// </summary>
    static readonly string newsHudPrefabName = "NewsHud";

	// The path to the hud prefabs
	static readonly string rootHudPath = "Prefabs/UI/Hud/";

	/// <summary>
	/// Gets the progress hud.
	/// </summary>
	/// <value>The progress hud.</value>
    public ProgressHud ProgressHud { get; private set; }
    
	/// <summary>
	/// Gets the phone hud.
	/// </summary>
	/// <value>The phone hud.</value>
    public PhoneHud PhoneHud { get; private set; }
	
	/// <summary>
	/// Gets the privomex vision hud.
	/// </summary>
	/// <value>The privomex vision hud.</value>
    public PrivomexVisionHud PrivomexVisionHud { get; private set; }

	/// <summary>
	/// Gets the stats hud.
	/// </summary>
	/// <value>The stats hud.</value>
    public TopChartsHud TopChartsHud { get; private set; }

	/// <summary>
	/// Gets the project hud.
	/// </summary>
	/// <value>The project hud.</value>
    public ProjectHud ProjectHud { get; private set; }
	
	/// <summary>
	/// Gets the inspiration hud.
	/// </summary>
	/// <value>The inspiration hud.</value>
    public InspirationHud InspirationHud { get; private set; }

	/// <summary>
	/// Gets the news hud.
	/// </summary>
	/// <value>The news hud.</value>
    public NewsHud NewsHud { get; private set; }

	/// <summary>
	/// Gets the quest hud.
	/// </summary>
	/// <value>The quest hud.</value>
    public QuestHud QuestHud { get; private set; }

    /// <summary>
    /// Every HUD is built here, before Init runs, so Init and the show/hide methods can assume the
    /// properties are assigned whenever their prefabs loaded.
    /// </summary>
    public HudManager()
    {
        SetupProgressHud();
        SetupPhoneHud();
        SetupPrivomexVisionHud();
        SetupTopChartsHud();
        SetupProjectHud();
        SetupInspirationHud();
        SetupQuestHud();
        SetupNewsHud();
    }

    /// <summary>
    /// Only the static HUDs are enabled; the project, quest and news HUDs start inactive and are
    /// left for other code to show.
    /// </summary>
    protected override void Init()
    {
        // A HUD whose prefab failed to load is null here, and calling Enable on it throws.
        base.Init();

        ProgressHud.Enable();
        PhoneHud.Enable();
        PrivomexVisionHud.Enable();
        TopChartsHud.Enable();
        InspirationHud.Enable();
    }

    /// <summary>
    /// The progress HUD gets its own force-disable call; the others are toggled through Disable and
    /// Enable. The progress HUD is not null-checked, unlike the rest.
    /// </summary>
    public void ForceDisableHuds(bool argDisable)
    {
        ProgressHud.ForceDisableHud(argDisable);

        if (TopChartsHud != null)
        {
            if (argDisable)
            {
                TopChartsHud.Disable();
            }
            else
            {
                TopChartsHud.Enable();
            }
        }

        if (PhoneHud != null)
        {
            if (argDisable)
            {
                PhoneHud.Disable();
            }
            else
            {
                PhoneHud.Enable();
            }
        }

        if (PrivomexVisionHud != null)
        {
            if (argDisable)
            {
                PrivomexVisionHud.Disable();
            }
            else
            {
                PrivomexVisionHud.Enable();
            }
        }

        if (InspirationHud != null)
        {
            if (argDisable)
            {
                InspirationHud.Disable();
            }
            else
            {
                InspirationHud.Enable();
            }
        }
    }

    /// <summary>
    /// Touches the same five HUDs as Init, with no null checks, so each one must have loaded.
    /// </summary>
    public void EnableStaticHuds()
    {
        ProgressHud.Enable();
        PhoneHud.Enable();
        PrivomexVisionHud.Enable();
        TopChartsHud.Enable();
        InspirationHud.Enable();
    }

    /// <summary>
    /// Mirrors EnableStaticHuds; project, quest and news HUDs are not affected.
    /// </summary>
    public void DisableStaticHuds()
    {
        ProgressHud.Disable();
        PhoneHud.Disable();
        PrivomexVisionHud.Disable();
        TopChartsHud.Disable();
        InspirationHud.Disable();
    }
	
	/// <summary>
	/// Prepare the data for our progress hud
	/// </summary>
    void SetupProgressHud()
    {
        // Narrow screens load the "Short" variant, e.g. "Prefabs/UI/Hud/Short/ProgressHudShort"
        // instead of "Prefabs/UI/Hud/ProgressHud".
        string path = string.Empty;
        // If this device has a wide aspect ratio
        if (DeviceTargetingUtil.GetAspectRatioIsWide()) 
		{
			// add the regular hud to the path
			path = rootHudPath + progressHudPrefabName;
		}
		else 
		{
			// add the short version to the path
			path = rootHudPath + "Short/" + progressHudPrefabName + "Short";
		}
		
		// Load the actual hud object to the path
        ProgressHud progressHudPrefab = Resources.Load(path, typeof(ProgressHud)) as ProgressHud;
        
		// If we got it, then set it up
		if (progressHudPrefab)
        {
            // The same sequence is used for every HUD: instantiate, parent to HudRoot, reset
            // scale, then anchor to HudRoot.
            ProgressHud = Object.Instantiate(progressHudPrefab) as ProgressHud;
            ProgressHud.transform.parent = UiManager.Instance.HudRoot;
            // Reparenting keeps the world scale, so local scale is reset to one to keep widget
            // sizes in root units.
            ProgressHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = ProgressHud.GetComponent<UIWidget>();
            // Anchors are resolved once on start rather than every frame; later changes to the
            // root size are not followed.
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
        }
        else
        {
            // ProgressHud stays null, and Init then throws when it calls ProgressHud.Enable.
            gtLogger.LogError("Could not find a ProgressHud prefab!");
        }
    }

    void SetupPhoneHud()
    {
        PhoneHud PhoneHudPrefab = Resources.Load(rootHudPath + phoneHudPrefabName, typeof(PhoneHud)) as PhoneHud;
        
		if (PhoneHudPrefab)
        {
            PhoneHud = Object.Instantiate(PhoneHudPrefab) as PhoneHud;
            PhoneHud.transform.parent = UiManager.Instance.HudRoot;
            PhoneHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = PhoneHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
        }
        else
        {
            gtLogger.LogError("Could not find a PhoneHud prefab!");
        }
    }

    void SetupPrivomexVisionHud()
    {
        PrivomexVisionHud privomexVisionHudPrefab = Resources.Load(rootHudPath + privomexVisionHudPrefabName, typeof(PrivomexVisionHud)) as PrivomexVisionHud;
        
		if (privomexVisionHudPrefab)
        {
            PrivomexVisionHud = Object.Instantiate(privomexVisionHudPrefab) as PrivomexVisionHud;
            PrivomexVisionHud.transform.parent = UiManager.Instance.HudRoot;
            PrivomexVisionHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = PrivomexVisionHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
        }
        else
        {
            // The message names a different HUD from the prefab being loaded.
            gtLogger.LogError("Could not find a KayVisionHud prefab!");
        }
    }

    void SetupTopChartsHud()
    {
        // Same wide/short choice as the progress HUD, using the "TopChartsHud" prefab name.
        string path = string.Empty;
        // If this device has a wide aspect ratio
        if (DeviceTargetingUtil.GetAspectRatioIsWide())
        {
			// add the regular hud to the path
			path = rootHudPath + statsHudPrefabName;
		}
		else 
		{
			// add the short version to the path
			path = rootHudPath + "Short/" + statsHudPrefabName + "Short";
		}
		
		// Load the actual hud object to the path
        TopChartsHud statsHudPrefab = Resources.Load(path, typeof(TopChartsHud)) as TopChartsHud;
        
		// If we got it, then set it up
		if (statsHudPrefab)
        {
            TopChartsHud = Object.Instantiate(statsHudPrefab) as TopChartsHud;
            TopChartsHud.transform.parent = UiManager.Instance.HudRoot;
            TopChartsHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = TopChartsHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
        }
        else
        {
            gtLogger.LogError("Could not find a TopChartsHud prefab!");
        }
    }

    void SetupProjectHud()
    {
        string path = string.Empty;
        //if this device has a wide aspect ratio
        if (DeviceTargetingUtil.GetAspectRatioIsWide())
        {
            //add the regular hud to the path
            path = rootHudPath + projectHudPrefabName;
        }
        else
        {
            //add the short version to the path
            path = rootHudPath + "Short/" + projectHudPrefabName + "Short";
        }

        //load the actual hud object to the path
        ProjectHud projectHudPrefab = Resources.Load(path, typeof(ProjectHud)) as ProjectHud;
        
        //if we got it, then set it up
        if (projectHudPrefab)
        {
            ProjectHud = Object.Instantiate(projectHudPrefab) as ProjectHud;
            ProjectHud.transform.parent = UiManager.Instance.HudRoot;
            ProjectHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = ProjectHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
            // Starts hidden; this HUD is not in the static set that Init enables.
            ProjectHud.gameObject.SetActive(false);
        }
        else
        {
            gtLogger.LogError("Could not find a ProjectHud prefab!");
        }
    }

    void SetupInspirationHud()
    {
        InspirationHud inspirationHudPrefab = Resources.Load(rootHudPath + inspirationHudPrefabName, typeof(InspirationHud)) as InspirationHud;
        
        if (inspirationHudPrefab)
        {
            InspirationHud = Object.Instantiate(inspirationHudPrefab) as InspirationHud;
            InspirationHud.transform.parent = UiManager.Instance.HudRoot;
            InspirationHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = InspirationHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
        }
        else
        {
            gtLogger.LogError("Could not find a InspirationHud prefab!");
        }
    }

    void SetupQuestHud()
    {
        string path = string.Empty;
        //if this device has a wide aspect ratio
        if (DeviceTargetingUtil.GetAspectRatioIsWide())
        {
            //add the regular hud to the path
            path = rootHudPath + questHudPrefabName;
        }
        else
        {
            //add the short version to the path
            path = rootHudPath + "Short/" + questHudPrefabName + "Short";
        }

        //load the actual hud object to the path
        QuestHud questHudPrefab = Resources.Load(path, typeof(QuestHud)) as QuestHud;
      
        //if we got it, then set it up
        if (questHudPrefab)
        {
            QuestHud = Object.Instantiate(questHudPrefab) as QuestHud;
            QuestHud.transform.parent = UiManager.Instance.HudRoot;
            QuestHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = QuestHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
            // Starts hidden, like the project HUD.
            QuestHud.gameObject.SetActive(false);
        }
        else
        {
            gtLogger.LogError("Could not find a QuestHud prefab!");
        }
    }

    void SetupNewsHud()
    {
        NewsHud newsHudPrefab = Resources.Load(rootHudPath + newsHudPrefabName, typeof(NewsHud)) as NewsHud;

        if (newsHudPrefab)
        {
            NewsHud = Object.Instantiate(newsHudPrefab) as NewsHud;
            NewsHud.transform.parent = UiManager.Instance.HudRoot;
            NewsHud.transform.localScale = Vector3.one;
            UIWidget windowWidget = NewsHud.GetComponent<UIWidget>();
            windowWidget.updateAnchors = UIRect.AnchorUpdate.OnStart;
            windowWidget.SetAnchor(UiManager.Instance.HudRoot);
            // Starts hidden, like the project and quest HUDs.
            NewsHud.gameObject.SetActive(false);
        }
        else
        {
            gtLogger.LogError("Could not find a NewsHud prefab!");
        }
    }

}
