/*
 * Drives a timed loading overlay. ShowLoadingScreen starts a five-second minimum display.
 * Initialize attaches an optional asset download whose progress fills the bar up to 78%. Each
 * frame the label fades in, and once both the timer and the download are done the overlay asks
 * LoadingScreenManager to hide it. SetUpFadeTransition saves the game's transition duration, which
 * HideLoadingScreen restores.
 */
using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;
using System;
using UnityEngine;

public class CinematicTransition : MonoBehaviour
{
    /// <summary>
    /// The bar never shows more than 78% from download progress, leaving room for the rest of
    /// loading.
    /// </summary>
    private const float maxProgress = 0.78f;
    private const float minDisplayTime = 5f;
    public UISprite texLoadingBg;
    public UILabel lblText;
    public UnityEngine.Animation loadingIconAnim;
    public UISprite progressBar;
    private bool _isInitialized;
    [HideInInspector]
    public DateTime timer;
    private TimeSpan delta;
    private AssetProcess _currentAP;
    private float prevFadeDuration;
    private float fadeSpeed = 0.3f;

    private void Update()
    {
        // The bar tracks the download only after ShowLoadingScreen and only while an asset process
        // is attached.
        if (this._isInitialized && (this._currentAP != null))
        {
            WWW _www = this._currentAP._wwwCall;
            if (_www != null)
            {
                // A download at 50% gives a fill of 0.5 × 0.78 = 0.39.
                this.progressBar.fillAmount = _www.progress * maxProgress;
            }
        }
        if (this.lblText != null)
        {
            // Moves alpha a fraction of the remaining gap toward 1 each frame, so the label eases
            // in rather than fading linearly.
            this.lblText.alpha = Mathf.Lerp(this.lblText.alpha, 1f, this.fadeSpeed * Time.deltaTime);
        }
        // Runs every frame, so hiding happens as soon as both conditions are met.
        if (this.TimerComplete())
        {
            LoadingScreenManager.Instance.HideLoadingScreen();
        }
    }

    /// <summary>
    /// Must be called before HideLoadingScreen restores prevFadeDuration; otherwise the duration is
    /// reset to the field's default of zero.
    /// </summary>
    public void SetUpFadeTransition(float duration)
    {
        this.prevFadeDuration = gtGameManager.instance.transitionInfo.transitionDuration;
        gtGameManager.instance.transitionInfo.transitionDuration = duration;
    }

    /// <summary>
    /// Same test as TimerComplete: the minimum time has passed and no unfinished asset process is
    /// attached.
    /// </summary>
    public bool loadingComplete
    {
        get
        {
            this.delta = this.timer - gtHelpers.GetUTCTime();
            return ((this.delta < TimeSpan.Zero) && ((this._currentAP == null) || this._currentAP.IsDone()));
        }
    }

    /// <summary>
    /// With no asset process there is nothing to track, so the spinner and the progress bar's
    /// parent objects are hidden.
    /// </summary>
    public void Initialize(AssetProcess argAp)
    {
        this._currentAP = argAp;
        if (argAp == null)
        {
            if (this.loadingIconAnim != null)
            {
                this.loadingIconAnim.transform.parent.gameObject.SetActive(false);
            }
            if (this.progressBar != null)
            {
                this.progressBar.transform.parent.gameObject.SetActive(false);
            }
        }
        if (this.lblText != null)
        {
            this.lblText.alpha = 0f;
        }
    }

    public void ShowLoadingScreen()
    {
        this._isInitialized = true;
        base.gameObject.SetActive(true);
        // Sets the earliest moment the overlay may close, five seconds from now in UTC.
        this.timer = gtHelpers.GetUTCTime().AddSeconds(minDisplayTime);
        if (this.lblText != null)
        {
            this.lblText.alpha = 0f;
        }
    }

    public void HideLoadingScreen()
    {
        // Does nothing until the timer has run out and the download has finished, so early calls
        // are ignored.
        if (this.TimerComplete())
        {
            this._currentAP = null;
            this._isInitialized = false;
            base.gameObject.SetActive(false);
            // Restores the duration that SetUpFadeTransition replaced.
            gtGameManager.instance.transitionInfo.transitionDuration = this.prevFadeDuration;
        }
    }

    /// <summary>
    /// True only when the display time is over and the asset process is null or done. For example,
    /// a download finishing after 2 s still waits until 5 s.
    /// </summary>
    public bool TimerComplete()
    {
        this.delta = this.timer - gtHelpers.GetUTCTime();
        bool flag = true;
        if ((this._currentAP != null) && !this._currentAP.IsDone())
        {
            flag = false;
        }
        return ((this.delta < TimeSpan.Zero) && flag);
    }

    /// <summary>
    /// Scales like Update: an argument of 1 gives a fill of 0.78.
    /// </summary>
    public void SetLoadingProgress(float argPercent)
    {
        this.progressBar.fillAmount = argPercent * maxProgress;
    }
}
