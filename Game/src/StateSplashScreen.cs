/*
 * Pushes a splash-screen storage folder, turns on path creation in the image cache, and moves to
 * the UI step at once by calling its own download callback with no data. Exit pops the folder
 * again.
 */
using AppProtos;
using pellaNo.Social;
using UnityEngine;

public class StateSplashScreen : State
{
    public StateSplashScreen()
    {

    }

    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

        LocalStorageUtil.Push("splashScreens");
        ImageCacheManager.doCreatePaths = true;
        
		OnSplashScreenDownloaded(null);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
        // Balances the Push in Enter so that later storage paths are not nested under the splash
        // folder.
        LocalStorageUtil.Pop();
    }

    void OnSplashScreenDownloaded(ImageCacheManager.ImageCacheData cacheData)
    {
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_UI);
    }
}
