/*
 * Base class for HUD panels. Enable and Disable set IsEnabled and activate or deactivate the game
 * object. DebugToggleHud switches between the two. Awake and Start are empty virtual hooks for
 * subclasses.
 */
using pellaNo;
using UnityEngine;

public abstract class Hud : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    /// <summary>
    /// Ignores its arguments, flips the HUD's state and always returns an empty string.
    /// </summary>
    protected string DebugToggleHud(int cmdName, string[] args)
    {
        if (this.IsEnabled)
        {
            this.Disable();
            return string.Empty;
        }
        this.Enable();
        return string.Empty;
    }

    /// <summary>
    /// Subclasses that override this should call the base so IsEnabled and the active state stay in
    /// step.
    /// </summary>
    public virtual bool Disable()
    {
        this.IsEnabled = false;
        base.gameObject.SetActive(false);
        return true;
    }

    public virtual bool Enable()
    {
        this.IsEnabled = true;
        base.gameObject.SetActive(true);
        return true;
    }

    protected virtual void Start()
    {
    }

    public bool IsEnabled { get; protected set; }
}
