/*
 * Shows a loading overlay with a rotating hint and a progress bar. Showing it sets the hint timer
 * to maxHintTime, so the first Update picks a hint at once and then a new one every maxHintTime
 * seconds, with the default text when the hint is empty. The bar is scaled by maxProgress from the
 * AssetProcess download each frame, or from SetLoadingProgress.
 */
using UnityEngine;

public class LoadingScreenMenu : MonoBehaviour
{
    public UITexture texLoadingBg;
    public UILabel lblHint;
    public Animation loadingIconAnim;
    public UISprite progressBar;

    public float maxHintTime = 5f;
    private float _currentHintTime = 5f;

    private bool _isInitialized = false;
    private AssetProcess _currentAP;

    /// <summary>
    /// Caps the bar fill: progress 0.5 gives 0.39 and a complete download gives 0.78.
    /// </summary>
    const float maxProgress = 0.78f;

    public void Initialize(AssetProcess argAp)
    {
        _currentAP = argAp;
    }

    void Update()
    {
        if (_isInitialized)
        {
            _currentHintTime += Time.deltaTime;

            if (_currentHintTime >= maxHintTime)
            {
                lblHint.text = StaticDataManager.Instance.GetRandomHint();
                _currentHintTime = 0;

                if (string.IsNullOrEmpty(lblHint.text))
                    lblHint.text = LoadingScreenManager.defaultLoadingText;
            }

            // While a download call exists, this per-frame write overwrites any value set through
            // SetLoadingProgress.
            if (_currentAP != null && _currentAP._wwwCall != null)
            {
                progressBar.fillAmount = _currentAP._wwwCall.progress * maxProgress;
            }
        }
    }

    public void ShowLoadingScreen()
    {
        _currentHintTime = maxHintTime;
        _isInitialized = true;
        gameObject.SetActive(true);
    }

    public void HideLoadingScreen()
    {
        _currentAP = null;
        _currentHintTime = 0;
        _isInitialized = false;
        gameObject.SetActive(false);
    }

    public void SetLoadingProgress(float argPercent)
    {
        progressBar.fillAmount = argPercent * maxProgress;
    }
}
