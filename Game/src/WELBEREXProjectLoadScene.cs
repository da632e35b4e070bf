/*
 * A load scene that adds an asset-updater state on top of gtLoadScene, setting it to CheckNeeded
 * once the base Start has run. Update defers to the base class, and updateCheckCb is the result
 * callback that sets the state afterwards. When the scene object is destroyed, it tears down the
 * UIBoot singleton if one exists.
 */
using UnityEngine;
using pellaNo.Manager;
using pellaNo.Objects;

public class WELBEREXProjectLoadScene : gtLoadScene {
    
    public bool doLoadTest = false;

    private enum ELoadStage {
        SetDeviceID,
        Network,
        CheckForUpdates,
        WaitForServerResponse,
        LoadBundles,
        /// <summary>
        /// Disabled is pinned to 99, apart from the consecutive values of the other stages.
        /// </summary>
        Disabled = 99,
    }

    public enum EAssetUpdaterState {
        kAssetUpdaterState_None,
        kAssetUpdaterState_CheckNeeded,
        kAssetUpdaterState_Checking,
        kAssetUpdaterState_CheckFailed,
        kAssetUpdaterState_CheckSucceeded,
        kAssetUpdaterState_Downloading,
        kAssetUpdaterState_Complete,
        kAssetUpdaterState_Count
    }
    public EAssetUpdaterState m_assetUpdaterState;

    public override void Start() {
        base.Start();
        m_assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckNeeded;
    }

    void updateCheckCb(bool success, int numAssets, string updateTitle, string updateMsg, object pAppJSONNode) {
        if (success == true) {
            m_assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckSucceeded;
        } else {
            m_assetUpdaterState = EAssetUpdaterState.kAssetUpdaterState_CheckSucceeded;
        }
    }

    public override void Update() {
        base.Update();
    }


    public void OnDestroy() {
        if (gtSingleton<UIBoot>.Exists()) {
            gtSingleton<UIBoot>.Destroy();
        }
    }
}
