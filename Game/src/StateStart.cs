/*
 * Sends the init request and applies the reply. It stores the response on the boot machine, copies
 * server URLs into static data, applies the low-memory and low-CPU overrides, can start an Android
 * network plugin, and syncs the server time. Status OK moves to the splash screen. Maintenance
 * reports an error and leaves the boot here. An unrecognized status switches the host to the
 * override URL and runs Enter again. A failed request also continues to the splash screen.
 */
using AppProtos;
using UnityEngine;

/// <summary>
/// This state starts the server communication to retreive init and login information
/// </summary>
public class StateStart : State
{
    public StateStart()
    {
    }

    override public void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();
            
        RestInit restInit = new RestInit(SuccessInit, FailureInit);
        NetworkRestCenter.Instance.Execute(restInit);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
    }

    void SuccessInit(RestInit restInit)
    {
        InitResponse initResponse = restInit.PayloadReply;
        ((BootFSM)manager).InitResponse = initResponse;

        // Later states read these values; for example, the movie download builds its URLs from
        // AssetBaseUrl.
        StaticDataManager.Instance.AssetBaseUrl = initResponse.assetBaseUrl;
        StaticDataManager.Instance.UpdateClientUrl = initResponse.updateClientUrl;
        StaticDataManager.Instance.NewsBaseUrl = initResponse.newsBaseUrl;
        StaticDataManager.Instance.LocationManifestUrl = initResponse.locationAssetS3Path;

        // The reply can only turn these overrides on, never off.
        if (initResponse.lowMemory)
        {
            DeviceTargetingUtil.SetLowMemoryOverride(true);
        }

        if (initResponse.lowCpu)
        {
            DeviceTargetingUtil.SetLowCPUOverride(true);
        }

        if (initResponse.enablePacketZoom)
        {
            // These calls reach Java classes by name, so they need the matching Android library in
            // the build.
            AndroidJavaClass packetZoom = new AndroidJavaClass("com.packetzoom.speed.PacketZoomClient");
            packetZoom.CallStatic("init", new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"), "YOUR_PACKETZOOM_APP_ID", "YOUR_PACKETZOOM_API_KEY");
            packetZoom.CallStatic("setEnabled", true);
            AndroidJavaObject level = new AndroidJavaClass("com.packetzoom.speed.PZLogLevel").GetStatic<AndroidJavaObject>("pzlogDEBUG1");
            packetZoom.CallStatic("setLogLevel", level);
        }
        
        gtHelpers.SyncServerTime(initResponse.serverTime);

        if( initResponse.status == InitResponse.Status.OK )
        {
            DiskSpaceCheck.Init((float)initResponse.extraMbSpaceRequiredForApp);
            manager.RequestSwitch((int)BootFSM.StateTransition.GO_SPLASH_SCREEN);
        }
        else if (initResponse.status == InitResponse.Status.UNDER_MAINTENANCE)
        {
            Error error = new Error();
            error.message =  Error.ErrorMessage.UnderMaintenance;
            NetworkErrorHandler.Instance.HandleError(error);
        }
        else if (initResponse.status == InitResponse.Status.UNRECOGNIZED)
        {
            Network.WELBEREXNetworkManager.Instance.host = initResponse.apiUrlOverride;
            // Re-entering sends a fresh init to the new host and advances loading progress again;
            // this repeats for every unrecognized reply.
            Enter(null);
        }

        // This runs for every status, including the re-entry path; GetInt returns 0 when the key
        // is absent, so only the first run writes 1.
        if (PlayerPrefs.GetInt("firstboot") == 0)
        {
            PlayerPrefs.SetInt("firstboot", 1);
            PlayerPrefs.Save();
        }
    }

    void FailureInit(Error error)
    {
        // When init fails, boot goes on to the splash screen without any server settings.
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_SPLASH_SCREEN);
    }
}
