using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//------------------------------------------------------------------------
// AssetProcess Class
// handler for loading each assets
//------------------------------------------------------------------------
public class AssetProcess
{
    //------------------------------------------------------------------------
    // nested classes/structs/enums
    // Custom handlers
    private object _data = null;
    public object Data
    {
         get { return _data; }
        set { _data = value; }
    }
    
    //------------------------------------------------------------------------
    // Members:
    public WWW _wwwCall = null;

    protected AssetManager.AssetSucess _callbackSuccess = null;
    protected AssetManager.AssetFailure _callbackFailure = null;

    protected string _url = null;
    protected uint _crc;
    protected AssetBundle _assetBundle = null;

    protected Object _mainAsset = null;
    protected Object[] _allAssets;

    protected bool _shouldAbort = false;

    protected List<AssetProcess> _dependencies = null;

    protected IEnumerator _doLoadCoroutine = null;

    protected bool _isDone = false;

    protected int _versionNum = 0;

    //change this to false when loading assets from local files
    protected bool _downloadOnly = true;

    /// <summary>
    /// A base value of 1 means unreferenced; the constructor's AddRef makes a new process start at
    /// 2 for its first caller, and Release unloads when the count returns to 1.
    /// </summary>
    protected int _refCount = 1;

    public AssetManager.AssetSucess CallbackSuccess
    {
        get { return _callbackSuccess; }
    }

    public AssetManager.AssetFailure CallbackFailure
    {
        get { return _callbackFailure; }
    }

    public bool IsDone()
    {
        return _isDone;
    }

    internal AssetProcess()
    {
        AddRef();
    }

