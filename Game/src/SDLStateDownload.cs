/*
 * State that makes the static data on disk match a requested version before moving on. If the
 * current version already equals it, Enter requests the load transition at once. Otherwise a
 * coroutine started on the driver downloads a zip from the URL, replaces the staticData folder
 * with its contents and requests the load transition. On a download error it logs the error and
 * requests the error transition.
 */
using System.Collections;

public class SDLStateDownload : State
{
    private StaticDataManagerDriver _driver;

    private string _url;
    private string _version;

    public SDLStateDownload(StaticDataManagerDriver driver, string url, string version)
    {
        _driver = driver;

        _url = url;
        _version = version;
    }

    public override void Enter(State previousState)
    {
        string staticDataVersion = StaticDataManager.Instance.GetVersion();
        // Plain string equality, so any difference, older or newer, triggers a download.
        if (_version == staticDataVersion)
        {
            manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_LOAD);
        }
        else
        {
            // The driver runs the coroutine, so Enter returns before the download finishes.
            _driver.StartCoroutine(DownloadCo());
        }
    }
    
    private IEnumerator DownloadCo()
    {
        UnityEngine.WWW request = new UnityEngine.WWW(_url);

        // Yielding the WWW suspends the coroutine until the request completes.
        yield return request;

        // An empty error means the download succeeded.
        if (string.IsNullOrEmpty(request.error))
        {     
            // inc loading progress for the downloaded static data.
            pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForSDLDownloaded();

            // removes the static data folder that is on the disk from previous download.
            LocalStorageUtil.RemoveDir( "staticData" );

            // create empty static data folder.
            LocalStorageUtil.MakeDir( "staticData" );
            
            // saves the zipfile as files inside the static data folder.
            LocalStorageUtil.Push( "staticData" );
            // The unzip runs between Push and Pop, so the extracted files go into the freshly made
            // staticData folder.
            LocalStorageUtil.UnzipAndSaveZipData( request.bytes );
            LocalStorageUtil.Pop();

            manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_LOAD);           
        }
        else
        {
            gtLogger.LogError(request.error + " " + request.url);         
            manager.RequestSwitch((int)StaticDataManager.StateTransition.GO_ERROR);
        }

        // The request is disposed on both paths, after the transition has been requested.
        request.Dispose();
    }
    
    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
    }
}
