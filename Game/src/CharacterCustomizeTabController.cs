using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.UI;
using System.Collections.Generic;


/// <summary>
/// This script will update each button's text field. 
/// Allowing for quick changes to the context of a button without having to add any new prefabs.
/// </summary>
public class CharacterCustomizeTabController : MonoBehaviour
{
    /// <summary>
    /// An array containing references to each of the buttons which will control player customization
    /// </summary>
    [HideInInspector]
    public gtButton[] TabButtons;

    /// <summary>
    /// A reference to the script on the world character
    /// </summary>
    public CharacterSkinApplier targetPlayer;

    /// <summary>
    /// This member variable actual values of the newly applied skin to the character, this is the end result of all the customization options applied thus far
    /// </summary>
    public List<Dictionary<string, string>> customSkinValues = new List<Dictionary<string, string>>();

    /// <summary>
    /// A member variable to be used in the Update method to know if buttons have been updated yet
    /// </summary>
    bool updatedButtons;


    #region Initialization.

    /// <summary>
    /// Called on the first frame after the script has started
    /// </summary>
    void Start()
    {
        // Check to make sure the target player has been cached
        if (targetPlayer == null)
        {
            throw new gtException("Failed to get player Component");
        }

        // Set the button text for all of the tabs
        FillTabButtonArray();
        UpdateTabButtons(true);
        // Clearing the flag makes the next Update relabel the buttons once more without adding
        // callbacks again. It stays false until a data object with a non-null target player is
        // found.
        updatedButtons = false;
    }


    /// <summary>
    /// Loops through each member of the TabButtons array (gtButton array) and sets their text to their respective labels
    /// </summary>
    public void UpdateTabButtons(bool addCallback)
    {
        // Check for null before enumerating the array
        if (this.TabButtons != null && this.TabButtons.Length > 0)
        {
            for (int ix = 0; ix < this.TabButtons.Length; ix++)
            {
                var dataObj = TabButtons[ix].transform.GetComponent<WELBEREXCustomizeButtonDataObject>();

                // Check to make sure we don't have a null reference
                if (dataObj != null)
                {
                    // Make sure the target player has been cached
                    if (targetPlayer != null)
                    {
                        // The label uses the zero-based array index, so the first tab reads
                        // "Hairstyle #0".
                        dataObj.ButtonText = "Hairstyle #" + ix;

                        if (!string.IsNullOrEmpty(dataObj.ButtonText))
                        {
                            dataObj.updateText = true;
                            // While no button qualifies here, the flag stays false and Update
                            // retries the labelling every frame.
                            updatedButtons = true;
                        }
                    }

                    // If this method has been given the input to add callbacks, add those
                    if (addCallback)
                    {
                        // The tab index is passed as user data so the touch handler knows which
                        // tab was pressed. Callbacks are only added when addCallback is true, so
                        // Update's repeat passes never register them twice.
                        TabButtons[ix].AddCallback(ETouchEvent_Type.Up, CustomizeButton_OnTouchUp, ix);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Get and store all CharacterTabButton's children
    /// </summary>
    public void FillTabButtonArray()
    {
        // Only active children are collected, plus any gtButton on this object itself. Array order
        // follows the hierarchy, and that order sets each tab's index.
        TabButtons = transform.GetComponentsInChildren<gtButton>();
    }

    #endregion


    #region OnTouch Methods.

    /// <summary>
    /// The OnTouchUp Callback that will handle if the buttons were pressed
    /// </summary>
    /// <param name="pEvent"></param>
    public void CustomizeButton_OnTouchUp(gtEvent pEvent)
    {
        if (targetPlayer != null)
        {
            // UserData holds the index given at registration. customSkinValues must have an entry
            // at every tab index, or this lookup throws.
            int ix = (int)pEvent.UserData;
            gtLogger.Log("WELBEREXTabController", "You pressed a button holding customization {0}", customSkinValues[ix].ToString());
            return;
        }

        gtLogger.Log("WELBEREXTabController", "You pressed a button holding customization {0}, but the players is NULL", pEvent.UserData);
    }

    #endregion


    #region Update Method.

    /// <summary>
    /// Called every frame
    /// </summary>
    void Update()
    {
        if (!updatedButtons)
        {
            // Labels are refreshed only, with no callbacks, because Start already registered them.
            UpdateTabButtons(false);
        }
    }

    #endregion
}
