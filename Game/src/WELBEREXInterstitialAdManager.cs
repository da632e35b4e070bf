/*
 * Decides when an interstitial ad may be shown. A single static instance records a boot time in
 * Initialize. It blocks ads for players who have monetized, who have not finished the tutorial or
 * who are not allowed interstitials. It also enforces a delay after boot and a delay between ads.
 * Initialize must run before DisplayAd, and it hooks ad completion and failure so that the next ad
 * is prefetched and finished views are logged to the server.
 */
using System;
using AppProtos;

public sealed class WELBEREXInterstitialAdManager
{
     // Variables

     private uint bootDelaySeconds = 5 * 60;
     private uint adDelaySeconds = 5 * 60;
     private uint bootTimeSeconds;
     private bool bIsTutorialFinished;
     private bool bHasPlayerMonetized;
     private uint lastAdDisplayTimeSeconds;

     // Singleton -------------------

     private WELBEREXInterstitialAdManager()
     { }

     static readonly
     WELBEREXInterstitialAdManager instance = new WELBEREXInterstitialAdManager();
     public static WELBEREXInterstitialAdManager Instance { get { return instance; } }

     // Properties --------------

     public bool IsTutorialFinished { set { bIsTutorialFinished = value; } }

     public bool HasPlayerMonetized { get { return bHasPlayerMonetized; } set { bHasPlayerMonetized = value; } }

     // Methods ------------

     public void Initialize()
     {
          // The game constants give delays in minutes, so 5 minutes becomes 300 seconds, replacing
          // the field defaults.
          bootDelaySeconds = (uint)(StaticDataManager.Instance.GameConstants.interstitialBootDelayInMinutes * 60);
          adDelaySeconds = (uint)(StaticDataManager.Instance.GameConstants.interstitialAdDelayInMinutes * 60);
          bootTimeSeconds = gtHelpers.SecondsSince1970(false);

          // Removing each handler before adding it keeps a repeated Initialize from registering
          // the same handler twice.
          AdManager.adInterstitialComplete -= LogInterstitialFinish;
          AdManager.adInterstitialComplete += LogInterstitialFinish;

          AdManager.adInterstitialComplete -= PrefetchInterstitial;
          AdManager.adInterstitialComplete += PrefetchInterstitial;

          AdManager.adInterstitialFailed -= PrefetchInterstitial;
          AdManager.adInterstitialFailed += PrefetchInterstitial;

          // Prefetches the first ad right away rather than waiting for an ad event.
          PrefetchInterstitial(null);
     }

     private void LogInterstitialFinish(string result)
     {
          // Only a COMPLETE result is reported to the server; other results are ignored here.
          if (result == "COMPLETE")
          {
               RestLogInterstitialFinish finish = new RestLogInterstitialFinish(
                    DateTime.UtcNow,
                    delegate(SecuredNoParameterResponse.Status status)
                    {
                         CIEDebug.Assert(status == SecuredNoParameterResponse.Status.Success,
                                        "Log interstitial finish failed");
                    },
                    delegate(Error error)
                    {
                         gtLogger.LogError("Log interstitial finish failed: " + error.ToString());
                    });
               NetworkRestCenter.Instance.Execute(finish);
          }
     }

     private void PrefetchInterstitial(string result)
     {
          AdManager.Instance.PreFetchInterstitial();
     }

     public void DisplayAd()
     {
          if (bHasPlayerMonetized)
               return;

          if (!bIsTutorialFinished)
          {
               return;
          }

          if (!PlayerLoginValues.Instance.AllowInterstitials)
          {
               return;
          }

          uint nowSeconds = gtHelpers.SecondsSince1970(false);

          CIEDebug.Assert(bootTimeSeconds != 0, "InterstitialAdManager: Not initialized");
          // A boot time of zero means Initialize never ran, so no ad is shown. For example, boot
          // at 1000 s, now 1200 s and a 300 s boot delay give a delta of 200, which returns.
          uint secondsDelta = nowSeconds - bootTimeSeconds;
          if (bootTimeSeconds == 0 || secondsDelta < bootDelaySeconds)
          {
               return;
          }

          // lastAdDisplayTimeSeconds starts at zero, so the first ad passes this check because the
          // delta is the whole epoch time.
          uint adSecondsDelta = nowSeconds - lastAdDisplayTimeSeconds;
          if (adSecondsDelta < adDelaySeconds)
          {
               return;
          }

          AdManager.Instance.DisplayInterstitial();
          WELBEREXGameManager.Instance.LogAdEvent("AD_DISPLAY","MoPub","Interstitial","");
          lastAdDisplayTimeSeconds = nowSeconds;
     }

     /// <summary>
     /// Resetting the boot time restarts the boot delay and holds ads off for another
     /// bootDelaySeconds.
     /// </summary>
     public void RestartTimer()
     {
          bootTimeSeconds = gtHelpers.SecondsSince1970(false);
     }
}
