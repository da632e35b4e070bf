/*
 * Shows one language entry in a list of choices. Init stores the language, binds the click
 * delegate with this item as its first argument and fills the label from the localized key.
 * SetCurrentLanguage toggles the marker icon and SetSelected swaps the background tint, separately
 * from each other.
 */
using AppProtos;
using UnityEngine;

/// <summary>
/// Menu item in UI_options_language_select
/// </summary>
public class LanguageSelectItem : MonoBehaviour
{
    public UILabel lblLanguage;
    public UIDragScrollView dragScrollview;
    public UISprite sprItemBg;
    public UISprite sprSelectedIcon;
    public UIButton btnSelect;

    private SupportedLanguage _languageData;
    private Color _defaultColor = new Color32(196, 231, 227, 255);
    private Color _selectedColor = new Color32(47, 240, 219, 255);

    public SupportedLanguage LanguageData
    {
        get
        {
            return _languageData;
        }
    }

    public void Init(SupportedLanguage argLanguage, EventDelegate argDelegate)
    {
        sprSelectedIcon.enabled = false;

        _languageData = argLanguage;
        // This writes into the passed delegate's first parameter, so the delegate must have at
        // least one parameter; the click handler then receives this item.
        argDelegate.parameters[0].value = this;
        EventDelegate.Add(btnSelect.onClick, argDelegate);
        lblLanguage.text = Localization.Get(argLanguage.locKey);
    }

    public void SetCurrentLanguage(bool argCurrent)
    {
        sprSelectedIcon.enabled = argCurrent;
    }

    public void SetSelected(bool argSelected)
    {
        if (argSelected)
            sprItemBg.color = _selectedColor;
        else
            sprItemBg.color = _defaultColor;
    }
}
