/****************************************************************************/
/*  Class:  gtGameManager                                                   */
/*                                                                          */
/*  Desc:   This class's job is to load the first thing that the user will  */
/*          view, manage all objects that stretch across scene transitions  */
/*          so that memory is managed, and switching is a cinch and         */
/*          connect the user to the MasterServer (cloud/social).            */
/****************************************************************************/

using System.Collections;
using System.Collections.Generic;

using AppProtos;

using pellaNo;
using pellaNo.GameSystems;
using pellaNo.gtDebug;
using pellaNo.Objects;
using pellaNo.Rendering;
using pellaNo.UI;
using pellaNo.Web;

using UnityEngine;
using UnityEngine.UI;

using gtEvent = pellaNo.gtEvent;


using gtTweener = pellaNo.gtTweener;
using gtTimer = pellaNo.gtTimer;


namespace pellaNo.Manager
{
    /// <summary> This is the central hub for all of the objects in the game. All user-controlled
    /// components begin in one of the children of this class.
    ///
    /// This class defines how each stage of the loading process works which includes:
    /// obtaining a UDID for the device, look for and then launch any updates, and
    /// download any additional resources.
    /// **/
    [ExecuteInEditMode]
	public class gtGameManager : MonoBehaviour, IGtEventHandler
	{
        /// <summary>Wraps the Unity Device Renderer. </summary>
        public enum GfxDeviceRenderer
        {
            kGfxRendererOpenGL = 0,
            kGfxRendererD3D9 = 1,
            kGfxRendererD3D11 = 2,
            kGfxRendererGCM = 3,
            kGfxRendererNull = 4,
            kGfxRendererHollywood = 5,
            kGfxRendererXenon = 6,
            kGfxRendererOpenGLES_Obsolete = 7,
            kGfxRendererOpenGLES20Mobile = 8,
            kGfxRendererMolehill_Obsolete = 9,
            kGfxRendererOpenGLES20Desktop_Obsolete = 10,
            kGfxRendererOpenGLES30 = 11,
            kGfxRendererCount = 12,
        }

        /// <summary>Calls of the publish phase of the game manager. </summary>
        public enum EBaseGameManagerLoad_Stage
        {
            Disabled = -1,
            SetDeviceID = 0,
            CheckForUpdates,
            WaitForServerResponse,
            LoadBundles,
            WaitForBundles,
            FetchWebBuild,
            WaitingForWebBuild,
            CheckGameManagerUpdate,
            LastStage,
        }

        /// <summary>Used to track stages of asset updated locally or
        /// on the web for either game manager downloads or newly
        /// published web builds. </summary>
        public enum EAssetUpdaterState
        {
            kAssetUpdaterState_None = 0,
            kAssetUpdaterState_CheckNeeded,
            kAssetUpdaterState_Checking,
            kAssetUpdaterState_CheckFailed,
            kAssetUpdaterState_CheckSucceeded,
            kAssetUpdaterState_Downloading,
            kAssetUpdaterState_Complete,
            kAssetUpdaterState_Count,
        }

        /// <summary> The stages of a scene transition. </summary>
        public enum SceneTransitioning
        {
            DONE = 0,
            FADEOUTWAIT,
            FADEOUTDONE,
            NETWORKWAIT,
            NETWORKDONE,
            LOADSCENEWAIT,
            LOADSCENEPOST,
            FADEINWAIT,
            FADEINDONE,
        }

        /// <summary> Called at the steps of a scene transition. </summary>
        public delegate void TransitionHandler();

        /// <summary> The location the player is currently in. </summary>
        public static pellaNo.GameSystems.Location currentLocation;

        /// <summary> Tracks scene visibility. </summary>
        private SceneTransitioning currentSceneTransitionState;

        public event TransitionHandler OnFadeOutStart;
        public event TransitionHandler OnFadeOutDone;
        public event TransitionHandler OnSceneLoaded;
        public event TransitionHandler OnFadeInDone;

        /// <summary> Whether or not to [display a fade object]. </summary>
        [UnityEngine.HideInInspector] public bool doFade
        {
            get { return FadeManager.Instance.doFade; }
            set { FadeManager.Instance.doFade = value; }
        }
        
        protected bool isGameManagerLoading = true;
        /// <summary> Messages displayed during the initial loading state for the game manager. </summary>
        protected string loadingStatusText = "Loading...";

        /// <summary> The scene we are currently transitioning to until we disable the transition flag. </summary>
        [System.NonSerialized] protected string targetSceneToLoad = string.Empty;

        /// <summary> The scene that to load other than the Load Scene or the Start Scene. </summary>
        [UnityEngine.SerializeField] [UnityEngine.HideInInspector] protected string loadSceneName;
        /// <summary> The default scene to restart upon. </summary>
        [UnityEngine.HideInInspector][UnityEngine.SerializeField]
        protected string defaultSceneName;

        /// <summary> Tracks which stage of intitialization we are in for the game manager. </summary>
        protected int currentLoadingStage;
        protected bool isSceneTransition;

        /// <summary>
        /// If false, we will not load the scene in ChangeSceneFinish.
        /// Use "Moving Without Loading" to set it.
        /// </summary>
        public bool isSkippingSceneLoad = false;

        /// <summary>
        /// This setting defines the threshold at which we will apply the 2x Textures. To
        /// set the field, only modify the x value. The full value is used here because
        /// the gtTextureType is not available at the time of writing.
        /// </summary>
        [UnityEngine.HideInInspector] public Vector2 threshold2x = new Vector2(1920.0f, 1080f);

        /// <summary> Whether or not to skip the code related to losing focus.
        /// Loss of focus can flag an app to quit, this gets around that. </summary>
        [UnityEngine.HideInInspector] public bool skipFocusLoss = true;

        // Whether or not we have a pending request to verify the state of the client against server.
        protected bool isVerifyingWithServer = false;

        //****************************************************************************
        // Prefabs

        /// <summary> This prefab controls how to load BinarySerialization using the framework.
        /// It is built to run using that framework above all else. </summary>
        [UnityEngine.HideInInspector] public gtSerializationManager serializationManager;

        //****************************************************************************
        // Debug

        /// <summary> The debug HUD spawned from the debugHud prefab in debug builds. </summary>
        [System.NonSerialized] protected pellaNo.gtDebug.DebugHud debugHudObject;

        /// <summary> The current state of the asset updater as the user launches the app. </summary>
		[System.NonSerialized] protected EAssetUpdaterState assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckNeeded;

        // must maintain order otherwise the game will load out of order.
        private List<IGtComponent> componentList;
        private List<IGtComponent> updatableComponentList;

        private gtApplication mainApplication;
        private gtBundleDef currentBundleDef;
        private WWW currentAssetDownload;

        private int currentAssetIndex;

        private bool isFirstTimeStartup;
        private bool canCheckFocus;
        private bool hasDownloaded;

		// True if we've downloaded at least 1 Web Build asset bundle
		private bool loadedWebBuild;

		// The current number of downloading (stage 5) Web Build bundles, use
		// this to track when we've downloaded all the additional Web Build assets
		private int numDownloadingBundles;

        private GfxDeviceRenderer currentRenderer;

        private gtPlayerBase playerData;

        // Whether or not the game manager is being restarted.
        private bool isRestarting;

        // The random NPCs sent by the server for the location being visited.
        private List<AppProtos.RandomNpc> randomNpcs;

        // The dialogue trees added for the random NPCs of the current location.
        private List<int> randomDialogueIds;

        /// <summary>
        /// Load buffers will be reset and reallocated on restart. Serialization
        /// buffers, persist across play mode and device restart.
        /// </summary>
        [UnityEngine.HideInInspector] public BufferInfo primaryLoadBuffer;
        [UnityEngine.HideInInspector] public BufferInfo secondaryLoadBuffer;
        [UnityEngine.HideInInspector] public BufferInfo serializationBuffer;
        [UnityEngine.HideInInspector] public int loadBufferCount = 1;

        /// <summary> The various states of the loading screen during gameplay. </summary>
        private enum LoadingScreenState
        {
            /// <summary> No loading screen is shown. </summary>
            none,
            /// <summary> Shown while waiting for the server. </summary>
            waitingForNet,
            /// <summary> Displays progress for downloading any portions of a scene not in the cache. </summary>
            assetProgress
        }

        private gtEventHandler eventHandler;

        /// <summary> Gets the event handler associated with this component. </summary>
        /// <value> The event handler of this class. </value>
        public gtEventHandler EventHandler
        {
            get
            {
                if (eventHandler == null)
                {
                    eventHandler = new gtEventHandler();
                }
                return eventHandler;
            }
            protected set { eventHandler = value; }
        }

        /// <summary>
        /// A static array of Location.names represent locations that are
        /// part of the demo tutorial.
        /// </summary>
        private static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> c_tutorialLocations = new System.Collections.ObjectModel.ReadOnlyCollection<string>(new System.Collections.Generic.List<string>
        {
            "SantaBarbara_Exterior_normal",
            "SantaBarbara_Apartment_normal", 
            "SantaBarbara_RiseAndGrind_normal",
            "SantaBarbara_RiseAndGrind_project",
            "SantaBarbara_MomsGarage_normal", 
            "SantaBarbara_MomsGarage_preproject",
            "SantaBarbara_MomsGarage_project",
            "WestHollywood_Exterior_normal", 
            "WestHollywood_ManagerOffice_normal",
            "Venice_Exterior_normal", 
            "Venice_TanlinesStudio_normal",
            "WestHollywood_Moxie_normal",
            "WestHollywood_TigerRoom_normal", 
            "WestHollywood_TigerRoom_party", 
            "WestHollywood_TigerRoom_birthday"
            });

        private List<string> m_locationToDownload = new List<string>();
        
        // Persistent Data Buffers, they will persist across play mode and resets.
        /// <summary> The variable table that holds the game info. </summary>
        [UnityEngine.HideInInspector] public VariableTableInfo variableTableInfo = new VariableTableInfo();

        /// <summary> The class that handles all network calls for data. </summary>
        [UnityEngine.HideInInspector] public gtNetworkManager networkManager;
        /// <summary> The class that handles all audio for the game. </summary>
        [UnityEngine.HideInInspector] public AudioManager audioManager;

        //Static data related game managers
        /// <summary> The class the imports all database-driven information for quests. </summary>
        [UnityEngine.HideInInspector] public QuestImporter questImporter;

		// Task Manager Serializer
        /// <summary> The class that handles all tasks for the player. </summary>
        [UnityEngine.HideInInspector] public gtTaskManager taskManager;

        /// <summary>
        /// For disabling all audio, Use WELBEREX Audio settings instead of this for control of 
        /// per-channel audio
        /// </summary>
        [UnityEngine.HideInInspector] public bool disableAudio = false;

        /// <summary> The number of A/B groups a player can be assigned to. </summary>
        [UnityEngine.HideInInspector] public int maxABGroups = 20;

        /// <summary>
        /// The array of GameObjects to spawn at Load Stage: GameManager.LoadComponentPrefabs
        /// </summary>
        [UnityEngine.HideInInspector] public gtComponent[] additionalComponents = new gtComponent[0];
        /// <summary> Clears the save data each time the app is started. </summary>
        [UnityEngine.HideInInspector] public bool wipeSave = false;
        /// <summary> Skips loading the asset bundles in debug builds. </summary>
        [UnityEngine.HideInInspector] public bool ignoreAssetBundles = false;
        [UnityEngine.HideInInspector] public bool force2xInEditor = false;

        /// <summary> When running this game in the editor, this setting will disable all network calls,
        /// allowing you to work in isolation. This will not affect the Web Build.
        /// </summary>
        [UnityEngine.HideInInspector] public bool disableNetwork = false;

        /// <summary>
        /// The debug HUD prefab, only spawned in debug builds.
        /// </summary>
        [UnityEngine.HideInInspector] public pellaNo.gtDebug.DebugHud debugHud;

