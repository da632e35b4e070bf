/*
 * A singleton whose constructor loads the boot UI root prefab, choosing the non-HD prefab on
 * low-memory devices, keeps that root across scene loads and initializes its UIBootController.
 * Boot code reports each stage through the IncLoadingProgressFor methods, each adding a fixed
 * fraction to the controller's progress. ShowAlert places a confirmation box under the same root,
 * and Cleanup destroys the root.
 */
using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;


public class UIBoot : gtSingleton<UIBoot>
{
    public UIRoot UiRoot2d { get; private set; }
    UIBootController _bootController;
    public UIBootController BootController { get { return _bootController; } }

    private static readonly string bootUiPrefabPath = "Prefabs/UI/UiBoot";
    private static readonly string bootUIPrefabPathHD = "Prefabs/UI/UiBootHD";

    public UIBoot()
    {
        Setup2dUi();
    }

    protected override void Init()
    {
        base.Init();
    }

    void Setup2dUi()
    {
        UIRoot root = null;

        bool lowMemory = DeviceTargetingUtil.DeviceHasLowMemory();

        if (lowMemory)
        {
            // Low-memory devices get the non-HD prefab; all others get the HD one.
            root = (UIRoot)Resources.Load(bootUiPrefabPath, typeof(UIRoot));
        }
        else
        {
            root = (UIRoot)Resources.Load(bootUIPrefabPathHD, typeof(UIRoot));
        }

        if (root)
        {
            this.UiRoot2d = (UIRoot)GameObject.Instantiate(root);
            GameObject.DontDestroyOnLoad(this.UiRoot2d.gameObject);
            _bootController = this.UiRoot2d.GetComponent<UIBootController>();
            // The prefab must carry a UIBootController, because Initialize is called on it without
            // a check.
            _bootController.Initialize();
        }
        else
        {
            gtLogger.LogError("Could not find a UiRoot2d prefab!");
        }
    }

    protected override void Cleanup()
    {
        base.Cleanup();

        GameObject.Destroy(this.UiRoot2d.gameObject);
    }

    public Window ShowAlert(string header, string body, string btnText, EventDelegate btnCallback)
    {
        // Returns null when the prefab can't be loaded, so callers must handle a null Window.
        ConfirmationBox boxprefab = (ConfirmationBox)Resources.Load("Prefabs/UI/Windows/ConfirmationBox", typeof(ConfirmationBox));
        if (!boxprefab)
        {
            return null;
        }

        ConfirmationBox box = GameObject.Instantiate(boxprefab) as ConfirmationBox;
        box.transform.parent = UiRoot2d.transform;
        // Zero position and unit scale reset the instance after it is moved under the root.
        box.transform.position = Vector3.zero;
        box.transform.localScale = Vector3.one;

        box.Init(header, body, btnText, btnCallback, true);

        // Puts the box and all of its children on the Default layer.
        WELBEREXUtilities.SetLayerRecursively(box.gameObject, LayerMask.NameToLayer("Default"));

        return box;
    }

    public void IncLoadingProgressForStateChange()
    {
        // If each stage below reports once, the steps add up to 0.25 (0.01 + 0.01 + 0.05 + 0.04 +
        // 0.04 + 0.1); the user-select stage adds nothing.
        BootController.IncLoadingProgress(0.01f);
    }

    public void IncLoadingProgressForStateUserSelect()
    {

    }

    public void IncLoadingProgressForAppProtos()
    {
        BootController.IncLoadingProgress(0.01f);
    }

    public void IncLoadingProgressForUserLoaded()
    {
        BootController.IncLoadingProgress(0.05f);    
    }

    public void IncLoadingProgressForSDLDownloaded()
    {
        gtSingleton<UIBoot>.Instance.BootController.IncLoadingProgress(.04f);
    }

    public void IncLoadingProgressForGtGameManager()
    {
        gtSingleton<UIBoot>.Instance.BootController.IncLoadingProgress(.04f);
    }

    public void IncLoadingProgressForLoadComplete()
    {
        gtSingleton<UIBoot>.Instance.BootController.IncLoadingProgress(0.1f);
    }
}
