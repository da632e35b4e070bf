/*
 * Wraps one spawned location-option UI object with its type, level and value, and switches it
 * between a locked and an unlocked look. Colours come from the static table in
 * WELBEREXNavBtnOptions. CreateOption fills that table before it builds any option, so Lock and
 * Unlock only work after at least one CreateOption call.
 */
using UnityEngine;
using pellaNo.Objects;
public class DialogueOption
{
    public WELBEREXNavLocationOption option;

    /// <summary>
    /// The order matches the colour table in WELBEREXNavBtnOptions; Count is an end marker and has
    /// no colour.
    /// </summary>
    public enum DialogueOptionType
    {
        Orange,
        Green,
        Blue,
        Red,
        Purple,
        Yellow,
        DialogueBlue,
        DateRed,
        Locked,
        Champagne,
        Cobalt,
        Count
    }

    public enum DialogueOptionBonus
    {
        Prof,
        Rom,
        None,
        Count
    }

    /// <summary>
    /// Cobalt is the default. Unlock restores the colour of whatever type is held, so an option
    /// created as Locked stays the Locked grey after Unlock.
    /// </summary>
    public DialogueOptionType type = DialogueOptionType.Cobalt;
    public int value;
    public int level;
    public float width;
    public DialogueButtonCallback callbackFunc;
    public object callbackData;

    public DialogueOption() { }


    /// <summary>
    /// Shows the lock icon and text when they exist and paints the background with the Locked
    /// entry. The option field must already be set.
    /// </summary>
    public void Lock()
    {
        if (option.lockIcon != null)
        {
            option.lockIcon.gameObject.SetActive(true);
        }

        if (option.lockText != null)
        {
            option.lockText.gameObject.SetActive(true);
        }

        option.mainBackground.image.color = WELBEREXNavBtnOptions.dialogueOptionColours[(int)DialogueOptionType.Locked];
    }

    public void Unlock()
    {
        if (option.lockText != null)
        {
            option.lockText.gameObject.SetActive(false);
        }

        if (option.lockIcon != null)
        {
            option.lockIcon.gameObject.SetActive(false);
        }

        option.mainBackground.image.color = WELBEREXNavBtnOptions.dialogueOptionColours[(int)type];
    }

    public void Update()
    {
    }

    /// <summary>
    /// Destroys the whole spawned option GameObject; removing the wrapper from any list is left to
    /// the caller.
    /// </summary>
    public void Cleanup()
    {
        if (option != null)
        {
            GameObject.Destroy(option.gameObject);
        }
    }
}