        /// <summary> The atlases to use during play. This can amount to a little bit of processing,
        /// but mostly this will simply load the registry of which atlases use which technique and cache it. </summary>
        [UnityEngine.HideInInspector] public TextureAtlasInfo[] textureAtlases;
        /// <summary>
        /// This struct contains information on how to transition between scenes, the object to use during
        /// the transition as well as duration.
        /// </summary>
        [UnityEngine.HideInInspector] public STransitionInfo transitionInfo;

		/// <summary>
        /// This singleton instance so we have access to everything related to the game
        /// manager without having to search for it.
		/// </summary>
        private static	gtGameManager	managerInstance = null;

        /// <summary> The framework version that this component is operating at. </summary>
        [HideInInspector]
        public static readonly string frameworkVersion = "1.1.0";

        /// <summary>
        /// Whether or not the GameManager is still doing its initial loading.
        /// </summary>
        public bool IsLoading
        {
            get { return isGameManagerLoading; }
        }

        /// <summary>
        /// The current scene to load.
        /// </summary>
        public string LoadSceneName
        {
            get { return loadSceneName; }
        }

        /// <summary>
        /// The application that holds any build, operating system, handheld
        /// type and version number information about the current build.
        /// </summary>
        public gtApplication MainApplication
        {
            get { return mainApplication; }
        }
        
        /// <summary>
        /// The device's graphics API.
        /// </summary>
        public GfxDeviceRenderer CurrentRenderer
        {
            get { return currentRenderer; }
        }

        /// <summary>
        /// The current player data object, may require some set up,
        /// so be careful about calling in Awake.
        /// </summary>
        public gtPlayerBase PlayerData
        {
            get { return playerData; }
            set { playerData = value; }
        }

        /// <summary>
        /// Whether or not the GameManager is transitioning between scenes so
        /// that the scene transition transform can live across the transition.
        /// </summary>
        public bool IsSceneTransition
        {
            get { return FadeManager.Instance.isSceneTransition; }
        }

        /// <summary>
        /// This struct packages everything together for the STransitionObject
        /// which is responsible for the fade to black on scene transitions.
        /// This class is setup so it can last across transitions, so that there
        /// don't need to be any memory allocations that occur until we move to
        /// a new scene and don't need it anymore.
        /// </summary>
        [System.Serializable]
		public class STransitionInfo
		{
            /// <summary> What is used to base the transition. Is usually a glow object. </summary>
			public gtTransitionObject transitionObject;
            /// <summary> How to start and end the transition. </summary>
			public gtTweener.EProgressStyle tweenProgressStyle = gtTweener.EProgressStyle.EaseInOut;
            /// <summary> How fast the transition should be in seconds. </summary>
			public float transitionDuration = 1.0f;
            /// <summary> Whether or not to use a totally fixed transition time. </summary>
			public bool useFixedGameTime = true;
		}

		/// <summary>
        /// Gets the singleton instance. Prefer using this over "Object.FindObjectType".
        /// </summary>
        /// <value> The instance.</value>
        public static gtGameManager instance
        {
            get { return managerInstance; }
        }
        
        /// <summary> Gets the location data from scene name. </summary>
        /// <returns> The location data from scene name. </returns>
        /// <param name="sceneName"> Name of the scene. </param>
        public static LocationData GetLocationDataFromSceneName(string sceneName)
        {
            return gtGameScenes.GetLocationDataFromSceneName(sceneName);
        }

        /// <summary> log of loading time. </summary>
        public static LogCategory log_LoadingTime = new LogCategory(false);
        private static System.DateTime lastLogTime = System.DateTime.Now;
        private static long[] segLoadingTime = null;

        /// <summary> Tick to ms. </summary>
        /// <returns> The to ms. </returns>
        /// <param name="ms"> Ms. </param>
        public static long TickToMs(long ms)
        {
            // A tick is 100 ns, so a second is 10,000,000 ticks and this equals ticks / 10,000.
            // For example, 25,000,000 ticks gives 2,500 ms. The multiply runs first, so the input
            // must stay below about 9.2e15 ticks for the product to fit in a long.
            return ms * 1000 / 10000000;
        }

        /// <summary> This method is used for debugging, you can print your logs
        /// out using this method to judge time spent on the current stat
        /// before logging time to the next stat. </summary>
        public static void LogLoadingTime(SceneTransitioning nextStat)
        {
            // The slot array is sized once, from the number of SceneTransitioning values, and is
            // indexed by the state's int value.
            if (segLoadingTime == null)
            {
                int statLength = System.Enum.GetNames(typeof(SceneTransitioning)).Length;
                segLoadingTime = new long[statLength];
            }

            // This reads the singleton, so it needs a live instance. Callers log before they
            // assign the new state, so currentSceneTransitionState still holds the stage that is
            // ending.
            SceneTransitioning currentStat = instance.currentSceneTransitionState;
            long timeSinceLastLog = System.DateTime.Now.Ticks - lastLogTime.Ticks;

            // While in DONE, slot 0 takes the start tick of the whole transition, which the total
            // below measures against.
            if (currentStat == SceneTransitioning.DONE) // Reset.
            {
                segLoadingTime[(int)currentStat] = System.DateTime.Now.Ticks;
            }
            else
            {
                // Each other slot holds the start tick of its stage. Here it becomes that stage's
                // elapsed ticks: a slot set at tick 1,000 and closed at tick 51,000 ends up
                // holding 50,000.
                segLoadingTime[(int)currentStat] = System.DateTime.Now.Ticks - segLoadingTime[(int)currentStat];
            }

            // Reaching DONE closes the transition. Only the total is checked; the per-stage
            // durations feed the message.
            if (nextStat == SceneTransitioning.DONE)
            {
                long totalAmountTime = TickToMs(System.DateTime.Now.Ticks - segLoadingTime[0]);
                if (totalAmountTime > 20000)
                {
                    gtLogger.LogWarning(string.Format("Scene transition over 25 seconds: {0}ms Netword Wait {1}"
                        + "load scene {2}ms Fade In {3}ms", totalAmountTime,
                        TickToMs(segLoadingTime[(int)SceneTransitioning.NETWORKDONE]),
                        TickToMs(segLoadingTime[(int)SceneTransitioning.LOADSCENEPOST]),
                        TickToMs(segLoadingTime[(int)SceneTransitioning.FADEINDONE])));
                }    
            }
            else
            {
                // Stamps the next stage's start tick, which that stage's own closing call turns
                // into a duration.
                segLoadingTime[(int)nextStat] = System.DateTime.Now.Ticks; // Start timing the next stat.
            }
        }

        // static functions

        /// <summary>
        /// This method create's the game manager, but will always allow you to
        /// have the chance to do post-synchronous scene-loading. This means that
        /// you can create the game manager here, and then use the im-game
        /// asynchronous functionality that we include.
        /// </summary>
        public static void CreateGameManager()
		{
			if (instance == null)
			{
				// This falls back to a scene search only when no singleton is registered. Calling
				// Awake directly runs the same startup path Unity would run.
				gtGameManager	pManager = (FindObjectOfType( typeof( gtGameManager ) )) as gtGameManager;
				if (pManager == null)
				{
					gtLogger.LogWarning("managers", "No game manager in current scene!");
					return;
				}
				pManager.Awake();
			}
		}

        // functions

        /// <summary>
        /// Starts a transition to the given scene.
        /// </summary>
        /// <param name="sceneName">Scene name.</param>
		public static void StartSceneTransition(string sceneName)
        {
            instance.BeginSceneTransition(sceneName);
        }

        /// <summary>
        /// This class is here speed up the pre-load process of a scene transition and
        /// validate the many branches of progress.
        /// </summary>
        public static void EndSceneTransition()
        {
            // The guard keeps the timing log and state from being reset when LOADSCENEPOST is
            // already set, for example by ChangeSceneFinish.
            if (instance.currentSceneTransitionState != SceneTransitioning.LOADSCENEPOST)
            {
                LogLoadingTime(SceneTransitioning.LOADSCENEPOST);
                instance.currentSceneTransitionState = SceneTransitioning.LOADSCENEPOST;
            }
        }

        /// <summary>
        /// Reloads the current scene.
        /// </summary>
		public static void ReloadScene()
		{
			StartSceneTransition(currentLocation.SceneName);
		}

        /// <summary>
        /// Computes if the scene has already been cached.
        /// </summary>
        /// <returns><c>true</c>, if scene cached was ised, <c>false</c> otherwise.</returns>
        /// <param name="sceneName">Scene name.</param>
        public static bool IsSceneCached(string sceneName) {
            string url;
            uint crc;
            if (GetLocationUrl (sceneName, out url, out crc)) {
                // The cache lookup uses version 0, so this checks the bundle at that URL under
                // version 0 only.
                return Caching.IsVersionCached (url, 0);
            }
            return false;
        }

        /// <summary>
        /// Starts the download of the scene from the asset bundle location. Nothing is downloaded if the scene has already beend cached.
        /// </summary>
        /// <param name="sceneName">Scene name.</param>
        public static void StartDownloadScene(string sceneName) {
            // Without the asset manifest no download can be resolved, so the call is dropped
            // rather than queued.
            if (!AssetManager.Instance.IsLoadManifestDone()) { // if asset mainifest still updating, ignore this call
                return;
            }
            string url;
            uint crc;
            if (GetLocationUrl (sceneName, out url, out crc)) {
                // A bundle that is already cached is never downloaded again.
                if (Caching.IsVersionCached (url, 0)) {
                    return;
                }
                instance._lastDownloadAP = AssetManager.Instance.DownloadScene (url, crc);
                AssetManager.Instance.DownloadScene (url, crc);
            }
        }

        /// <summary>
        /// Adds a scene to the list of scenes to download when loaded.
        /// </summary>
        /// <param name="sceneName">Scene name.</param>
        public void AddLocationToDownload(string sceneName) {
            // Cached scenes are never queued.
            if (IsSceneCached(sceneName)) {
                return;
            }
            // The queue holds each scene name at most once, checked by a linear scan.
            for (int i = 0; i < m_locationToDownload.Count; ++i) {
                if (m_locationToDownload[i] == sceneName) {
                    return;
                }
            }
            m_locationToDownload.Add(sceneName);
        }

        /// <summary>
        /// Adds each of the locations listed as being part of the demo tutorial to the list of scenes to download.
        /// </summary>
        public void AddTutorialLocationsToDownload() {
            for (int i = 0; i < c_tutorialLocations.Count; ++i) {
                AddLocationToDownload(c_tutorialLocations[i]);
            }
        }

