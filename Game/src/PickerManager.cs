/*
 * Tracks a single current picker. OpenPicker activates an initialized picker when no picker is
 * current and locks the scene camera for modal ones. ClosePicker deactivates the current picker
 * and unlocks the camera right away, but clears the current slot only when that picker's
 * onCloseComplete fires.
 */
using UnityEngine;
using pellaNo.GameSystems;
using pellaNo.Objects;

public class PickerManager : gtSingleton<PickerManager>
{

    #region PUBLIC METHODS

    #region CONSTRUCTION
    /// <summary>
    /// Construction. 
    /// </summary>
    public PickerManager()
    {
    }
    #endregion CONSTRUCTION

    #region MUTATORS
    /// <summary>
    /// Opens the picker, closing the current picker first if there is one.
    /// </summary>
    /// <param name="window"></param>
    public bool OpenPicker(Picker window)
    {
        // A picker opens here only when the slot is empty. Otherwise the current picker's Close is
        // called and OpenPicker is called again with the same window.
        if (window && window.IsInitialized && currentPicker == null)
        {
            currentPicker = window;
            window.gameObject.SetActive(true);
            if(window.IsModal)
            {
                WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(true);
            }
            return true;
        }

      currentPicker.Close();
      return OpenPicker(window);
    }

    /// <summary>
    /// ClosePicker 
    /// </summary>
    /// <param name="window"></param>
    public bool ClosePicker(Picker window)
    {
        if (currentPicker == null)
        {
            gtLogger.LogError("There are no pickers currently active. Cannot close what isn't active.");
            return false;
        }

        if (window && IsWindowActive(window))
        {
            // currentPicker stays set until onCloseComplete fires, so until then GetCurPicker
            // still returns this picker and OpenPicker treats the slot as taken.
            if (window && currentPicker == window)
            {
                currentPicker.gameObject.SetActive(false);
                if(window.IsModal)
                {
                    WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(false);
                }

                EventDelegate.Add(window.onCloseComplete, new EventDelegate(delegate()
                {
                    currentPicker = null;
                }));
                return true;
            }
            else
            {
                gtLogger.LogError("Cannot close picker: " + window.name + ". Is not the active picker.");
            }
        }

        return false;
    }
    #endregion MUTATORS

    #region ACCESSORS
    public Picker GetCurPicker()
    {
        return currentPicker;
    }    
    #endregion ACCESSORS
    #endregion PUBLIC METHODS

    #region PRIVATE MEMBERS

    /// <summary>
    /// Reference comparison with currentPicker, so only the current picker counts as active.
    /// </summary>
    private bool IsWindowActive(Window window)
    {
        if (currentPicker == window)
        {
            return true;
        }

        return false;
    }
    private Picker currentPicker = null;


    #endregion PRIVATE MEMBERS
}
