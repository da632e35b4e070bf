/*
 * Loads asset bundles and scenes through one shared manager that keeps each URL as one ref-counted
 * AssetProcess, with in-flight processes in _assetsToLoad and finished ones in _assetsInMemory.
 * Each new AssetProcess starts its own download coroutine on the AssetManagerUnity component and
 * reports back through OnAssetLoadFinish, which moves it into memory and fires its success or
 * failure callback. Dependencies come from the AssetBundleManifest, so LoadManifest must have
 * finished before other loads, or CheckDependencies adds none. Every frame, Update reports the
 * current process to the registered progress callbacks.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

//------------------------------------------------------------------------
// AssetManager Class
// Utility class to handle loading assets
//------------------------------------------------------------------------
public class AssetManager
{ 
    //------------------------------------------------------------------------
    // nested classes/structs/enums
    // Callback
        public enum ErrorCodeType
    {
            NONE,
            /// <summary>
            /// BAD_ASSET is reported when a bundle that is not download-only yields no main asset,
            /// and NOT_ENOUGH_SPACE comes from the disk check in the AssetProcess constructor
            /// before any download starts. CRC_MISMATCH is chosen when the WWW error text contains
            /// "CRC Mismatch"; any other WWW error becomes DOWNLOAD_ERROR.
            /// </summary>
            BAD_ASSET,
            DOWNLOAD_ERROR,
            NOT_ENOUGH_SPACE,
            CRC_MISMATCH
        }

    /// <summary>
    /// Invoked either from OnAssetLoadFinish once loading ends, or synchronously inside LoadAsset
    /// when the URL is already in memory.
    /// </summary>
    public delegate void AssetSucess( AssetProcess asset );
    public delegate void AssetFailure( AssetProcess asset );
            
    public delegate void ProgressUpdate(AssetProcess asset);

    /// <summary>
    /// Receives the local path of a dependency URL; a result of 0 makes the dependency load without
    /// any CRC check.
    /// </summary>
    public delegate uint GetAssetCrcDelegate(string assetLocalUrl);
    
    // Unity MonoBehavior class used for using Unity's Coroutines
    private AssetManagerUnity _assetManagerUnity = null;
    
    public AssetManagerUnity AssetManagerUnity 
    { 
        get 
        {  
            return _assetManagerUnity; 
        } 
    }

    // singleton
    // protect its constructor
    private static AssetManager _instance = null;
    private AssetManager() {}
    public static AssetManager Instance
    {
        get 
        {
            // The first access creates the GameObject whose Update drives this manager and whose
            // coroutines run every load, and DontDestroyOnLoad keeps it across scene changes.
            if (_instance == null)
            {
                _instance = new AssetManager();
                GameObject go = new GameObject("AssetManagerUnity");
                _instance._assetManagerUnity = go.AddComponent<AssetManagerUnity>();
                GameObject.DontDestroyOnLoad(go);
            }

            return _instance;
        }
    }
    

    /// <summary>
    /// Overwritten by every OnAssetLoadFinish, so it holds only the most recently finished
    /// process's result, whichever asset that was.
    /// </summary>
    private AssetManager.ErrorCodeType _errorCode = ErrorCodeType.NONE;

    public AssetManager.ErrorCodeType ErrorCode 
    { 
        get 
        {  
            return _errorCode; 
        } 
    }

    // list of asset urls that are being loaded
    // will use WWW to load assets
    private List<AssetProcess> _assetsToLoad = new List<AssetProcess>();

    // list of asset that's already loaded
    // callback funcs should be kept in AssetProcess instances
    // no need to hold the callback functions in asset manager side
    private Dictionary<string, AssetProcess> _assetsInMemory = new Dictionary<string, AssetProcess>();

    /// <summary>
    /// The process reported to progress callbacks. Loads set it only when it is null, and
    /// AddLoadedAsset moves it to the head of the queue.
    /// </summary>
    private AssetProcess _currentAssetProcess = null;
    private AssetBundleManifest _manifest = null;
    private AssetProcess _manifestProcess = null;

    //List of ProgressUploadsCallbacks
    private List<ProgressUpdate> _progressCallbacks = new List<ProgressUpdate>();

    protected GetAssetCrcDelegate _getAssetCrcDelegate = null;

    public void SetGetAssetCrcDelegate(GetAssetCrcDelegate callback) 
    {
        _getAssetCrcDelegate = callback;
    }

    /// <summary>
    /// Called once per frame by AssetManagerUnity. While no process is current, no callback is
    /// invoked.
    /// </summary>
    public void Update()
    {
        if (_currentAssetProcess != null)
        {
            for (int i = 0; i < _progressCallbacks.Count; ++i)
            {
                _progressCallbacks[i](_currentAssetProcess);
            }
        }
    }
    /// <summary>
    /// Runs as the manifest load's success callback. If the bundle is null, _manifest stays null
    /// and later loads get no dependencies.
    /// </summary>
    private void AssetManifestSuccess(AssetProcess asset)
    {
        // save manifest
        if (asset.AssetBundle() != null)
        {
            _manifest = (AssetBundleManifest)asset.AssetBundle().LoadAsset("AssetBundleManifest");
        }
    }
    
    /// <summary>
    /// True when no manifest load was ever started, so callers can poll this before issuing loads.
    /// </summary>
    public bool IsLoadManifestDone()
    {
        if (_manifestProcess == null)
        {
            return true;
        }
        
        return _manifestProcess.IsDone();
    }
    
    public void LoadManifest(string url, int versionNum)
    {
        // The manifest bundle is loaded with CRC 0, so it gets no CRC check.
        _manifestProcess = LoadAsset(url, 0, new AssetSucess(AssetManifestSuccess), null, null, false, versionNum);
    }
    
    /// <summary>
    /// For each direct dependency in the manifest, this builds a sibling URL, looks up its CRC, and
    /// loads it through LoadAsset, which recurses into that dependency's own dependencies. Each
    /// result is then attached to ap.
    /// </summary>
    public void CheckDependencies(string url, AssetProcess ap, bool downloadOnly)
    {
        if (_manifest == null)
        {
            return;
        }
        
        // The name of the bundle. For example if my url is http://server.example/bundles/blah.unity3d 
        // then the name of the bundle is blah.unity3d
        string bundleName = Path.GetFileName(url);

        //Technically we don't need the fine url (with the full name)
        System.Uri finalUrl = new System.Uri(url);
        string urlDir = finalUrl.AbsoluteUri.Remove(finalUrl.AbsoluteUri.Length - finalUrl.Segments[finalUrl.Segments.Length - 1].Length);
        
        // Get dependencies from the AssetBundleManifest object..
        string[] dependentBundles = _manifest.GetDirectDependencies(bundleName);
        
        for (int i = 0; i < dependentBundles.Length; ++i)
        {
            string newUrl = urlDir + dependentBundles[i];
            // Rebuilt only so that LocalPath can be handed to the CRC delegate, e.g.
            // "/b/dep.unity3d" for an http URL.
            finalUrl = new System.Uri(newUrl);
            
            
            uint assetCrc = 0;
            
            if (_getAssetCrcDelegate != null) 
            {
                assetCrc = _getAssetCrcDelegate(finalUrl.LocalPath);
            }
       
            // Load dependent bundles.
            AssetProcess depAp = LoadAsset(urlDir + dependentBundles[i], assetCrc, null, null, null, downloadOnly);
                
            // Attaching the dependency registers it with ap, so later AddRef and Release calls on
            // ap also reach it, and ap's coroutine waits for it to be done.
            ap.AddDependanceProcess(depAp);
        }
    }

    /// <summary>
    /// There are three paths. A URL in memory gets AddRef, an optional Data replacement and a
    /// synchronous success call. A URL already in flight gets AddRef, and this call's callbacks and
    /// data are not stored. Otherwise a new process is created, which starts its download, then
    /// queued and checked for dependencies.
    /// </summary>
    public AssetProcess LoadAsset(string url, uint crc, AssetSucess success, AssetFailure failure, object data = null, bool downloadOnly = false, int ver = 0)
    {
        // check in _assetsInMemory to see if the asset is already loaded
        if (!_assetsInMemory.ContainsKey(url))
        {
            AssetProcess ap = GetLoadingAssetProcess(url);
            if (ap == null)
            {
                ap = new AssetProcess(url, crc, success, failure, data, downloadOnly, ver);
                _assetsToLoad.Add( ap );

                if (_currentAssetProcess == null)
                {
                    _currentAssetProcess = ap;
                }

                CheckDependencies(url, ap, downloadOnly);
            }
            else 
            {
                ap.AddRef();
            }

            return ap;
        }
        else
        {
            AssetProcess ap = _assetsInMemory[url];
            ap.AddRef();

            if (data != null)
            {
                ap.Data = data;
            }

            //if the asset is already in the memory, return it
            if (success != null)
            {
                success(ap);
            }

            return ap;
        }
    }

    /// <summary>
    /// Acts only when the URL is not already in flight. It restarts the download coroutine and
    /// re-queues the process without changing its ref count.
    /// </summary>
    public void LoadAssetRetry(AssetProcess assetProcess)
    {
        AssetProcess ap = GetLoadingAssetProcess(assetProcess.Url());
        if (ap == null)
        {
            assetProcess.AssetProcessRetry();
            _assetsToLoad.Add(assetProcess);

            if (_currentAssetProcess == null)
            {
                _currentAssetProcess = assetProcess;
            }
        }
    }
    
    /// <summary>
    /// Reached from AssetProcess.Release once the count falls back to 1. Exceptions from Unload are
    /// swallowed, and the method still returns true once the entry was found.
    /// </summary>
    internal bool UnloadAsset( AssetProcess ap, bool unloadAllLoadedObjects )
    {
        string url = ap.Url();
        if (_assetsInMemory.ContainsKey(url))
        {
            try {
                _assetsInMemory.Remove(url);

                if (ap.AssetBundle())
                {
                    ap.AssetBundle().Unload( unloadAllLoadedObjects );
                }

            } catch (System.Exception) {
            }
            return true;
        }
        else
        {
            CIEDebug.Assert(false, "assetProcess should be managed: " + ap.Url());
        }

        return false;
    }
    //========================================
    // Unload asset from memory 
    // Can be used both for asset and scene
    //========================================
    public bool UnloadAsset( string url, bool unloadAllLoadedObjects )
    {
        if (_assetsInMemory.ContainsKey(url))
        {
            try {
                AssetProcess ap = _assetsInMemory[url];
                ap.Release();

            } catch (System.Exception) {
            }
            return true;
        }

        return false;
    }
    
    //========================================
    // Called by AssetBundleProcess 
    // it means the asset has been loaded and 
    // added to the _assetsInMemory list
    //========================================
    internal void OnAssetLoadFinish( AssetProcess argAssetProcess, ErrorCodeType errorCode )
    {
        // The order matters: the finished process stops being current and leaves the queue before
        // the callback runs, so a LoadAsset of the same URL from within the callback takes the
        // in-memory path.
        if ( argAssetProcess == _currentAssetProcess )
        {
            _currentAssetProcess = null;
        }

        _errorCode = errorCode;

        //remove the loaded asset from the _assetsToLoad list
        if ( _assetsToLoad.Contains(argAssetProcess) )
        {
            _assetsToLoad.Remove( argAssetProcess );
        }


        // On failure the process is neither stored nor replaced as current, so
        // _currentAssetProcess stays null until the next load sets it.
        if (errorCode == ErrorCodeType.NONE) 
        {
            AddLoadedAsset( argAssetProcess.Url(), argAssetProcess );


            // invoke call back function
            if ( argAssetProcess.CallbackSuccess != null )
            {
                argAssetProcess.CallbackSuccess( argAssetProcess );
            }
        }
        else if (argAssetProcess.CallbackFailure != null) 
        {
            argAssetProcess.CallbackFailure(argAssetProcess);
        }
    }
    
    //========================================
    // returns the url of the loading asset
    // that is, it's in the _assetsToLoad list
    //========================================
    public AssetProcess GetLoadingAssetProcess(string url)
    {
        // A linear scan that returns the first process with an equal URL.
        for (int i = 0; i < _assetsToLoad.Count; i++)
        {
            if (_assetsToLoad[i].Url() == url)
            {
                return _assetsToLoad[i];
            }
        }
        return null;
    }

    //========================================
    // Unload any unused assets 
    //========================================
    public void UnloadAssets()
    {
        // Frees objects that nothing references anymore; the returned AsyncOperation is discarded.
        Resources.UnloadUnusedAssets();
    }


    //========================================
    // Unload all assets in memory
    // used when switching scene
    //========================================
    public void ClearAllAssets()
    {
        //we can not unload generating one
        if (_currentAssetProcess != null)
        {
            gtLogger.LogError("You're still loading something!");
            _currentAssetProcess.Abort();
            _currentAssetProcess = null;
        }

        foreach (AssetProcess ap in _assetsInMemory.Values)
        {
            // Unload(false) frees the bundle data but keeps objects already loaded from it alive.
            ap.AssetBundle().Unload(false);
        }
        _assetsInMemory.Clear();
    }
    

    //========================================
    // Private methods manager to fill
    // The internal data structures
    //========================================
    private void AddLoadedAsset( string argUrl, AssetProcess argProcess )
    {
        
        // A duplicate URL leaves the map and the current process unchanged. Because
        // OnAssetLoadFinish has already dequeued the finished process, index 0 is the next pending
        // one.
        if (! _assetsInMemory.ContainsKey( argUrl ) )
        {
            _assetsInMemory.Add(argUrl, argProcess);

            if ( _assetsToLoad.Count > 0 )
            {
                _currentAssetProcess = _assetsToLoad[0];
            }
            else
            {
                _currentAssetProcess = null;
            }
        }
    }

    //========================================
    // Allows clients to register for callbacks
    // while asset is loading
    //========================================
    public void RegisterProcess(ProgressUpdate progressUpdate)
    {
        // Registering the same delegate twice has no effect.
        if (!_progressCallbacks.Contains(progressUpdate))
        {
            _progressCallbacks.Add(progressUpdate);
        }
    }
    
    //========================================
    // Downloaded Scene
    //========================================
    public AssetProcess DownloadScene(string url, uint crc)
    {
        // Unlike LoadScene, this never sets the current process, and an in-memory hit returns
        // without AddRef. The cast throws if the in-flight process for this URL is not a
        // SceneProcess.
        if (!_assetsInMemory.ContainsKey(url))
        {
            SceneProcess ap = (SceneProcess)GetLoadingAssetProcess(url);
            if (ap == null)
            {
                ap = new SceneProcess(url, null, crc, null, null, false, true);
                _assetsToLoad.Add(ap);
                
                CheckDependencies(url, ap, true);
            }
            else 
            {
                ap.AddRef();
            }
            
            return ap;
        }
        else
        {
            AssetProcess ap = _assetsInMemory[url];
            return ap;
        }
    }
    
    //========================================
    // Scene
    //========================================
    public AssetProcess LoadScene(string url, string sceneName, uint crc, AssetSucess success, AssetFailure failure, bool additiveLoad = true)
    {
        if (!_assetsInMemory.ContainsKey(url))
        {
            SceneProcess ap = (SceneProcess)GetLoadingAssetProcess(url);
            if (ap == null)
            {
                ap = new SceneProcess(url, sceneName, crc, success, failure, additiveLoad, false);
                CheckDependencies(url, ap, false);
                _assetsToLoad.Add(ap);
            }
            else 
            {
                ap.AddRef();
                ap.SetToLoad(sceneName, success, failure, additiveLoad);
            }
            
            if (_currentAssetProcess == null)
            {
                _currentAssetProcess = ap;
            }
            
            return ap;
        }
        else
        {
            SceneProcess ap = (SceneProcess)_assetsInMemory[url];
            ap.AddRef();
            
            ap.SetToLoad(sceneName, success, failure, additiveLoad);
            ap.LoadScene();
            
            if (_currentAssetProcess == null)
            {
                _currentAssetProcess = ap;
            }
            
            return ap;
        }
    }
    
    /// <summary>
    /// Mirrors LoadAssetRetry for scenes: it acts only when the URL is not already in flight.
    /// </summary>
    public void LoadSceneRetry(SceneProcess sceneProcess)
    {
        SceneProcess ap = (SceneProcess)GetLoadingAssetProcess(sceneProcess.Url());
        if (ap == null)
        {
            sceneProcess.SceneProcessRetry();
            _assetsToLoad.Add(sceneProcess);
            
            if (_currentAssetProcess == null)
            {
                _currentAssetProcess = sceneProcess;
            }
        }
    }

}
