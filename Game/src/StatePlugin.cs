using Crittercism.MiniJSON;
using Network;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Manager;
using pellaNo.Objects;


//
// This State initializes the plugins.
//

public class StatePlugin : State
{
    /// <summary>
    /// Disk space needed, in MB, until the server value from init replaces it.
    /// </summary>
    const int DEFAULT_MB_SPACE_REQUIRED = 20;

	// languages, so we can map the str code for IsoA lib to Unity's system language
	public static readonly Dictionary<string, string> SUPPORTED_LANGUAGES =
	new Dictionary<string, string>() {
		{"English","ENGLISH_LANGUAGE"},
		{"French","FRENCH_LANGUAGE"},
		{"German","GERMAN_LANGUAGE"},
		{"Japanese","JAPANESE_LANGUAGE"},
		{"Portuguese","PORTUGUESE_LANGUAGE"},
		{"Russian","RUSSIAN_LANGUAGE"},
		{"Spanish","SPANISH_LANGUAGE"}
	};

    /// <summary>
    /// Always set to the game's debug project in Enter, whatever the platform.
    /// </summary>
    private static ErrorPlatform.BugSnagProjects _bugSnagProjType = ErrorPlatform.BugSnagProjects.None;
    
    public StatePlugin()
    {
    }

    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

		// This needs to go before localized changes
		SetBackendHost();

		// Plugins
		DiskSpaceCheck.Init( DEFAULT_MB_SPACE_REQUIRED );
		// Must run before the string manager is created, because it installs the NGUI load
		// function and the supported language map.
		SetLocalizationLanguage();

        gtScriptableObject<gtStringManager>.Create();
        StoreMenu.PreInitializeIAPManager();

        _bugSnagProjType = ErrorPlatform.BugSnagProjects.PrivomexPerryPopDebug;
        gtLogger.DisableWarningLogs();

        ErrorPlatform.SharedInstance.InitializeBugSnag(_bugSnagProjType);
        // Tags crash reports with a fixed build identifier.
        ErrorPlatform.SharedInstance.AddCustomData("changelist", "1107684");

        SetNoBackupFlag();

        LocalStorageUtil localStorage = LocalStorageUtil.SharedInstance;
        if (localStorage == null)
        {
            gtLogger.LogError("Failed to create LocalStorageUtil");
        }
        
        // The state advances whatever the outcome of the social init.
        SocialManager.Instance.Init( InitCallack );
    }

    //
    // Set host name used to contact WELBEREX servers.
    //

    void SetBackendHost()
    {
		string url = WELBEREXSystemSettings.Instance.ServerURL;
		if( string.IsNullOrEmpty( url ) )
		{
			// Used when system settings give no server URL.
			url = "backend.example:8080/service";
		}

		WELBEREXNetworkManager.Instance.host = url;
	}

	//
	// Change the language used to localize the app.
	//

	void SetLocalizationLanguage()
	{
        Localization.loadFunction = BootFSM.LocalizationLoad;

		GALSAZOLanguageSelection.SharedInstance.Init(SUPPORTED_LANGUAGES);
	}

    /// <summary>
    /// Update the state
    /// </summary>
    public override void Update(float dt)
    {
    }

	/// <summary>
	/// End the state
	/// </summary>
	public override void Exit(State nextState)
	{
	}

	void SetNoBackupFlag()
	{
	}

    private void InitCallack(bool success)
    {
		manager.RequestSwitch((int)BootFSM.StateTransition.GO_AUTHENTICATE);
    }
}
