/*
 * Provides an on-screen harness for the manager. "Load Asset" requests two bundles from the
 * persistent data path with fixed CRCs, the label shows download progress, and "Unload Asset"
 * releases one bundle and purges unused objects.
 */
using UnityEngine;
using System.IO;

public class AssetManagerTest : MonoBehaviour
{
    private AssetProcess _currentAp = null;

    private float loadProgress;

    private string assetName = "car3.UNITY3D";
    private string assetName2 = "testCourse.UNITY3D";


    private AssetProcess[] assetsToLoad = new AssetProcess[2];

    private void Start()
    {
        string url = "file://" + Application.persistentDataPath + Path.DirectorySeparatorChar + assetName;
        // Progress arrives for the manager's current process, and UpdateUI displays that
        // process.
        AssetManager.Instance.RegisterProcess(UpdateUI);
    }

    public void OnGUI()
    {
        if (_currentAp != null)
        {
            GUI.Label(new Rect(10, 100, 300, 50), "Loading progress : " + loadProgress);
        }

        if (GUI.Button(new Rect(500, 10, 100, 50), "Load Asset"))
        {
            string url = "file://" + Application.persistentDataPath + Path.DirectorySeparatorChar + assetName2;

            // A second request while the first is in flight is only queued, so progress keeps
            // reporting the first.
            _currentAp = AssetManager.Instance.LoadAsset(url, 3669459409, LoadSuccess, LoadFail);
            assetsToLoad[0] = _currentAp;

            url = "file://" + Application.persistentDataPath + Path.DirectorySeparatorChar + assetName;
            assetsToLoad[1] = AssetManager.Instance.LoadAsset(url, 764608657, LoadSuccess, LoadFail);
        }

        if (GUI.Button(new Rect(800, 10, 100, 50), "Unload Asset"))
        {
            string url = "file://" + Application.persistentDataPath + Path.DirectorySeparatorChar + assetName;
            // Drops a single reference, so the bundle stays loaded until all references taken by
            // earlier presses are released.
            AssetManager.Instance.UnloadAsset(url, false);
            AssetManager.Instance.UnloadAssets(); //this will remove all unused objects
        }
    }

    public void UpdateUI(AssetProcess ap)
    {
        // Reads the reported process; _wwwCall becomes null once a load completes.
        if (ap == null || ap._wwwCall == null) return;
        // Scales WWW progress from 0–1 to a percentage, e.g. 0.42 becomes 42.
        loadProgress = ap._wwwCall.progress*100f;
        Debug.Log(ap._wwwCall.url + " progress : " + loadProgress);
    }

    private void LoadSuccess(AssetProcess ap)
    {
        Debug.Log("Loaded " + ap.Asset().name + " loaded!");

        // After the first bundle finishes, the label switches to tracking the second one.
        if (ap != assetsToLoad[1])
        {
            _currentAp = assetsToLoad[1];
            Debug.Log("new asset process : " + _currentAp._wwwCall.url);
        }
    }

    private void LoadFail(AssetProcess ap)
    {
        Debug.Log("Failed to load " + ap.Asset().name);
    }
}
