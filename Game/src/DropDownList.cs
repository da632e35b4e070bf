/*
 * A toggled language list. Init stores the callback target and method name, the frame's default
 * size, the icon's rotation and the current language. Each call to OpenDropDownList opens or
 * closes the list: opening creates one item per supported language except the current one, and
 * closing destroys them. Both paths resize the frame and reposition the grid before the open flag
 * flips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AppProtos;

[Obsolete("TODO: Delete. Seems like we're not using a dropdown for language select.", true)]
public class DropDownList : MonoBehaviour
{
    public LanguageSelectItem languageItemPrefab;
    public UIScrollView scrollview;
    public UILabel lblCurrentSelection;
    public GameObject parentBtnIcon;
    public UISprite sprDropdownFrame;
    public UIGrid gridLanguages;
    /// <summary>
    /// Zero means the item has not been measured yet; the first instantiated item sets it.
    /// </summary>
    private Vector3 _itemSize = Vector3.zero;
    private Vector3 _defaultBgSize = Vector3.zero;
    private Vector3 _defaultIconRotation = Vector3.zero;
    private MonoBehaviour _callbackTarget;
    private string _callbackMethodName;
    private List<LanguageSelectItem> _currentList = new List<LanguageSelectItem>();
    private string _currentLanguage = string.Empty;
    private bool _isOpen;

    private void OnLanguageItemSelect(string argLanguage)
    {
        this._currentLanguage = argLanguage;
        this.lblCurrentSelection.text = argLanguage;
        // Choosing a language toggles the list, which closes it when it is open.
        this.OpenDropDownList();
    }

    public void OpenDropDownList()
    {
        if (!this._isOpen)
        {
            for (int i = 0; i < StaticDataManager.Instance.SupportedLanguages.Count; i++)
            {
                SupportedLanguage language = StaticDataManager.Instance.SupportedLanguages[i];
                // The current language is left out, so the list holds one item fewer than the
                // supported languages.
                if (language.internalName != this._currentLanguage)
                {
                    LanguageSelectItem item = UnityEngine.Object.Instantiate<LanguageSelectItem>(this.languageItemPrefab);
                    item.transform.parent = this.gridLanguages.transform;
                    item.transform.localScale = Vector3.one;
                    if (this._itemSize == Vector3.zero)
                    {
                        // Measures only the first item and uses its height as the grid's cell
                        // height for all items.
                        this._itemSize = NGUIMath.CalculateRelativeWidgetBounds(item.transform).size;
                        this.gridLanguages.cellHeight = this._itemSize.y;
                    }
                    // Each item gets a delegate to the method stored by Init, expecting a
                    // SupportedLanguage argument.
                    EventDelegate delegate2 = new EventDelegate();
                    delegate2.target = this._callbackTarget;
                    delegate2.methodName = this._callbackMethodName;
                    delegate2.parameters[0].expectedType = typeof(SupportedLanguage);
                    item.Init(language, delegate2);
                    item.dragScrollview.scrollView = this.scrollview;
                    this._currentList.Add(item);
                }
            }
        }
        else
        {
            for (int j = 0; j < this._currentList.Count; j++)
            {
                UnityEngine.Object.Destroy(this._currentList[j].gameObject);
            }
            // Replaces the list so the next opening starts empty.
            this._currentList = new List<LanguageSelectItem>();
        }
        // SizeDropDownBg reads _isOpen before it flips, so its "not open" branch sizes the frame
        // for opening.
        this.SizeDropDownBg();
        this.gridLanguages.Reposition();
        this._isOpen = !this._isOpen;
    }

    public void Init(MonoBehaviour argTarget, string argMethodName)
    {
        this._callbackTarget = argTarget;
        this._callbackMethodName = argMethodName;
        this._defaultBgSize = this.sprDropdownFrame.localSize;
        this._defaultIconRotation = this.parentBtnIcon.transform.localEulerAngles;
        this._currentLanguage = GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();
        this.lblCurrentSelection.text = this._currentLanguage;
    }

    private void SizeDropDownBg()
    {
        // When opening, the frame grows by the item height times the item count, capped at four.
        // For example, default height 40, item height 30 and 6 items give 40 + 30 × 4 = 160.
        if (!this._isOpen)
        {
            int num = 4;
            if (this._currentList.Count < num)
            {
                num = this._currentList.Count;
            }
            this.sprDropdownFrame.SetDimensions((int) this._defaultBgSize.x, (int) (this._defaultBgSize.y + (this._itemSize.y * num)));
            this.parentBtnIcon.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            // When closing, the frame returns to the size and icon rotation saved by Init.
            this.sprDropdownFrame.SetDimensions((int) this._defaultBgSize.x, (int) this._defaultBgSize.y);
            this.parentBtnIcon.transform.localEulerAngles = this._defaultIconRotation;
        }
    }
}