        /// <summary>
        /// Gets the location URL.
        /// </summary>
        /// <returns><c>true</c>, if location URL was gotten, <c>false</c> otherwise.</returns>
        /// <param name="sceneName">Scene name.</param>
        public static bool GetLocationUrl(string sceneName, out string url, out uint crc) {
            // The out values are reset first, so a false return always leaves a null url and a
            // zero crc.
            url = null;
            crc = 0;
			AppProtos.Location loc = StaticDataManager.Instance.LocationByName (sceneName);
			// A location counts as bundle-backed only when it has an s3Asset. Otherwise callers
			// fall back to scenes built into the player.
			if(loc != null && loc.s3Asset != null)
            {
                // The URL is the static-data base URL with the asset's relative location appended.
                url = StaticDataManager.Instance.AssetBaseUrl + loc.s3Asset.location;
                crc = loc.s3Asset.crc;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes the scene.
        /// </summary>
		public static void ChangeScene(string sceneName)
        {
            // Unity's bool conversion treats a destroyed manager as false, so this also covers a
            // torn-down instance.
            if(false == instance)
            {
                CreateGameManager();
            }

            // The current location is exited before components get OnPreSceneChange.
            if (currentLocation)
            {
                currentLocation.ExitLocation();
            }

            // disable tutorial stuff
            WELBEREXTutorialManager.Instance.OnExitLocation(sceneName);


            // update scene name
            instance.PreSceneChange(sceneName);

            // set scene state
            LogLoadingTime(SceneTransitioning.LOADSCENEWAIT);
            // LOADSCENEWAIT holds DoSceneTransition idle until ChangeSceneFinish moves it to
            // LOADSCENEPOST. That call comes either synchronously below or from the AssetSucess
            // callback.
            instance.currentSceneTransitionState = SceneTransitioning.LOADSCENEWAIT;

            // pre-scene change
            if (currentLocation && currentLocation.SceneName == sceneName)
            {
                // nothing to do
                instance.isSkippingSceneLoad = true;
                // no loading screen
                ChangeSceneFinish(sceneName);
            }
            else
            {
                string url;
                uint crc;
                // Bundle-backed scenes load asynchronously and finish in AssetSucess. Otherwise
                // the scene must be in the build settings and is loaded synchronously.
                if (GetLocationUrl(sceneName, out url, out crc)) {
                    instance._currentLevelLoadAP = AssetManager.Instance.LoadScene(url, sceneName, crc, new AssetManager.AssetSucess(AssetSucess), new AssetManager.AssetFailure(AssetFailure), false);
                    // show progress bar if the we can't load the scene asset bundle from the cache
                    if (!Caching.IsVersionCached(url, 0))
                    {
                        ShowAssetLoadingScreen();
                    } 
                } else {
                    if (!Application.CanStreamedLevelBeLoaded (sceneName)) {
                        gtLogger.LogError ("Can't load the new scene: "+sceneName+", its not in the build settings and doesn't have a scene bundle to d/l");
                        return;
                    }
                    Application.LoadLevel(sceneName);
                    ChangeSceneFinish(sceneName);
                }
            }
        }

        /// <summary>
        /// Early out if the scene will be overridden, or at the end of the scene
        /// change resets all the data.
        /// This should NOT be called until all scene files are correctly accounted
        /// for.
        /// </summary>
        public static void ChangeSceneFinish(string sceneName)
        {
            // download on-the-fly
            instance.PostSceneChange(sceneName);

            // mark for save every scene
            instance.MarkForSave();

            // set scene state
            LogLoadingTime(SceneTransitioning.LOADSCENEPOST);
            instance.currentSceneTransitionState = SceneTransitioning.LOADSCENEPOST;
        }

        private AssetProcess _currentLevelLoadAP;
        private AssetProcess _lastLevelLoadAP;
        private AssetProcess _lastDownloadAP;

        private static void AssetFailure(AssetProcess asset)
        {
            AssetErrorHandler.HandleError(asset, AssetManager.Instance.ErrorCode);
        }

        private static void AssetSucess(AssetProcess asset)
        {
            // The asset loading screen is hidden before finishing, so no progress screen stays up
            // into the fade-in.
            HideAssetLoadingScreen();
            ChangeSceneFinish(((SceneProcess)asset).Name);
            // The previous level's bundle is unloaded only after the new scene has finished. The
            // new one is kept so the next load can release it.
            if (instance._lastLevelLoadAP != null) {
                AssetManager.Instance.UnloadAsset(instance._lastLevelLoadAP.Url(), false);
            }
            instance._lastLevelLoadAP = asset;
        }

        /// <summary>
        /// Fades in (should be called if a network error occurs)
        /// </summary>
        public static bool FadeInForError()
        {
            if (FadeManager.Instance.CanErrorFadeIn())
            {
                FadeManager.Instance.ErrorFadeIn(instance.transitionInfo);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Fades out (should called when confirm on a network error screen is hit)
        /// </summary>
        public static void FadeOutOnErrorConfirm()
        {
        }

        /// <summary>
        /// Adds the callback.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="func">Func.</param>
        /// <param name="userData">User data.</param>
        public void AddCallback(System.Enum type, gtEventHandler.CallbackFunction func, object userData)
        {
            EventHandler.AddCallback(type, func, userData, true);
        }

        /// <summary>
        /// Adds the callback.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="method">Method.</param>
        /// <param name="userData">User data.</param>
        public void AddCallback(System.Enum type, System.Reflection.MethodInfo method, object userData)
        {
            EventHandler.AddCallback(type, method, userData);
        }

        /// <summary>
        /// Removes the callbacks.
        /// </summary>
        /// <param name="type">Type.</param>
        public void RemoveCallbacks(System.Enum type)
        {
            EventHandler.RemoveCallbacks(type);
        }

        /// <summary>
        /// Removes the callbacks.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="func">Func.</param>
        public void RemoveCallbacks(System.Enum type, gtEventHandler.CallbackFunction func)
        {
            EventHandler.RemoveCallbacks(type,func);
        }

        /// <summary>
        /// Raise the specified event.
        /// </summary>
        /// <param name="pEvent">P event.</param>
        public void Raise(gtEvent pEvent)
        {
            EventHandler.Raise(pEvent);
        }

        /// <summary> Checks the price of the task for validity */
        /// </summary>
        /// <returns><c>true</c>, if cost was checked, <c>false</c> ot herwise.</returns>
        /// <param name="costType">Cost type.</param>
        /// <param name="amount">Amount.</param>
        /// <remarks>
        /// These cost checking functions are required for phase 3.2 features
        /// because we need to charge the player for damaging an area (quick repair)
        /// </remarks>
        public virtual bool CheckCost(AppProtos.Cost.Type costType, int amount)
        {
            gtLogger.LogWarning("managers", "CheckCost function in gtGameManager has not been implemented.");

            return true;
        }

        /// <summary> Spends the cost. </summary>
        /// <param name="amount">Amount.</param>
        /// <param name="costType">Cost type.</param>
        /// <param name="task">Task.</param>
        public virtual void SpendCost(pellaNo.GameSystems.Task task, AppProtos.Cost.Type costType, int amount)
        {
            gtLogger.LogWarning("managers", "SpendCost function in gtGameManager has not been implemented.");

        }

        /// <summary> Called when we spend currency for a task to finish.
        /// This is different because now the amount is already set in stone.
        /// </summary>
        public virtual void SpendCostFinalAmount(AppProtos.Cost.Type costType, long finalAmount)
        {
            gtLogger.LogWarning("managers", "SpendCostFinalAmount function in gtGameManager has not been implemented.");
        }
                
        /// <summary> Called when the singleton game manager is being destroyed. </summary>
        protected virtual void OnManagerDestroy()
        {

        }

        /// <summary> Gets the loading message. </summary>
        /// <returns> The loading message. </returns>
        public virtual string GetLoadingMessage()
        {
            return this.loadingStatusText;
        }

        /// <summary>
        /// This function forces a save update mid-play session if for some reason
        /// you wrote code to alter the game.
        /// </summary>
        public virtual void MarkForSave(bool forceNextUpdate = false)
        {
        }

        /// <summary> Don't call this until the GameManager is completely loaded. </summary>
        public virtual bool LoadLastSaveLocation()
        {
            return IsLoading == false;
        }
        
        /// <summary> Don't call this until the GameManager is completely loaded. </summary>
        public virtual bool LoadPreviousLocation()
        {
            return IsLoading == false;
        }

        //****************************************************************************
        // Protected Virtual

        /// <summary> Raises the first time startup event. </summary>
        protected virtual void OnFirstTimeStartup()
        {
        }

        /// <summary> Raises the start event. </summary>
        protected virtual void OnStart()
        {
        }

        /// <summary> Raises the update event. </summary>
        /// <param name="isLoading"> Whether or not the manager is loading.
        /// This flag mean that the current class is not loading as well. </param>
        protected virtual void OnUpdate(bool isLoading)
        {
        }

        /// <summary> Raises the restart event. </summary>
        /// <returns> The restart. </returns>
        /// <param name="destroyObject"> If set to <c>true</c> destroy object. </param>
        protected virtual string OnRestart(bool destroyObject)
        {
            return gtGameScenes.GetLoadScene();
        }

        /// <summary> Raises the app exit event. </summary>
        protected virtual void OnAppExit()
        {
            if (gtSerializationManager.Exists())
            {
                gtSerializationManager.Instance.Save();
            }
            gtStringManager.Destroy();
            gtLocalizationManager.Destroy();
        }

        /// <summary> Raises the lose focus event. </summary>
        protected virtual void OnLoseFocus()
        {
            if (gtSerializationManager.Exists())
            {
                gtSerializationManager.Instance.Save();
            }
        }

        /// <summary> Raises the gain focus event. </summary>
        protected virtual void OnGainFocus()
        {
        }

        /// <summary> Raises the editor recompile event.
        /// In Edit mode mainly, but useful as a helper. </summary>
        protected virtual void OnEditorRecompile()
        {
            AtlasManager.Initialize(textureAtlases);

            if (gtLocalizationManager.Exists() == false)
            {
                gtLocalizationManager.Create();
            }

            if (gtStringManager.Exists() == false)
            {
                gtStringManager.Create();
            }
        }

        /// <summary>
        /// Runs upon language change, can broadcast an event or do another action in inherited versions of this class.
        /// </summary>
        public virtual void OnLanguageChange(gtEvent locEvent)
        {
            bool restart = (bool)locEvent.UserData;
            if (Application.isPlaying && restart)
            {
                instance.Restart(true);

                // Let us listen again, its dead
                gtLocalizationManager.ClearLanguageChangeListeners();
            }
            else if (!Application.isPlaying)
            {
                Raise(locEvent);
                //Redraw Flasharmy
                FlashScene[] flashScenes = FindObjectsOfType<FlashScene>();
                for (int i = 0; i < flashScenes.Length; i++)
                {
                    flashScenes[i].generateMeshesFlag = true;
                    flashScenes[i].Update();
                }
            }
        }

        /// <summary> Handle any locally defined asset bundles you might have.
        /// 
        /// Warning; Synchronous loading of our asset bundles locally.
        /// </summary>
        protected virtual void HandleLocalAssetBundles(string extension = "*.unity3d", string directory = "../_AssetBundles")
        {
            if (Application.isPlaying && !hasDownloaded && !ignoreAssetBundles)
            {
                if (!Application.isPlaying)
                {
                    // We're in the editor, so we must unload now
                    // before we can reload again later - this seems
                    // a little backwards to me...
                    AssetBundleManager.UnloadAll();
                }

                string path = gtHelpers.PathCombine(Application.dataPath, directory);

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
                System.IO.FileInfo[] files = info.GetFiles(extension);

                foreach (System.IO.FileInfo file in files)
                {
                    gtBundleDef bundleDef = new gtBundleDef("file://" + file.ToString(), 0);

                    if (!AssetBundleManager.HasBundle(bundleDef.url, bundleDef.version))
                    {
                        // Synchronous loading of bundles is here! UnityBundles should be small so we might
                        // considering loading them in the background before the start scene. Gameplay bundles
                        // are too big for this to work.
                        WWW download = new WWW(bundleDef.url);

                        AssetBundleManager.AddBundle(bundleDef, download.assetBundle);
                    }
                }
            }
        }

        // load function happens after game manager checks for assets and downloads bundles
        protected virtual bool OnLoad()
        {
            return true;
        }

        /// <summary> Updates the check callback. </summary>
        /// <param name="success"> If set to <c>true</c> success. </param>
        /// <param name="numAssets"> Number assets. </param>
        /// <param name="updateTitle"> Update title. </param>
        /// <param name="updateMsg"> Update message. </param>
        /// <param name="appJSONNode"> App J S O N node. </param>
		protected virtual void UpdateCheckCallback(bool success, int numAssets, string updateTitle, string updateMsg, object appJSONNode)
		{
		}

        /// <summary> Fades out and tells the server about the location we travel to,
        /// then waits for the reply before the scene is changed. </summary>
        /// <param name="sceneName"> Name of the scene to travel to. </param>
        protected virtual void BeginSceneTransition(string sceneName)
        {
            // A travel request that arrives while a fade-out is running is ignored, so only one
            // transition runs at a time.
            if (FadeManager.Instance.IsFadingOut())
            {
                return;
            }

            // Setting isSceneTransition makes Update start calling DoSceneTransition.
            FadeManager.Instance.isSceneTransition = true;
            LogLoadingTime(SceneTransitioning.FADEOUTWAIT);
            currentSceneTransitionState = SceneTransitioning.FADEOUTWAIT;

            if (OnFadeOutStart != null)
            {
                OnFadeOutStart();
            }

            // Pending task clicks and rewards are flushed before the server is told about the
            // travel.
            gtStaticComponent<gtTaskManager>.Instance.SendTaskClickedBatch();
            if (gtStaticComponent<gtRewardManager>.Exists())
            {
                gtStaticComponent<gtRewardManager>.Instance.TriggerAllRewards();
            }

            FadeManager.Instance.StartFadeOut();
            targetSceneToLoad = sceneName;

            LocationData locationData = GetLocationDataFromSceneName(sceneName);
            if (locationData != null)
            {
                SendTravelToLocation((int)locationData.locationId);
            }
            else
            {
                gtLogger.LogError("Can't get location data for location you are trying to load into! Stopping execution.");
                return;
            }

            // When the fade is skipped, the fade-out callback runs at once, so FADEOUTDONE is
            // reached within this call.
            if (FadeManager.Instance.ShouldSkipFade())
            {
                OnFadeOutComplete(null);
            }
            else
            {
                FadeManager.Instance.NormalFadeOut(transitionInfo, OnFadeOutComplete);
            }
        }

        /// <summary> Sends the travel request for the given location to the server. </summary>
        /// <param name="locationId"> The location id. </param>
        private void SendTravelToLocation(int locationId)
        {
            // Stays true until the travel reply arrives, which holds DoSceneTransition in
            // NETWORKWAIT.
            isVerifyingWithServer = true;
            // Displayed quest tasks are emptied until the reply sends the ones for the new
            // location.
            gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards(new List<AppProtos.DisplayedTask>(), gtTaskManager.DisplayedTaskType.QuestTasks);

            RestTravelToLocation travelRequest = new RestTravelToLocation(locationId, SendTravelToLocationSuccess, SendTravelToLocationFailure);
            NetworkRestCenter.Instance.Execute(travelRequest);
        }

        private void SendTravelToLocationFailure(AppProtos.Error restTravelToLocationResponse)
        {
            gtLogger.LogError("Travel To Location Rest call request failed with error message: " + restTravelToLocationResponse.message);
            NetworkErrorHandler.Instance.HandleError(restTravelToLocationResponse);
        }

        private void SendTravelToLocationSuccess(RestTravelToLocation restTravelToLocation)
        {
            AppProtos.VisitLocationResponse response = restTravelToLocation.GetReply();
            isVerifyingWithServer = false;

            WELBEREXGameManager.Instance.Player.VideosWatchedToday = response.videosWatchedToday;
            WELBEREXGameManager.Instance.Player.UnverifiedVideosWatched = response.unverifiedVideoCount;

            if (restTravelToLocation != null && restTravelToLocation.GetRequest() != null)
            {
                WELBEREXAnalyticsManager.Instance.TravelToLocation(restTravelToLocation.GetRequest().locationId);
            }

            // Currency is reconciled only when the server sent balances.
            if (response.userBalances.Count > 0)
            {
                int softCurrencyDifference = 0;
                int hardCurrencyDifference = 0;
                for (int i = 0; i < response.userBalances.Count; i++)
                {
                    AppProtos.ItemAwarded balance = response.userBalances[i];
                    if (balance.item.type == AppProtos.AwardableEnum.Cash)
                    {
                        // The difference is client minus server. A positive value means the client
                        // showed more than the server holds. For example, a client at 500 and a
                        // server at 450 gives 50. If several entries have the same type, the last
                        // one wins.
                        softCurrencyDifference = (int)WELBEREXGameManager.Instance.Player.CurSoftCurrency - balance.item.quantity;
                    }
                    if (balance.item.type == AppProtos.AwardableEnum.Gems)
                    {
                        hardCurrencyDifference = (int)WELBEREXGameManager.Instance.Player.CurHardCurrency - balance.item.quantity;
                    }
                }

                AppProtos.Location location = null;
                // The location comes from the original request id, not from anything in the reply.
                uint locationId = (uint)restTravelToLocation.GetRequest().locationId;
                StaticDataManager.Instance.LocationById.TryGetValue(locationId, out location);

                // Logging happens only on a mismatch. Balances are overwritten below either way.
                if (softCurrencyDifference != 0 || hardCurrencyDifference != 0)
                {
                    string itemName = string.Empty;
                    string reason = "Travel App";
                    string extraInfo = string.Empty;
                    bool isTravelNeeded = pellaNo.GameSystems.Location.IsTravelNeeded(locationId);

                    // Log what the travel itself cost.
                    if (location != null && StaticDataManager.Instance.CostById.ContainsKey(location.costId) && isTravelNeeded)
                    {
                        itemName = location.locationName;
                        AppProtos.Cost cost = StaticDataManager.Instance.CostById[location.costId];
                        if (cost.type == AppProtos.Cost.Type.SoftCurrency)
                        {
                            WELBEREXGameManager.Instance.LogSCExpenditure(string.Empty, itemName, cost.quantity, reason, extraInfo);
                            softCurrencyDifference -= cost.quantity;
                        }
                        else if (cost.type == AppProtos.Cost.Type.HardCurrency)
                        {
                            WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, itemName, cost.quantity, reason, extraInfo);
                            hardCurrencyDifference -= cost.quantity;
                        }
                    }

                    // Log whatever is left as a difference between client and server.
                    if (location != null)
                    {
                        // Whatever remains after the travel cost is logged against the location
                        // name, as spending when positive and as acquisition when negative.
                        if (softCurrencyDifference != 0 || hardCurrencyDifference != 0)
                        {
                            reason = "Balance Descrepancy";
                            itemName = location.locationName;
                            if (hardCurrencyDifference != 0)
                            {
                                if (hardCurrencyDifference > 0)
                                {
                                    WELBEREXGameManager.Instance.LogHCExpenditure(string.Empty, itemName, hardCurrencyDifference, reason, extraInfo);
                                }
                                else
                                {
                                    // The negative difference is passed through unchanged.
                                    WELBEREXGameManager.Instance.LogHCAquisition(reason, itemName, hardCurrencyDifference);
                                }
                            }
                            if (softCurrencyDifference != 0)
                            {
                                if (softCurrencyDifference > 0)
                                {
                                    WELBEREXGameManager.Instance.LogSCExpenditure(string.Empty, itemName, softCurrencyDifference, reason, extraInfo);
                                }
                                else
                                {
                                    WELBEREXGameManager.Instance.LogSCAquisition(reason, itemName, softCurrencyDifference);
                                }
                            }
                        }
                    }
                }

                // Balances are applied only after the differences above were read from the client
                // values they replace.
                WELBEREXGameManager.Instance.Player.SetPlayerBalances(response.userBalances);
                for (int i = 0; i < response.userBalances.Count; i++)
                {
                    // The energy balance also drives the timer and uses the float quantity.
                    if (response.userBalances[i].item.type == AppProtos.AwardableEnum.Energy)
                    {
                        WELBEREXGameManager.Instance.UpdateTimer(response.userBalances[i].floatQuantity);
                    }
                }
            }

            if (response.leaderboardPosition != null)
            {
                WELBEREXGameManager.Instance.Player.SetArtistLeaderboardRank(response.leaderboardPosition.rank);
                WELBEREXGameManager.Instance.Player.SetNumFans((long)response.leaderboardPosition.fanCount);
                WELBEREXGameManager.Instance.Player.SetFame(response.leaderboardPosition.fame);
            }

            if (response.userInspirationBalances.Count > 0)
            {
                WELBEREXGameManager.Instance.Player.SetInspirationBalances(response.userInspirationBalances);
            }

            switch (response.status)
            {
                case AppProtos.VisitLocationResponse.Status.Success:
                    {
                        gtStaticComponent<gtTaskManager>.Instance.saveNextLocationCostars(response.costars);
                        gtStaticComponent<gtTaskManager>.Instance.InstrumentPlacementTasks.Clear();
                        gtStaticComponent<gtTaskManager>.Instance.SetDisplayedTaskRewards(response.tasks, gtTaskManager.DisplayedTaskType.QuestTasks);

                        // The scene inventory is replaced on every successful visit. Null entries
                        // from the server are skipped.
                        WELBEREXGameManager.Instance.Player.SceneInventory = new List<SinglePlaceableItemSet>();
                        if (response.locationInventory != null)
                        {
                            for (int i = 0; i < response.locationInventory.Count; i++)
                            {
                                AppProtos.SinglePlaceableItemSet itemSet = response.locationInventory[i];
                                if (itemSet == null)
                                {
                                    continue;
                                }

                                WELBEREXGameManager.Instance.Player.SceneInventory.Add(new SinglePlaceableItemSet(itemSet));
                            }
                        }

                        // The NPCs are kept until LOADSCENEPOST spawns them. An empty reply clears
                        // the ones from the previous location.
                        if (response.npcs != null && response.npcs.Count > 0)
                        {
                            randomNpcs = response.npcs;
                        }
                        else if (randomNpcs != null)
                        {
                            randomNpcs.Clear();
                        }
                        break;
                    }

                case AppProtos.VisitLocationResponse.Status.InsufficientSoftCurrency:
                case AppProtos.VisitLocationResponse.Status.LocationIsLocked:
                case AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError:
                    {
                        // Go back to the location we are in.
                        LogLoadingTime(SceneTransitioning.FADEOUTDONE);
                        // On a refused travel, the state jumps to FADEOUTDONE and a new transition
                        // back to the current scene starts. isVerifyingWithServer stays true so
                        // NETWORKWAIT waits for that second reply.
                        currentSceneTransitionState = SceneTransitioning.FADEOUTDONE;
                        FadeManager.Instance.Clear();
                        isVerifyingWithServer = true;
                        BeginSceneTransition(currentLocation.SceneName);
                        break;
                    }

                default:
                    {
                        string errorMessage = "User can't travel to this location due to: " + response.status.ToString();
                        NetworkErrorHandler.Instance.showErrorConfirmAndRestart(response.GetType().Name, response.status.ToString(), errorMessage);
                        gtLogger.LogError(errorMessage);
                        break;
                    }
            }
        }

        /// <summary> Sets up a random NPC sent by the server on the given marker. </summary>
        /// <param name="randomNpc"> The random NPC. </param>
        /// <param name="markerGo"> The marker game object. </param>
        private void SpawnRandomNPC(AppProtos.RandomNpc randomNpc, GameObject markerGo)
        {
            AppProtos.Npc npc = randomNpc.npc;
            // TryGetValue replaces npc with the static-data entry. Random NPCs that static data
            // does not know are skipped.
            if (StaticDataManager.Instance.NpcById.TryGetValue((int)npc.npcId, out npc))
            {
                KPPNPCGenericComponent npcComponent = markerGo.GetComponent<KPPNPCGenericComponent>();
                if (npcComponent == null)
                {
                    npcComponent = markerGo.AddComponent<KPPNPCGenericComponent>();
                }

                // Display prefabs are loaded from Resources only when the marker did not already
                // provide them.
                if (npcComponent.MaleDisplayPrefab == null)
                {
                    npcComponent.MaleDisplayPrefab = (GameObject)Resources.Load("Prefabs/NPC_Male_Mecanim");
                }

                if (npcComponent.FemaleDisplayPrefab == null)
                {
                    npcComponent.FemaleDisplayPrefab = (GameObject)Resources.Load("Prefabs/NPC_Female_Mecanim");
                }

                WELBEREXDialogueWindow dialogueWindow = markerGo.GetComponent<WELBEREXDialogueWindow>();
                if (dialogueWindow == null)
                {
                    dialogueWindow = markerGo.AddComponent<WELBEREXDialogueWindow>();
                }

                // The dialogue is anchored to the marker name and tied to the loaded level, so it
                // opens on this marker.
                randomNpc.dialogue.entity = randomNpc.randomNpcMarker;
                randomNpc.dialogue.anchor = randomNpc.randomNpcMarker;
                randomNpc.dialogue.location = Application.loadedLevelName;

                npcComponent.NPCUniqueId = randomNpc.randomNpcMarker;
                npcComponent.npcId = (int)randomNpc.npc.npcId;
                npcComponent.PreserveScale = true;
                npcComponent.initChar();

                DialogueTreeData dialogueTree = QuestImporterStaticData.ParseDialogueData(randomNpc.dialogue);
                for (int i = 0; i < dialogueTree.nodes.Count; i++)
                {
                    // Every node is flagged as random, so the dialogue system can tell these trees
                    // from authored ones.
                    dialogueTree.nodes[i].randomNpc = true;
                }

                // Only trees added here go into randomDialogueIds, so the next scene load removes
                // exactly these and no others.
                if (!DialogueDataManager.Instance.DialogueTreeExists(dialogueTree.id))
                {
                    DialogueDataManager.Instance.AddDialogueTreeToList(dialogueTree);
                    if (randomDialogueIds == null)
                    {
                        randomDialogueIds = new List<int>();
                    }
                    randomDialogueIds.Add(dialogueTree.id);
                }
                else
                {
                    gtLogger.LogError("Random NPC: dialogue with id: " + dialogueTree.id + " already exists.");
                }

                dialogueWindow.randomNpcDialogueType = randomNpc.dialogue.randomType;
                dialogueWindow.dialogueTreeId = dialogueTree.id;
                dialogueWindow.randomNpcDialogue = true;
            }
        }

        /// <summary> Hides the fade object. </summary>
        public void HideFadeObject()
        {
            FadeManager.Instance.HideFadeObject();
        }

        /// <summary> Starts fading in the new scene. </summary>
        protected virtual void FinishSceneTransition()
        {
            FadeManager.Instance.StartFadeIn();
            if (FadeManager.Instance.ShouldSkipFade())
            {
                OnFadeInComplete(null);
            }
            else
            {
                FadeManager.Instance.NormalFadeIn(transitionInfo, OnFadeInComplete);
            }
        }

        /// <summary> Tells every component that the scene is about to change. </summary>
        /// <param name="sceneName"> Name of the new scene. </param>
        protected virtual void PreSceneChange(string sceneName)
        {
            // The font clear runs as a coroutine a few frames later, after the components have
            // been told of the change.
            StartCoroutine(ClearAllFontCharacterData());
            for (int i = 0; i < componentList.Count; i++)
            {
                componentList[i].OnPreSceneChange(sceneName);
            }
        }

        /// <summary> Tells every component that the scene has changed. </summary>
        /// <param name="sceneName"> Name of the new scene. </param>
        protected virtual void PostSceneChange(string sceneName)
        {
            for (int i = 0; i < componentList.Count; i++)
            {
                componentList[i].OnSceneChange();
            }
        }

        /// <summary> Called when the fade out has finished. </summary>
        protected virtual void OnFadeOutComplete(gtEvent evnt)
        {
            // This runs while the screen is fully faded, so menus and the held instrument are
            // reset unseen.
            if (MenuManager.Instance != null)
            {
                MenuManager.Instance.Reset();
            }

            CharacterSkinApplier skinApplier = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<CharacterSkinApplier>();
            if (skinApplier != null)
            {
                skinApplier.RemoveInstrumentFromSlot(1);
            }

            LogLoadingTime(SceneTransitioning.FADEOUTDONE);
            currentSceneTransitionState = SceneTransitioning.FADEOUTDONE;
            // Clear runs after the state change, so the next Update moves into FADEOUTDONE
            // handling.
            FadeManager.Instance.Clear();
        }

        /// <summary> Called when the fade in has finished. </summary>
        protected virtual void OnFadeInComplete(gtEvent evnt)
        {
            FadeManager.Instance.HideFade();
            CreateOfferWallRewardPopup();

            LogLoadingTime(SceneTransitioning.FADEINDONE);
            currentSceneTransitionState = SceneTransitioning.FADEINDONE;
            FadeManager.Instance.Clear();

            // Article stats are synced on each fade-in until the news has been shown in this
            // session.
            if (!NewsManager.newsShowInSession)
            {
                HudManager.Instance.NewsHud.newsService.SyncArticleStats();
            }
        }

        // called after current scene transition is complete
        private void OnTransitionComplete()
        {
            ProjectInstance activeProject = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject;

            // A restart is logged only when an active project exists, has not been started, and
            // the loaded level is one of its working-stage scenes.
            if (activeProject != null && !WELBEREXGameManager.DidStartProject())
            {
                List<pellaNo.GameSystems.SProjectStageScene> scenes = activeProject.projectDef.workingStage.scenes;
                for (int i = 0; i < scenes.Count; ++i)
                {
                    if (scenes[i].name == Application.loadedLevelName)
                    {
                        WELBEREXGameManager.Instance.LogProjectStarted(activeProject, "restart");
                        break;
                    }
                }
            }
        }

        //****************************************************************************

        /// <summary> Raises the awake event. </summary>
        public void Awake()
        {
            // OnStart runs only on the first successful startup of the registered manager, never
            // on duplicates.
            if (FirstTimeStartup())
			{
				OnStart();
			}
		}
		
        /// <summary>
        /// Cannot use a loop here, we need each list invoked individually because
        /// they may manipulate the list of components and Unity can't handle it.
        /// </summary>
        public void Update()
        {
            // The flag is captured before any ticking, so OnTransitionComplete fires on exactly
            // the frame the transition ends.
            bool wasTransitioning = IsSceneTransition;

            // Receiving this notification after the script has been reloaded.
            if ( managerInstance == null )
            {
                // After a script reload the static reference is lost, so startup runs again to
                // re-register.
                Awake();
            }

            // In edit mode, nothing past registration runs.
            if (Application.isPlaying == false)
            {
                return;
            }
            
            //*****************************************
            // Core ticks
            //       NOTE: Time functions can crash the running
            //             of the application if unmanaged because
            //             time functions create the actual delta
            //             time of the game that moves physics
            //             and all animation. Our scripts must be
            //             updated independent of time so we can
            //             maintain complete control of the game's
            //             programmatic workflow (AI)
            //---

            gtTimer.Update();
			gtTweener.Update();

			//---
            if (IsLoading)
            {
                // Loading and a scene transition can both advance in the same frame, loading
                // first.
                DoLoading();
            }

			//---
            if (IsSceneTransition)
            {
                DoSceneTransition();
            }

			//---
			gtEventManager.Update(); 
			gtEffectManager.Update();

			//---
            if (!IsLoading)
            {
                // Components update by index and only after loading has finished. Null entries are
                // skipped because entries can be destroyed mid-frame.
                for (int c = 0; c < updatableComponentList.Count; ++c)
                {
                    if (updatableComponentList[c] != null)
                    {
                        updatableComponentList[c].Update();
                    }
                }
            }

			//---
            if (!isRestarting)
            {
                OnUpdate(isGameManagerLoading);
            }

            // Fires once, on the frame isSceneTransition turns false.
            if (wasTransitioning && IsSceneTransition == false)
            {
                OnTransitionComplete();
            }
        }

        /// <summary> Raises the destroy event. </summary>
        public void OnDestroy()
        {
            // Only the registered instance tears down shared state. A duplicate destroyed at
            // startup must not unload atlases or bundles.
            if ((managerInstance == false) || (managerInstance != this) )
            {
                return;
            }
            
            OnManagerDestroy();

			//---
			AtlasManager.Cleanup();
            AssetBundleManager.UnloadAll();
        }

        /// <summary> Raises the application quit event. </summary>
        public void OnApplicationQuit()
        {
            OnAppExit();
        }

        // no popup menus on focus/defocus since this isn't a puzzle game
        // moved from derived for optional content
        public void OnApplicationPause(bool focusStatus)
        {
            // Unity passes true when pausing, so false here means the app is resuming.
            if (focusStatus == false)
            {
                gtLogger.Log("managers", "Application gained focus");
                OnGainFocus();
            }
            else
            {
                OnLoseFocus();
            }
        }

        /// <summary> Restart the specified destroyObject. </summary>
        /// <param name="destroyObject"> If set to <c>true</c> destroy object. </param>
        public void Restart(bool destroyObject = false)
        {
            WELBEREXTutorialManager.Instance.OnExitLocation();
            FadeManager.Instance.Clear();

			MenuManager.Instance.Reset();
			UiManager.Destroy();

			// StartLoading resets the stage to 0 and the updater state before the reload, so
			// DoLoading runs from the beginning again.
			StartLoading();

            string loadScene = OnRestart(destroyObject);

            if (destroyObject)
            {
                updatableComponentList.Clear();

                // Work backwards to make sure all created objects have deinitialized correctly before the publisher is destroyed
                for (int c = componentList.Count - 1; c >= 0; --c)
                {
                    componentList[c].DestroyComponent();
                }

                componentList.Clear();

                // Clearing isFirstTimeStartup lets FirstTimeStartup rebuild everything on the next
                // Awake.
                isFirstTimeStartup = false;
                gtStringManager.Destroy();
                gtGameScenes.ClearInstance();
                AtlasManager.Cleanup();
            }
            else
            {
                // A soft restart destroys only updatable components, removing each from
                // componentList first, and keeps the rest.
                for (int c = updatableComponentList.Count - 1; c >= 0; --c)
                {
                    componentList.Remove(updatableComponentList[c]);
                    updatableComponentList[c].DestroyComponent();
                }

                updatableComponentList.Clear();

                OnStart();
            }

            isGameManagerLoading = true;
            // isRestarting lets the duplicate manager in the load scene call Awake on this
            // instance before it destroys itself.
            isRestarting = true;
            Application.LoadLevel(loadScene);
        }

        /// <summary> Wipe the save. </summary>
        public void WipeSave()
        {
            gtSerializationManager.WipeSave();
            Restart(true);
        }

        /// <summary> Starts the loading. </summary>
        public void StartLoading()
        {
            currentLoadingStage = 0;
            assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckNeeded;
            isGameManagerLoading = true; // unnecessary, but here for ease.
        }

        /// <summary> Finishs the loading. </summary>
        public void FinishLoading()
        {
            isGameManagerLoading = false;
        }

		/// <summary> An updatable gt component is one that is controlled by the game
        /// manger and can be called during runtime. </summary>
        /// <param name="component"> Component the to be updated. </param>
		public void AddUpdatableGtComponent(IGtComponent component)
		{
            // Updatable components are also in componentList, so they get scene-change calls and
            // destroy tracking too.
            updatableComponentList.Add(component);
            AddGtComponent(component);
		}

        /// <summary> Gets the gt component of the specified type. </summary>
        /// <typeparam name="T"> The specified type. </typeparam>
        /// <returns> The gt component. </returns>
		public T GetGtComponent<T>() where T : IGtComponent
		{
            System.Type targetType = typeof(T);
            for ( int c = 0; c < componentList.Count; ++c)
            {
                // The type must match exactly; subclasses of T are not returned. When there is no
                // match, the result is default(T), which is null for reference types.
                if ( componentList[c].GetType() == targetType )
                {
                    return (T)componentList[c];
                }
            }

            return default(T);
		}

        /// <summary>  Creates this class as a singleton. </summary>
        /// <returns> Wether or not the singleton was created.
        /// Will fail if we are recemping. </returns>
        protected bool CreateSingleton()
		{
            // if someone is already here, and it is
            // not us, we will destroy this object.
            if (managerInstance != null && managerInstance != this)
            {
                // In play mode the first manager always wins, and the newcomer reports failure so
                // its caller destroys it.
                if (Application.isPlaying)
                {
                    return false;
                }

                // In the editor, a plain base manager gives way to a derived one.
                if ( managerInstance.GetType() == typeof(gtGameManager) && GetType() != typeof( gtGameManager ) )
                {
                    DestroyImmediate(managerInstance.gameObject);
                }
            }

            // Don't destroy this game object across scene changes.
            DontDestroyOnLoad(this);

            // Better than FindObjectType, because eventually
            // there would be multiple game managers and we all
            // need the same one, then we may pass the data across
            // stages. At the very least we can always store and
            // acquire the very first one.
            managerInstance = this;
            return true;
		}
        /// <summary> Checks if should show progress reset. </summary>
        private void CheckShowProgressReset()
        {
            if (PlayerLoginValues.Instance.isProgressReset)
            {
                ConfirmationBox noteBox = null;
                noteBox = ConfirmationBox.Create(
                    global::Localization.Get("LOC_UI_PROGRESS_RESET_TITLE"),
                    global::Localization.Get("LOC_UI_PROGRESS_RESET_CONTENT"),
                    global::Localization.Get("LOC_UI_OK"),
                    UiManager.Instance.WindowRoot,
                    new EventDelegate(() => NotificationManager.Instance.CloseNotification(noteBox)
                        ),
                    true);


                NotificationManager.Instance.QueueNotification(noteBox, true);

                // The flag is cleared after queuing, so the notice shows once.
                PlayerLoginValues.Instance.isProgressReset = false;
            }
        }

        /// <summary> The offerwall rewards. </summary>
        private AwardVideoBox _offerWallRewardPopup;

        /// <summary> Creates the offerwall reward popup. </summary>
        private void CreateOfferWallRewardPopup()
        {
            if (PlayerLoginValues.Instance.OfferWallRewards.Count > 0)
            {
                _offerWallRewardPopup = AwardVideoBox.Create(PlayerLoginValues.Instance.OfferWallRewards
                    , "LOC_UI_OFFER_WALL_REWARD",
                    "LOC_UI_VIDEO_REWARD_BODY",
                    new EventDelegate(() => NotificationManager.Instance.CloseNotification(_offerWallRewardPopup)));
                NotificationManager.Instance.QueueNotification(_offerWallRewardPopup);
                // Rewards are cleared after queuing, so each reward popup appears once.
                PlayerLoginValues.Instance.ClearOfferWallRewards();       
            }
        }

        /// <summary> Starts the next queued location download once the last one is done. </summary>
        private void UpdateBackgroundDownload() {
            // Only one background download runs at a time. The finished bundle is unloaded from
            // memory, leaving the cached copy.
            if (_lastDownloadAP != null && _lastDownloadAP.IsDone()) {
                AssetManager.Instance.UnloadAsset (_lastDownloadAP.Url(), false);
                _lastDownloadAP = null;
            }
            if (_lastDownloadAP == null)
            {
                // the location may be downloaded as part of an activequest
                while (m_locationToDownload.Count > 0 && IsSceneCached(m_locationToDownload[0]))
                {
                    m_locationToDownload.RemoveAt(0);
                }

                if (m_locationToDownload.Count > 0) {
                    StartDownloadScene(m_locationToDownload[0]);
                    // The entry is removed even when no download starts, so a queued scene is
                    // tried once per call.
                    m_locationToDownload.RemoveAt(0);
                }
            }
        }

        private void OnUpdateCheck(bool success, int numAssets, string updateTitle, string updateMsg, object appJSONNode)
        {
            if (success)
            {
                assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckSucceeded;
            }
            else
            {
                assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckSucceeded;
            }

            UpdateCheckCallback(success, numAssets, updateTitle, updateMsg, appJSONNode);
        }

        IEnumerator ClearAllFontCharacterData()
        {
            // Wait for the end of the frame. Required for proper clearing of the font.
            const int WAITFRAMECOUNT = 5;
            // Five end-of-frame waits let the text from the old scene finish drawing before font
            // data is dropped.
            for (int i = 0; i < WAITFRAMECOUNT; ++i)
            {
                yield return new WaitForEndOfFrame();
            }

            // We only want to clear the font data from fonts involved in displaying text in the current scene.
            List<Font> uniqueListOfFontsInCurrentScene = new List<Font>();
            Text[] textBoxesInCurrentScene = Text.FindObjectsOfType<Text>();
            foreach (Text textBox in textBoxesInCurrentScene)
            {
                // Each font is cleared once, however many Text components share it.
                if (!uniqueListOfFontsInCurrentScene.Contains(textBox.font))
                {
                    uniqueListOfFontsInCurrentScene.Add(textBox.font);
                    textBox.font.characterInfo = null;
                }
            }
        }

        private bool FirstTimeStartup()
		{
			// A second manager destroys its own object. If the registered one is mid-restart, its
			// startup is resumed from here.
			if ( !CreateSingleton() && instance.gameObject != gameObject )
			{
				DestroyImmediate( gameObject );
				if (instance.isRestarting)
				{
				    instance.Awake();
				}

				return false;
			}

            // Startup runs once until Restart(true) clears the flag.
            if ( isFirstTimeStartup )
            {
                return false;
            }

            gtLocalizationManager.Create();
            gtStringManager.Create();

            // Outside debug builds, every debug toggle is forced off whatever the inspector holds.
            if (Debug.isDebugBuild == false)
            {
                debugHud = null;
                wipeSave = false;
                disableAudio = false;
                skipFocusLoss = false;
                ignoreAssetBundles = false;
                force2xInEditor = false;
                disableNetwork = false;

            }

            isFirstTimeStartup = true;
            isRestarting = false;

            // The application info is set before the device id and before components that may read
            // it.
            gtApplication.SetApplication(out mainApplication);

            gtHelpers.Random_Seed();
            pellaNo.Utilities.gtDevice.CreateDeviceID();

            // In Editor update, we only create the VarTable, everything else uses static info.
            if (Application.isPlaying == false)
            {
                gtVariableTable.Create(variableTableInfo);
            }
            else
            {
                
                if (Debug.isDebugBuild && debugHudObject == null && debugHud != null)
                {
                    debugHudObject = Instantiate<pellaNo.gtDebug.DebugHud>(debugHud);
                    debugHudObject.transform.SetParent(transform);
                }

                // So that we can load things in the background while the game is running.
                // We will have 2 load buffers that will ping-pong in-between the tasks
                // of loading editor resources and other resources so that there are no
                // holdups.
                if (loadBufferCount < 1)
                {
                    loadBufferCount = 1;
                }
                // Any previous buffer manager is destroyed before a new one is made, so a restart
                // does not keep stale buffers.
                gtBufferManager.Destroy();
                gtBufferManager.Create(primaryLoadBuffer, serializationBuffer, loadBufferCount);

                if (FadeManager.Instance.ShouldSetupFade())
				{
                    // The fade object is created only when a transition object is assigned.
                    if (transitionInfo.transitionObject != null)
                    {
                        FadeManager.Instance.CreateGameObject(transitionInfo, transform);
                    }
				}

                UIBoot.Instance.IncLoadingProgressForGtGameManager();

                gtTimer.Create();
                gtTweener.Create();

				// Components are created before dialogue, quest and UI setup, because those read
				// data the components load.
				CreateManagerComponents();

                if (DialogueDataManager.Exists())
                {
                    DialogueDataManager.PostLoad();
                }
                if (QuestDataManager.Exists())
                {
                    QuestDataManager.Instance.Initialize();
                }
                UIBoot.Instance.IncLoadingProgressForGtGameManager();

                SetupHelpshift();

                UiManager.Create();
                if (UiManager.Exists())
                {
                    UiManager.PostLoad();
                }

                // The player is built from login values before the HUDs below read experience and
                // currency.
                WELBEREXGameManager.Instance.Player = new Player(PlayerLoginValues.Instance);

                // Load Products from Google Play and iTunes
                StoreMenu.RequestProducts();
                UIBoot.Instance.IncLoadingProgressForGtGameManager();

                // Activate our listeners and update them.
                HudManager.Instance.ProgressHud.UpdateExperience();
                HudManager.Instance.ProgressHud.UpdateEnergy();
                HudManager.Instance.ProgressHud.UpdateSoftCurrency();
                HudManager.Instance.ProgressHud.UpdateHardCurrency();
                HudManager.Instance.TopChartsHud.UpdateChartData();
                HudManager.Instance.InspirationHud.UpdateInspiration();

                // Deactivate our listeners.
                HudManager.Instance.DisableStaticHuds();

                // Activate our project Huds.
                HudManager.Instance.ProjectHud.Enable();
                UIBoot.Instance.IncLoadingProgressForGtGameManager();

                if (PlayerLoginValues.Instance.LeagueAwardsToShow != null && PlayerLoginValues.Instance.LeagueAwardsToShow.awards.Count > 0)
                {
                    AwardHandler.Instance.HandleRewards(PlayerLoginValues.Instance.LeagueAwardsToShow);
                }

                for (int i = 0; i < PlayerLoginValues.Instance.NewsfeedsToShow.Count; i++)
                {
                    SocialMediaFeed feed = null;
                    // feed is captured by the closure, so it is assigned before the close callback
                    // can run.
                    feed = SocialMediaFeed.Create(PlayerLoginValues.Instance.NewsfeedsToShow[i], new EventDelegate(() =>
                        {
                            // Activate callback to allow tappable links
                            EventDelegate.Add(feed.onCloseComplete, feed.Destroy);
                            NotificationManager.Instance.CloseNotification(feed);
                        }));
                    NotificationManager.Instance.QueueNotification(feed);
                }

                // Update the active quest.
                List<ActiveQuest> activeQuests = QuestDataManager.Instance.GetActiveQuests();
                if (activeQuests != null && activeQuests.Count > 0)
                {
                    // make sure all the quests have all the resources they need
                    for (int i = 0; i < activeQuests.Count; ++i)
                {
                        QuestDataManager.Instance.DownloadQuestLocations(activeQuests[i].linkedQuest);
                    }
                    // Every active quest gets its locations downloaded, but only the first is
                    // shown in the HUD.
                    HudManager.Instance.QuestHud.SetQuest(activeQuests[0]);
                }
                else
                {
                    HudManager.Instance.QuestHud.SetQuest(null);
                }

				// The default scene is filled from gtGameScenes only when the inspector left it
				// empty.
				if ( string.IsNullOrEmpty( defaultSceneName ) )
				{
                    defaultSceneName = gtGameScenes.GetDefaultScene();
				}
            }

            // Atlases and achievement checks also run in edit mode.
            AtlasManager.Initialize(textureAtlases);
            AchievementLeaderboardData.CheckForCompletedAchievements();

			OnFirstTimeStartup();

			return true;
		}

        void SetupHelpshift()
        {
            HelpshiftInitSettings settings = new HelpshiftInitSettings();

            settings.HS_AppID = "YOUR_HELPSHIFT_APP_ID";

            settings.appleStoreLink = "https://store.example/review";
            settings.androidStoreLink = "https://play.google.com/store/apps/details?id=com.example.musicgame";
            settings.HS_ApiKey = "YOUR_HELPSHIFT_API_KEY";
            settings.HS_Domain = "support.example";
            settings.enableDialogUIForTablets = true;
            settings.enableInAppNotification = true;
            settings.notificationIcon = string.Empty;
            settings.notificationSound = string.Empty;
            
            HelpshiftManager.Instance.Init(settings);
        }
        
        /// <summary> Handles the loading stages by
        /// setting the displayed text, state transitions,
        /// and retaining which state we are currently working
        /// on. </summary>
        void DoLoading()
		{
            // Each Update runs one stage. Wait stages return without advancing until their
            // condition holds.
            switch (currentLoadingStage)
            {
                // first stage in Disabled state
                case (int)EBaseGameManagerLoad_Stage.Disabled:
                    loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_loading_text"];

                    gtLogger.Log("managers", "LOAD_STAGE: SetDeviceID\n");
                    gtHelpers.Random_Seed();
                    // The A/B group is written only once and persists across launches.
                    if( !pellaNo.Utilities.PermData.VarExists( "ab_group" ) )
                    {
                        pellaNo.Utilities.PermData.SetInt( "ab_group", gtHelpers.Random_NextInt(1, maxABGroups) );
                    }
                    currentLoadingStage = (int)EBaseGameManagerLoad_Stage.LastStage;
                    break;
                case (int)EBaseGameManagerLoad_Stage.SetDeviceID:

                    UIBoot.Instance.IncLoadingProgressForGtGameManager();

                    if(gtScriptableObject<gtStringManager>.Instance != null)
                    {
                        loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_loading_text"];
                    } 
                    assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckNeeded;


                    gtLogger.Log("managers", "LOAD_STAGE: SetDeviceID");
                    gtHelpers.Random_Seed();
                    if( !pellaNo.Utilities.PermData.VarExists( "ab_group" ) )
                    {
                        pellaNo.Utilities.PermData.SetInt( "ab_group", gtHelpers.Random_NextInt(1, 20) );
                    }
                    currentLoadingStage++;
                    break;

				case (int)EBaseGameManagerLoad_Stage.CheckForUpdates:
                    // With no network manager, or with the network disabled, the update check is
                    // skipped and bundle loading starts directly.
                    if(gtStaticComponent<gtNetworkManager>.Exists() == false || instance.disableNetwork)
                    {
                        currentLoadingStage = (int)EBaseGameManagerLoad_Stage.LoadBundles;
                    }
                    else
                    {
                        loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_connect_text"];

                        // Create Asset Panel
                        if (Debug.isDebugBuild)
                        {
                            pellaNo.Web.AssetGroupPanel panel = FindObjectOfType<pellaNo.Web.AssetGroupPanel>();
                            if (panel == null)
                            {
                                panel = new GameObject("AssetGroups", typeof(pellaNo.Web.AssetGroupPanel)).GetComponent<pellaNo.Web.AssetGroupPanel>();
                            }

                            if (panel != null)
                            {
                                panel.enabled = false;
                                DontDestroyOnLoad(panel.gameObject);
                                pellaNo.Web.AssetGroupPanel.Panel = panel;

                                gtDebugConsole.AddCommand("assetgroups", pellaNo.Web.AssetGroupPanel.TogglePanel);
                            }
                        }

						if (assetUpdaterState == EAssetUpdaterState.kAssetUpdaterState_CheckNeeded)
						{
	                        // If CheckForUpdates returns false, the stage stays the same, so the
	                        // request is tried again next frame.
	                        if (gtStaticComponent<gtNetworkManager>.Instance.CheckForUpdates(OnUpdateCheck))
	                        {
	                            assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_Checking;
	                            currentLoadingStage++;
	                        }
	                        else
	                        {
	                            gtLogger.Log("managers", "Couldn't connect to server...");
	                        }
						}
						else
						{
							currentLoadingStage++;
						}
					}
					break;

				case (int)EBaseGameManagerLoad_Stage.WaitForServerResponse:
					// The stage advances only after OnUpdateCheck sets CheckSucceeded. Until then
					// this stage waits.
					if (assetUpdaterState == EAssetUpdaterState.kAssetUpdaterState_CheckSucceeded)
					{
						assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_Complete;
					}

                    if (assetUpdaterState == EAssetUpdaterState.kAssetUpdaterState_Complete)
                    {
                        loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_loading_text"];
						currentLoadingStage++;
					}
					break;

                // Load the next bundle from the server
                case (int)EBaseGameManagerLoad_Stage.LoadBundles:
                    if(gtStaticComponent<gtNetworkManager>.Exists() == false || Debug.isDebugBuild && ignoreAssetBundles)
                    {
                        currentLoadingStage++;
                        gtTimer.Update();
                    }
                    else
                    {
                        // LoadBundles and WaitForBundles alternate, one bundle at a time. With 3
                        // bundles, indexes 0, 1 and 2 are fetched. The fourth pass finds no
                        // download and WaitForBundles moves on.
                        if (currentAssetIndex < gtStaticComponent<gtNetworkManager>.Instance.BundleCount())
                        {
                            loadingStatusText = string.Format(gtScriptableObject<gtStringManager>.Instance["gt_download_text"],
                                currentAssetIndex + 1, gtStaticComponent<gtNetworkManager>.Instance.BundleCount());

                            // Just fetch the bundle
                            if( currentAssetDownload == null )
                            {
                                // The index is advanced as soon as a download starts, so a
                                // finished bundle is never requested again.
                                currentAssetDownload = gtStaticComponent<gtNetworkManager>.Instance.LoadBundle(currentAssetIndex, out currentBundleDef);
                                currentAssetIndex++;
                            }

                            if (currentAssetDownload == null)
                            {
                                gtTimer.Update();
                            }
                        }

                        UIBoot.Instance.IncLoadingProgressForGtGameManager();
                        currentLoadingStage++;
                    }
                    break;


                case (int)EBaseGameManagerLoad_Stage.WaitForBundles:
                    if(gtStaticComponent<gtNetworkManager>.Exists() == false || Debug.isDebugBuild && ignoreAssetBundles)
                    {
                        currentLoadingStage++;
                        gtTimer.Update();
                    }
                    else
                    {
                        // Let it be null, so we can decrement to 0
                        if( currentAssetDownload == null )
                        {
                            loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_loading_text"];
                            currentLoadingStage++;
                        }
                        else
                        {
                            if (currentAssetDownload.isDone)
                            {
                                hasDownloaded = true;

                                // The bundle is registered before the download is dropped, and
                                // then control goes back to LoadBundles for the next one.
                                AssetBundleManager.AddBundle(currentBundleDef, currentAssetDownload.assetBundle);

                                currentLoadingStage = (int)EBaseGameManagerLoad_Stage.LoadBundles;
                                currentAssetDownload = null;
                                currentBundleDef = null;
                            }
                        }
                    }
                    break;

                case (int)EBaseGameManagerLoad_Stage.FetchWebBuild:
                    if (!loadedWebBuild && !instance.disableNetwork)
                    {
                        // The coroutine and its callbacks set the stage back to
                        // CheckGameManagerUpdate once every web bundle is done. WaitingForWebBuild
                        // only updates the text.
                        currentLoadingStage = (int)EBaseGameManagerLoad_Stage.WaitingForWebBuild;
                        StartCoroutine(FetchWebBuildAssetBundles());
                    }
                    else {
                        currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
                    }
                    break;

                case (int)EBaseGameManagerLoad_Stage.WaitingForWebBuild:
                    loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_fetch_web_build"];
                    break;


                // optional game manger update check
                case (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate:
                    if(gtStaticComponent<gtNetworkManager>.Exists() == false)
                    {
                        currentLoadingStage++;
                        gtTimer.Update();
                    }
                    else
                    {
                        // Any downloaded bundle forces a full restart so components reload from
                        // it. Restart sets the stage back to 0.
                        if (hasDownloaded)
                        {
                            loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_appy_text"];

                            Restart(true);
                            hasDownloaded = false;
                            loadingStatusText = gtScriptableObject<gtStringManager>.Instance["gt_loading_text"];
                        }
                        else
                        {
                            // The bundle index is reset so that a later restart fetches from the
                            // first bundle.
                            currentAssetIndex = 0;
                            currentLoadingStage++;
                            break;
                        }
                    }
                    break;
                case (int)EBaseGameManagerLoad_Stage.LastStage:
                default:

					// LastStage repeats every frame until OnLoad returns true.
					if( OnLoad() )
					{
                        UIBoot.Instance.IncLoadingProgressForLoadComplete();
                        FinishLoading();
					}

					break;
            }
        }

        // Only notify once at the end of the process.
        private void DoSceneTransition()
        {
            // The wait states do nothing here. Fade callbacks, the travel reply and
            // ChangeSceneFinish advance them.
            switch (currentSceneTransitionState)
            {
                case (SceneTransitioning.FADEOUTWAIT):
                    {
                        break;
                    }

                case (SceneTransitioning.FADEOUTDONE):
                    {
                        // The mock screen appears only if no loading screen is up yet.
                        ShowMockLoadingScreen();
                        if (OnFadeOutDone != null)
                        {
                            OnFadeOutDone();
                        }

                        LogLoadingTime(SceneTransitioning.NETWORKWAIT);
                        currentSceneTransitionState = SceneTransitioning.NETWORKWAIT;
                        break;
                    }

                case (SceneTransitioning.NETWORKWAIT)://Waiting for server response
                    {
                        // The scene change also waits for any pending active project to resolve.
                        if(isVerifyingWithServer == false && gtStaticComponent<ProjectManager>.Instance.PendingActiveProject == null)
                        {
                            LogLoadingTime(SceneTransitioning.NETWORKDONE);
                            currentSceneTransitionState = SceneTransitioning.NETWORKDONE;
                        }
                        break;
                    }

                case (SceneTransitioning.NETWORKDONE):
                    {
                        // We have enough progress on the staging to build a new scene.
                        ChangeScene(targetSceneToLoad);
                        targetSceneToLoad = string.Empty;
                        break;
                    }

                case ( SceneTransitioning.LOADSCENEWAIT ):
                    {
                        break;
                    }

                case (SceneTransitioning.LOADSCENEPOST):
                    {
                        pellaNo.Objects.gtSingleton<NotificationManager>.Instance.ShowNextNotification();
                        if (OnSceneLoaded != null)
                        {
                            OnSceneLoaded();
                        }

                        //Check if there are any dialog windows in the scene that are set to automatically open
                        pellaNo.Objects.gtSingleton<WELBEREXDialogueUIManager>.Instance.OpenAutoActiveDialogs();

                        // Random dialogue trees from the previous location are removed before new
                        // ones are added, so trees reused by id are not rejected as duplicates.
                        if (randomDialogueIds != null)
                        {
                            for (int i=0; i< randomDialogueIds.Count; i++)
                            {
                                pellaNo.Objects.gtSingleton<DialogueDataManager>.Instance.RemoveDialogueTree(randomDialogueIds[i]);
                            }
                            randomDialogueIds.Clear();
                        }

                        if (randomNpcs != null && randomNpcs.Count > 0)
                        {
                            for (int i = 0; i < randomNpcs.Count; i++)
                            {
                                pellaNo.Objects.Marker m = FindMarkerByName(randomNpcs[i].randomNpcMarker);
                                if (m != null)
                                {
                                    // Each marker takes its marker name and its parent's layer
                                    // before the NPC is attached, and the sorting layer is set
                                    // from that layer number.
                                    m.gameObject.name = m.markerName;
                                    m.gameObject.layer = m.transform.parent.gameObject.layer;
                                    m.sortingLayer = m.gameObject.layer.ToString();
                                    SpawnRandomNPC(randomNpcs[i], m.gameObject);
                                }
                                else
                                {
                                    gtLogger.LogError("Marker " + randomNpcs[i].randomNpcMarker + " not found in scene "+Application.loadedLevelName);
                                }
                        }
                    }

                        HideMockLoadingScreen();
                        FinishSceneTransition();
                        // The skip flag lasts only through one transition.
                        isSkippingSceneLoad = false; // reset the flag
                        LogLoadingTime(SceneTransitioning.FADEINWAIT);
                        currentSceneTransitionState = SceneTransitioning.FADEINWAIT;

                        WELBEREXTutorialManager.Instance.UpdateUI();
                        break;
                    }

                case (SceneTransitioning.FADEINWAIT):
                    {
                        break;
                    }

                case (SceneTransitioning.FADEINDONE):
                    {
                        if (OnFadeInDone != null)
                        {
                            OnFadeInDone();
                        }

                        FadeManager.Instance.isSceneTransition = false;
                        LogLoadingTime(SceneTransitioning.DONE);
                        currentSceneTransitionState = SceneTransitioning.DONE;

                        // currentLocation must be set by now, because its id is read here.
                        WELBEREXTutorialManager.Instance.OnLocationChanged(currentLocation.locationData.locationId);

                        CheckShowProgressReset();
                        // At most one queued location download starts per completed transition.
                        UpdateBackgroundDownload();
                        break;
                    }
                case (SceneTransitioning.DONE):
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
			}
		}

        /// <summary> Finds the marker by name. </summary>
        /// <returns> the marker (if a match was found). </returns>
        /// <param name="name"> The name. </param>
        private pellaNo.Objects.Marker FindMarkerByName(string name)
        {
            pellaNo.Objects.Marker[] markers = FindObjectsOfType<pellaNo.Objects.Marker>();
            for(int i = 0; i < markers.Length; ++i)
            {
                if (markers[i].markerName == name)
                {
                    return markers[i];
                }
            }
            return null;
        }


        /// <summary> Builds the base URL of the web build from the server
        /// address and the web build folder. </summary>
        /// <returns> The base web build URL. </returns>
        private string MakeBaseWebBuildURL()
        {
            string webBuildServerAddress = gtStaticComponent<gtNetworkManager>.Instance.webBuildServerAddress;
            string webBuildFolder = PlayerPrefs.GetString("webBuildFolder");

            // Ensure slash between server address and web build folder
            if (webBuildServerAddress[webBuildServerAddress.Length - 1] != '/')
            {
                webBuildServerAddress = webBuildServerAddress + '/';
            }

            if (webBuildFolder[webBuildFolder.Length - 1] != '/')
            {
                webBuildFolder = webBuildFolder + '/';
            }

            return webBuildServerAddress + webBuildFolder;
        }

        /// <summary> Fetchs the web build asset bundles. </summary>
        /// <returns> The web build asset bundles. </returns>
        IEnumerator FetchWebBuildAssetBundles()
        {
			// Wait until cache is ready
            while (!Caching.ready)
            {
                yield return null;
            }

            if (gtStaticComponent<gtNetworkManager>.Instance != null &&
                !string.IsNullOrEmpty(gtStaticComponent<gtNetworkManager>.Instance.webBuildServerAddress) &&
                !string.IsNullOrEmpty(PlayerPrefs.GetString("webBuildFolder")))
            {
                string url = MakeBaseWebBuildURL();
                string listUrl = url + "unitybundles.txt";

                gtRequest request = gtRequest.GetRequestGameObject("webbuild_network_object");
                request.Init(5, true, true);
                request.SetUrl(listUrl);
                request.CallOnComplete += BundleListCb;
                request.Send(string.Empty);
            }
            else
            {
                // Without a server address or folder, the web build is skipped and loading goes
                // on.
                currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
            }

			// Done in the callback method BundleListCb()
        }

        /// <summary> Bundles the list Cb. </summary>
        /// <param name="response"> Response. </param>
        void BundleListCb(gtResponse response)
        {
            // A non-200 status or an empty list skips the web build.
            if (response.StatusCode != 200 || string.IsNullOrEmpty(response.ResponseString))
            {
                currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
            }
            else
            {
                string str = response.ResponseString;
                // The list is separated by ';'. Only names ending in .unity3d or .unitylevel are
                // fetched. If none match, loading goes on.
                string[] array = str.Split(new char[] { ';' });
                string url = MakeBaseWebBuildURL();
                for(int i = 0; i < array.Length; ++i)
                {
                    // name should end with .unity3d or .unitylevel
                    if(array[i].EndsWith(".unity3d") || array[i].EndsWith(".unitylevel")) 
                    {
                        // The count rises as each download starts, and every finished download
                        // brings it back down.
                        numDownloadingBundles++;
                        StartCoroutine(DownloadWebBuildBundle(url + array[i]));
                    }
                }
                if (numDownloadingBundles <= 0)
                {
                    currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
                }
            }
        }

        /// <summary> Downloads the web build bundle. </summary>
        /// <returns> The web build bundle. </returns>
        /// <param name="url"> URL. </param>
        IEnumerator DownloadWebBuildBundle(string url)
        {
            // The cache is keyed by URL and the stored web build version, so changing the version
            // fetches the bundles again.
            WWW www = WWW.LoadFromCacheOrDownload(url, 
                    (int)PlayerPrefs.GetInt("webBuildVersion")); 

            yield return www;

            // Loading moves on when the last download ends, whether it failed or not.
            numDownloadingBundles--;

			if( !string.IsNullOrEmpty(www.error) )
            {
                gtLogger.LogError( "manager", "Failed to fetch web bundle, url: \"{0}\", error: {1}", url, www.error );
                
                // Note: We don't die just because we get one error. This is because the asset bundle web build
                // server may not have the asset(s) and are likely due to a version "upgrade" on the web
                // server we aren't quite at that version yet, so just let them play the game. When we do an
                // actual version upgrade on the server we can change this check to only skip if all downloads
                // have gone wrong. We would need to code this check to look at an offline response, maybe later..
                if (numDownloadingBundles <= 0)
                {
                    currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
                }
            }
            else
            {
                AssetBundleManager.AddBundle( new gtBundleDef( url, PlayerPrefs.GetInt( "webBuildVersion" ) ), www.assetBundle );
                // Once any web bundle loads, CheckGameManagerUpdate restarts the game to apply it.
                loadedWebBuild = true; // Turns on asset downloading, and turns off the default loading that is done at CheckForGameManagerUpdate
                hasDownloaded = true; // Let them fetch new assets from current level only

                if (numDownloadingBundles <= 0)
                {
                    currentLoadingStage = (int)EBaseGameManagerLoad_Stage.CheckGameManagerUpdate;
                }
            }
        }

        /// <summary> Creates the component that will manage the phase. </summary>
        void CreateManagerComponents()
		{
			// Creation order is kept in componentList. Network comes first, then serialization,
			// whose save data loads before any later component.
			componentList = new List<IGtComponent>();
			updatableComponentList = new List<IGtComponent>();

			gtNetworkManager network = null;
			CreateComponent<gtNetworkManager>(networkManager, out network);

			if(network != null)
			{
				network.transform.SetParent(transform);
				AddGtComponent(network);
			}

            gtDebugConsole.AddCommand("wb_info", "Display Web Build settings", 
                gtStaticComponent<gtNetworkManager>.Instance.DisplayWebBuildInformation);
            gtDebugConsole.AddCommand("wb_folder", "Set active Web Build folder", 
                gtStaticComponent<gtNetworkManager>.Instance.SetWebBuildFolder);
            gtDebugConsole.AddCommand("wb_version", "Set active Web Build version", 
                gtStaticComponent<gtNetworkManager>.Instance.SetWebBuildVersion);
            gtDebugConsole.AddCommand("wb_disable", "Disable Web Build", 
                gtStaticComponent<gtNetworkManager>.Instance.DisableWebBuildFolder);

			gtSerializationManager serialized = null;
			CreateComponent<gtSerializationManager>(serializationManager, out serialized);
            if(serialized == null)
            {
                serialized = pellaNo.Serialization.gtBinarySerializationManager.CreateSerializationManager();
            }

			if(serialized != null)
			{
				serialized.transform.parent = transform;

                // Re-enabling debug Asset Bundle serialization
                if( Debug.isDebugBuild )
                {
                    wipeSave = false;
                }
                
				// Load our save data thats been passed to us from web/local before we load any other components.
				serialized.Load();

				AddGtComponent(serialized);
			}

			// The variable table is created after the save has loaded.
			gtVariableTable.Create(variableTableInfo);

            AudioManager audioManage = null;
            CreateComponent<AudioManager>(audioManager, out audioManage);
            if (audioManage != null)
            {
                audioManage.transform.SetParent(transform);
                AddGtComponent(audioManage);
            }

            QuestImporter importer = null;
            CreateComponent<QuestImporter>(questImporter, out importer);
            if (importer == null)
            {
                gtLogger.LogWarning("managers", 
                    "Quest Importer static component is not attached to the game manager.");
            }
            else
            {
                importer.transform.SetParent(transform);
                AddGtComponent(importer);
            }

			gtTaskManager taskMgr = null;
			CreateComponent<gtTaskManager>(taskManager, out taskMgr);
			if (taskMgr == null)
			{
				gtLogger.LogWarning("managers", 
                    "Task Manager static component is not attached to the game manager.");
			}
			else
			{
				taskMgr.transform.parent = transform;
				AddGtComponent(taskMgr);
			}

            // Now load all the user configured gtComponents so they can do
			// anything they want this package will do nothing with them.
			for (int c = 0; c < additionalComponents.Length; ++c)
			{
				// Empty slots in additionalComponents are skipped silently. Only failed creations
				// are logged.
				if (additionalComponents[c] == null)
				{
					continue;
				}

				gtComponent component = null;
                CreateComponent<gtComponent>(additionalComponents[c], out component);
				if (component != null)
				{
					component.transform.SetParent(transform);
					AddGtComponent(component);
				}
                else
                {
                    gtLogger.LogError("Failed to load "+additionalComponents[c].name
                        +" component.");
                }
			}
		}

        /// <summary>
        /// Creates a component based on the passed in prefab.
        /// </summary>
        /// <typeparam name="T">Type extends gtComponent.</typeparam>
        /// <param name="prefab">Prefab.</param>
        /// <param name="result">Result.</param>
        private void CreateComponent<T>(T prefab, out T result) where T : gtComponent
        {
            // This occurs when we are editing in Edit mode.
            if (prefab == null)
            {
                result = null;
                return;
            }

            // A copy from a loaded bundle is preferred. Otherwise the inspector prefab is
            // instantiated.
            result = AssetBundleManager.LoadFile<T>(prefab.name);
            if (result == null && prefab != null)
            {
                // just load the resource here to debug
                result = GameObject.Instantiate<T>(prefab);
            }
        }

        /// <summary>
        /// Raises the component destroyed event.
        /// </summary>
        /// <param name="evnt">Evnt.</param>
        private void OnComponentDestroyed(gtEvent evnt)
        {
            // The destroyed component is removed from both lists.
            componentList.Remove((IGtComponent)evnt.UserData);
            updatableComponentList.Remove((IGtComponent)evnt.UserData);

            // Double check the list as well to be safe, its not cheap
            bool done = false;
            // A sweep then drops entries that Unity already reports as destroyed, restarting the
            // scan after each removal.
            while (!done)
            {
                done = true;
                for (int i = 0; i < componentList.Count; ++i)
                {
                    if (componentList[i] == null)
                    {
                        done = false;
                        componentList.RemoveAt(i);
                        break;
                    }
                }
            }

            done = false;
            while (!done)
            {
                done = true;
                for (int i = 0; i < updatableComponentList.Count; ++i)
                {
                    if (updatableComponentList[i] == null)
                    {
                        done = false;
                        updatableComponentList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the gt component and binds to the destroyed event.
        /// </summary>
        /// <param name="component">Component.</param>
        private void AddGtComponent(IGtComponent component)
        {
            componentList.Add(component);
            // The destroyed callback keeps both lists in step with component lifetimes.
            component.EventHandler.AddCallback(EObjectEvent_Type.Destroyed, OnComponentDestroyed, null, true);
        }

        /// <summary>
        /// Shows the asset loading screen.
        /// </summary>
        private static void ShowAssetLoadingScreen()
        {
            pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.Initialize(instance._currentLevelLoadAP);
            pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.ShowLoadingScreen();
            // The asset screen is tracked so that the mock screen neither shows over it nor hides
            // it.
            _loadingScreenState = LoadingScreenState.assetProgress;
        }

        /// <summary>
        /// Hides the asset loading screen.
        /// </summary>
        private static void HideAssetLoadingScreen()
        {
            pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.HideLoadingScreen();
            _loadingScreenState = LoadingScreenState.none;
        }

        static LoadingScreenState _loadingScreenState = LoadingScreenState.none;
        /// <summary>
        /// Shows the mock loading screen.
        /// </summary>
        private void ShowMockLoadingScreen()
        {
            // The mock screen opens at 0 progress only when no other loading screen is showing.
            if (_loadingScreenState == LoadingScreenState.none)
            {
                pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.Initialize(null);
                pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.ShowLoadingScreen();
                pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.SetLoadingProgress(0.0f);
                _loadingScreenState = LoadingScreenState.waitingForNet;
            }
        }

        /// <summary>
        /// Hides the mock loading screen.
        /// </summary>
        private void HideMockLoadingScreen()
        {
          // Only the mock screen is hidden here. The asset screen is hidden by AssetSucess.
          if (_loadingScreenState == LoadingScreenState.waitingForNet)
            {
                pellaNo.Objects.gtSingleton<global::LoadingScreenManager>.Instance.HideLoadingScreen();
                _loadingScreenState = LoadingScreenState.none;
        }
        }

    }
   
}
