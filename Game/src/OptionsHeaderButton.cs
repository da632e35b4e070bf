/*
 * One tab button of the options window, which switches the tab's own visuals and its content panel
 * together. SetSelected hides the frame, background and collider of the selected tab and shows its
 * content, touching each only if it is assigned. SetEnabled turns clicks on or off and sets the
 * disabled tint. Calling SetEnabled(true) after SetSelected(true) turns the collider back on.
 */
using UnityEngine;
using AppProtos;

/// <summary>
/// Represents a tab button in the UI_options window
/// </summary>
public class OptionsHeaderButton : MonoBehaviour
{
    public OptionsHeaderType headerType;
    public UISprite sprBtnFrame;
    public UISprite sprBtnBg;
    public UIButton btnSelect;
    public Collider btnCollider;
    public GameObject content;

    public void SetEnabled(bool argIsEnabled)
    {
        if (btnCollider != null)
        {
            btnCollider.enabled = argIsEnabled;
        }
        // If the button is disabled, make the button colors gray-scaled
        if (argIsEnabled)
        {
            btnSelect.disabledColor = Color.white;
            btnSelect.SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            btnSelect.disabledColor = Color.gray;
            btnSelect.SetState(UIButtonColor.State.Disabled, true);
        }
    }

    public void SetSelected(bool argIsSelected)
    {
        if (sprBtnBg)
        {
            sprBtnBg.enabled = !argIsSelected;
        }
        if (sprBtnFrame)
        {
            sprBtnFrame.enabled = !argIsSelected;
        }
        if (btnCollider)
        {
            // Turning off the collider stops a tab that is already selected from being clicked
            // again.
            btnCollider.enabled = !argIsSelected;
        }
        if (content)
        {
            content.SetActive(argIsSelected);
        }
    }

    public enum OptionsHeaderType
    {
        Settings,
        About,
        Social,
        Language
    }
}
