/*
 * Init activates the spinner object and plays its rotation tween forward; Hide only deactivates
 * the object.
 */
using UnityEngine;

/// <summary>
/// 加载旋转器
/// </summary>
public class LoadingSpinner : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before Init is called, since Init plays it directly.
    /// </summary>
    public TweenRotation tweenRotation;

    #region life cycle
    public void Init()
    {
        gameObject.SetActive(true);
        tweenRotation.PlayForward();
    }
    #endregion

    #region action
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
