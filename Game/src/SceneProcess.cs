/*
 * Downloads a scene asset bundle through Unity's cache and then either loads the scene or, when
 * download-only, just waits on its dependencies. Each outcome goes to
 * AssetManager.Instance.OnAssetLoadFinish with an error code. The constructor checks disk space
 * and starts the download coroutine on AssetManager's Unity host. SetToLoad plus LoadScene turn an
 * already downloaded process into a scene load. Both coroutines share inherited state:
 * _dependencies gates loading, _shouldAbort makes them unload the bundle instead of reporting, and
 * _isDone marks completion.
 */
using UnityEngine;
using System;
using System.Collections;

public class SceneProcess : AssetProcess
{
    /// <summary>
    /// Seconds that progress may stay unchanged before the download counts as timed out.
    /// </summary>
    private const float DEFAULT_TIMEOUT = 30.0f;

    private bool _additiveLoad = true;
    private string _name = string.Empty;
    public string Name
    {
        get { return _name; }
    }

    /// <summary>
    /// Null callbacks leave the callback fields as they were. When the disk check fails, no
    /// download starts and NOT_ENOUGH_SPACE is reported at once.
    /// </summary>
    public SceneProcess(string url, string sceneName, uint crc, AssetManager.AssetSucess success, AssetManager.AssetFailure failure, bool additiveLoad,
        bool downloadOnly)
    {
        _isDone = false;
        _additiveLoad = additiveLoad;
        _name = sceneName;
        _downloadOnly = downloadOnly;
        if (success != null)
        {
            _callbackSuccess = success;
        }

        if (failure != null)
        {
            _callbackFailure = failure;
        }
        _url = url;
        _crc = crc;
        if (DiskSpaceCheck.HasEnoughSpace())
        {
            _doLoadCoroutine = DoLoadScene(url, crc);
            AssetManager.Instance.AssetManagerUnity.StartCoroutine(_doLoadCoroutine);
        }
        else
            AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.NOT_ENOUGH_SPACE);
    }

    /// <summary>
    /// Switches this process to load mode without starting anything; unlike the constructor, it
    /// assigns the callbacks even when they are null.
    /// </summary>
    public void SetToLoad(string sceneName, AssetManager.AssetSucess success, AssetManager.AssetFailure failure, bool additiveLoad)
    {
        _downloadOnly = false;
        _name = sceneName;
        _additiveLoad = additiveLoad;
        _callbackSuccess = success;
        _callbackFailure = failure;
    }

    /// <summary>
    /// Stops the running coroutine and restarts the full download from the stored url and crc.
    /// </summary>
    public void SceneProcessRetry()
    {
        AssetManager.Instance.AssetManagerUnity.StopCoroutine(_doLoadCoroutine);
        _doLoadCoroutine = DoLoadScene(_url, _crc);
        AssetManager.Instance.AssetManagerUnity.StartCoroutine(_doLoadCoroutine);
    }

    private IEnumerator DoLoadScene(string argUrl, uint argCrc)
    {
        // Version 0 is passed with the crc so Unity can check the cached or downloaded bundle
        // against it.
        _wwwCall = WWW.LoadFromCacheOrDownload(argUrl, 0, argCrc);

        float timeElasped = 0f;
        float previousProgress = 0f;
        bool _bShouldTimeout = false;
        // The timer measures a stall, not the total time: any progress change resets it. Progress
        // stuck at 0.4 for more than 30 seconds of frames times out, but a slow download that
        // keeps moving never does.
        while (!_wwwCall.isDone)
        {
            if (_wwwCall.progress == previousProgress)
            {
                timeElasped += Time.deltaTime;
                if (timeElasped > DEFAULT_TIMEOUT)
                {
                    _bShouldTimeout = true;
                    break;
                }
            }
            else
            {
                timeElasped = 0f;
                previousProgress = _wwwCall.progress;
            }
            // yield and wait until this is download the asset
            yield return new WaitForEndOfFrame();
        }

        if (!_bShouldTimeout && string.IsNullOrEmpty(_wwwCall.error))
        {
            _assetBundle = _wwwCall.assetBundle;

            if (_shouldAbort)
            {
                _assetBundle.Unload(true);
            }
            else
            {
                // The load stage runs as its own coroutine, and this one waits for it to set
                // _isDone at its end.
                if (_downloadOnly==false)
                {
                    AssetManager.Instance.AssetManagerUnity.StartCoroutine(DoLoadScene());
                    while (!_isDone)
                    {
                        yield return new WaitForEndOfFrame();
                    }
                }
                else
                {
                    // Download-only mode waits until every dependency reports done, then reports
                    // success without loading the scene. A null list skips the wait.
                    while (_dependencies != null)
                    {
                        int depReadyCount = 0;
                        for (int i = _dependencies.Count - 1; i >= 0; i--)
                        {
                            if (_dependencies[i].IsDone())
                            {
                                ++depReadyCount;
                            }
                        }
                        // With 3 dependencies and 2 done, 3 > 2, so the loop waits another frame.
                        if (_dependencies.Count > depReadyCount)
                        {
                            yield return new WaitForEndOfFrame();
                        }
                        else
                        {
                            break;
                        }
                    }

                    if (_shouldAbort)
                    {
                        _assetBundle.Unload(true);
                    }
                    else
                    {
                        AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.NONE);
                    }
                }
            }
        }
        else
        {
            // Timeouts also arrive here, with a possibly empty error text.
            gtLogger.LogError(_wwwCall.error + " name: " + argUrl);
            if (!_shouldAbort)
            {
                // A CRC mismatch is recognised by the error text; timeouts always report
                // DOWNLOAD_ERROR.
                if (!_bShouldTimeout && _wwwCall.error.Contains("CRC Mismatch"))
                {
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.CRC_MISMATCH);
                }
                else
                {
                    AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.DOWNLOAD_ERROR);
                }
            }
        }

        // Runs after success, abort and error alike, releasing the request and marking the process
        // done.
        _wwwCall.Dispose();
        _wwwCall = null;
        _isDone = true;
    }
    
    public void LoadScene()
    {
        // Kept in _doLoadCoroutine so SceneProcessRetry can stop it.
        _doLoadCoroutine = DoLoadScene();
        AssetManager.Instance.AssetManagerUnity.StartCoroutine(_doLoadCoroutine);
        return;
    }

    private IEnumerator DoLoadScene()
    {
        _isDone = false;
        while (_dependencies != null)
        {
            int depReadyCount = 0;
            for (int i = _dependencies.Count - 1; i >= 0; i--)
            {
                if (_dependencies[i].IsDone())
                {
                    ++depReadyCount;
                }
            }

            if (_dependencies.Count > depReadyCount)
            {
                yield return new WaitForEndOfFrame();
            }
            else
            {
                break;
            }
        }

        // Each dependency whose Asset() is null but whose bundle still exists has all its assets
        // loaded asynchronously, one after another, before the scene loads.
        if (_dependencies != null)
        {
            for (int i = _dependencies.Count - 1; i >= 0; i--)
            {
                if (_dependencies[i].Asset() == null && _dependencies[i].AssetBundle())
                {
                    AssetBundleRequest dependAssetRequest = _dependencies[i].AssetBundle().LoadAllAssetsAsync();
                    yield return dependAssetRequest;
                }
            }
        }

        AsyncOperation assetRequest = null;
        // The scene is loaded by name, either added to the open scenes or replacing them.
        if (_additiveLoad)
        {
            assetRequest = Application.LoadLevelAdditiveAsync(_name);
        }
        else
        {
            assetRequest = Application.LoadLevelAsync(_name);
        }

        yield return assetRequest;

        // Abort is checked only after the scene load finishes; Unload(true) also unloads objects
        // loaded from the bundle.
        if (_shouldAbort)
        {
            _assetBundle.Unload(true);
        }
        else
        {
            AssetManager.Instance.OnAssetLoadFinish(this, AssetManager.ErrorCodeType.NONE);
        }
        _isDone = true;
    }
}