    // Constructor
    public AssetProcess(string url, uint crc, AssetManager.AssetSucess success, AssetManager.AssetFailure failure, object data = null, bool downloadOnly = false, int versionNum = 0)
    {
        if (success != null)
        {
            _callbackSuccess = success;
        }

        if (failure != null)
        {
            _callbackFailure = failure;
        }

        if (data != null)
        {
            _data = data;
        }

        _url = url;
        _crc = crc;
        _versionNum = versionNum;

        _downloadOnly = downloadOnly;

        // Runs while _dependencies is still null, so no dependency is touched; CheckDependencies
        // attaches dependencies afterward.
        AddRef();
        
        // When space is short, the manager is told of the failure from inside the constructor,
        // before the caller has queued this process.
        if (DiskSpaceCheck.HasEnoughSpace())
        {
        
            // The coroutine runs synchronously until its first yield, so the WWW request exists by
            // the time the constructor returns.
            _doLoadCoroutine = DoLoadAsset(url, crc, versionNum);
            AssetManager.Instance.AssetManagerUnity.StartCoroutine(_doLoadCoroutine);
            
        }
        else
        {
            AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.NOT_ENOUGH_SPACE);
            _isDone = true;
        }
    }

    public void AddRef()
    {
        // Each later reference also adds one to every dependency.
        _refCount++;

        if (_dependencies != null)
        {
            for (int i = _dependencies.Count - 1; i >= 0; i--)
            {
                _dependencies[i].AddRef();
            }
        }
    }

    public void Release()
    {
        // A count of 1 or less here means there were more releases than references.
        CIEDebug.Assert(_refCount > 1, "AssetProcess ref count error: " + _refCount);

        _refCount--;

        if (_refCount == 1)
        {
            // Dependencies drop the reference taken when they were attached, when this process drops its last reference.
            ReleaseDependancies();

            AssetManager.Instance.UnloadAsset(this, false);
        }
        else if (_dependencies != null)
        {
            // Matches the count that AddRef added to every dependency.
            for (int i = _dependencies.Count - 1; i >= 0; i--)
            {
                _dependencies[i].Release();
            }
        }
    }

    public void AddDependanceProcess(AssetProcess ap)
    {
        if (_dependencies == null)
            _dependencies = new List<AssetProcess>();

        _dependencies.Add(ap);
    }

    protected void ReleaseDependancies()
    {
        if (_dependencies == null)
        {
            return;
        }

        for (var i = _dependencies.Count - 1; i >= 0; i--)
        {
            _dependencies[i].Release();
        }

        _dependencies.Clear();
    }

    public void AssetProcessRetry()
    {
        AssetManager.Instance.AssetManagerUnity.StopCoroutine(_doLoadCoroutine);
        _doLoadCoroutine = DoLoadAsset(_url, _crc, _versionNum);
        AssetManager.Instance.AssetManagerUnity.StartCoroutine(_doLoadCoroutine);
    }
    
    private IEnumerator DoLoadAsset(string argUrl, uint argCrc, int versionNum)
    {
        //start the loading process
        // use WWW wrapper class to load asset
        if (argCrc == 0)
        {
            // A CRC of 0 uses the overload without a CRC check.
            _wwwCall = WWW.LoadFromCacheOrDownload(argUrl, versionNum);
        }
        else
        {
            _wwwCall = WWW.LoadFromCacheOrDownload(argUrl, versionNum, argCrc);
        }
            
        //wait for www to complete its job
        yield return _wwwCall;
        // From here on, Abort cannot stop the coroutine; the _shouldAbort checks below handle an
        // abort instead.
        _doLoadCoroutine = null;

        // If everything downloaded ok, access the loaded object
        if (string.IsNullOrEmpty(_wwwCall.error))
        {
            //assign the AssetBundle
            _assetBundle = _wwwCall.assetBundle;

            if (_shouldAbort)
            {
                // Unloaded with true so that objects created from the bundle are destroyed too.
                _assetBundle.Unload(true); // make sure dependancy allocated assets are cleaned up
                // no need to notify the asset-manager of a failure as it initiated this process in first place
            }
            else
            {
                //get the main asset object
                _mainAsset = _assetBundle.mainAsset;

                // Wait for dependancies
                while(_dependencies != null)
                {
                    // Polls once per frame until every dependency reports done; a dependency that
                    // fails still sets _isDone when it finishes.
                    int depCounter = 0;
                    
                    for (int i = _dependencies.Count - 1; i >= 0; i--)
                    {
                        if (_dependencies[i].IsDone())
                        {
                            depCounter++;
                        }
                    }
                    
                    if (_dependencies.Count > depCounter)
                    {
                        yield return new WaitForEndOfFrame();
                    }
                    else
                    {
                        break;
                    }
                }
                

                if (_mainAsset == null && !_downloadOnly)
                {
                    if (_dependencies != null)
                    {
                        for (int i = _dependencies.Count - 1; i >= 0; --i)
                        {               
                            if (!_dependencies[i].Asset() && _dependencies[i].AssetBundle())
                            {
                                yield return _dependencies[i].AssetBundle().LoadAllAssetsAsync();
                            }
                        }
                    }

                    AssetBundleRequest bundleRequest = _assetBundle.LoadAllAssetsAsync();
                    yield return bundleRequest;

                    _allAssets = bundleRequest.allAssets;

                    if (_allAssets != null && _allAssets.Length > 0)
                        _mainAsset = bundleRequest.allAssets[0];
                }

                // Checked again because Abort may have been called during the yields above.
                if(_shouldAbort)
                {
                    _assetBundle.Unload(true); // make sure dependancy allocated assets are cleaned up
                    // no need to notify the asset-manager of a failure as it initiated this process in first place
                }
                else if (_mainAsset == null && !_downloadOnly)
                {
                    gtLogger.LogWarning("Main asset in url: " + argUrl + " is null.");

                    //unload the asset bundle otherwise which will leave duplicated objects in memory
                    _assetBundle.Unload(true);

                    //call the delegate for load fail
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.BAD_ASSET);
                }
                else
                {
                    //invoke the call back function and let it unload the asset later
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.NONE);
                }
            }
        }
        else
        {
            gtLogger.LogError(_wwwCall.error);

            // no need to notify the asset-manager of a failure when it aborted this process
            if (!_shouldAbort)
            {
                // A CRC failure is recognised only by this text in the WWW error.
                if (_wwwCall.error.Contains("CRC Mismatch"))
                {
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.CRC_MISMATCH);
                }
                else
                {
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.DOWNLOAD_ERROR);
                }
            }
        }
        
        
        // Anyone reading _wwwCall after this point sees null.
        _wwwCall.Dispose();
        _wwwCall = null;
        
        // Set after the manager's callbacks have run, so IsDone is still false inside the success
        // and failure callbacks; it is also set after an abort.
        _isDone = true;
        yield break;
    }

    //========================================
    // returns the url of the current asset
    //========================================
    public string Url()
    {
        return _url;
    }

    public AssetBundle AssetBundle()
    {
        return _assetBundle;
    }

    public Object Asset()
    {
        return _mainAsset;
    }

    public void Abort()
    {
        // Stops the coroutine only while it is downloading; after that, only _shouldAbort takes
        // effect, and no finish callback is sent.
        AssetManager.Instance.AssetManagerUnity.StopCoroutine(_doLoadCoroutine);
        _shouldAbort = true;
    }
}
