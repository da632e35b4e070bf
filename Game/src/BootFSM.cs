/*
 * Builds the boot sequence as a state machine: the constructor creates twelve states, registers
 * them with the manager and links them with transitions into a chain from the plugin entry state
 * to the load state. The one branch is at the user check, which goes to localization either
 * directly or through user selection. InitResponse is a slot that states read through the manager,
 * and LocalizationLoad reads a localization text asset from Resources.
 */
using AppProtos;

using UnityEngine;

public class BootFSM : StateManager
{	
	public enum StateTransition
	{
		GO_AUTHENTICATE,
		GO_START,
		GO_SPLASH_SCREEN,
		GO_UI,
		GO_DOWNLOAD,
		GO_USER_CHECK,
		GO_USER_SELECT,
		GO_LOAD_LOCALIZATION,
		GO_LOAD_JSON,
		GO_DOWNLOAD_MOVIES,
		GO_GET_FRIENDS,
		GO_LOAD,
	}

	/// <summary>
	/// StateDownload reads this in Enter; if it is still null there and static data is not done,
	/// that state only logs an error.
	/// </summary>
	public AppProtos.InitResponse InitResponse
	{
		get;
		set;
	}

	/// <summary>
	/// Constructor: Constructs all boot states and sets up transitions.
	/// </summary>
	public BootFSM( Boot boot )
		: base()
	{
		State stateEntry = new StatePlugin(); 
		State stateAuthenticate = new StateAuthenticate();
		State stateStart = new StateStart();
		State stateSplashScreen = new StateSplashScreen();
		State stateUi = new StateUi();
		State stateDownload = new StateDownload();
		State stateUserCheck = new StateUserCheck();
		State stateUserSelect = new StateUserSelect();
		// Only the localization state receives the Boot component, which can start coroutines such
		// as DownloadZip.
		State stateLoadLocalization = new StateLoadLocalization( boot );
		State stateDownloadMovies = new StateDownloadMovies();
		State stateGetFriends = new StateGetFriends();
		State stateLoad = new StateLoad();
		
		AddState( stateEntry );
		AddState( stateAuthenticate );
		AddState( stateStart );
		AddState( stateSplashScreen );
		AddState( stateUi );
		AddState( stateDownload );
		AddState( stateUserCheck );
		AddState( stateUserSelect );
		AddState( stateLoadLocalization );
		AddState( stateDownloadMovies );
		AddState( stateGetFriends );
		AddState( stateLoad );

		stateEntry.AddTransition( (int)StateTransition.GO_AUTHENTICATE, stateAuthenticate );		
		stateAuthenticate.AddTransition( (int)StateTransition.GO_START, stateStart );
		stateStart.AddTransition( (int)StateTransition.GO_SPLASH_SCREEN, stateSplashScreen );
		stateSplashScreen.AddTransition( (int)StateTransition.GO_UI, stateUi );
		stateUi.AddTransition( (int)StateTransition.GO_DOWNLOAD, stateDownload );
		stateDownload.AddTransition( (int)StateTransition.GO_USER_CHECK, stateUserCheck );
		// User check has two exits; both paths meet again at the localization state.
		stateUserCheck.AddTransition( (int)StateTransition.GO_LOAD_LOCALIZATION, stateLoadLocalization );		
		stateUserCheck.AddTransition( (int)StateTransition.GO_USER_SELECT, stateUserSelect );				
		stateUserSelect.AddTransition( (int)StateTransition.GO_LOAD_LOCALIZATION, stateLoadLocalization );		
		stateLoadLocalization.AddTransition( (int)StateTransition.GO_DOWNLOAD_MOVIES, stateDownloadMovies );		
		stateDownloadMovies.AddTransition( (int)StateTransition.GO_GET_FRIENDS, stateGetFriends );		
		stateGetFriends.AddTransition( (int)StateTransition.GO_LOAD, stateLoad );
		
		// The machine starts in the plugin entry state.
		SetDefaultState( stateEntry );
	}

	/// <summary>
	/// Loads the localization file with the specfied language file name.
	///
	/// Returns the localization data, or null
	/// </summary>
	/// <param name='language'>Language.</param>
	public static byte[] LocalizationLoad( string language )
	{
		// For example, language "en" loads "Localization/en"; a missing asset, or one that is not
		// a TextAsset, makes the cast give null, so the method returns null.
		TextAsset textAsset = Resources.Load( "Localization/" + language ) as TextAsset;
		return (textAsset != null) ? textAsset.bytes : null;
	}
}
