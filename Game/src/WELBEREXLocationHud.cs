/*
 * Shows the name of the game manager's current location in a text label once, when the object
 * starts.
 */
using UnityEngine;
using pellaNo.UI;
using pellaNo.GameSystems;
using pellaNo;
using pellaNo.Manager;

public class WELBEREXLocationHud : gtUIObject
{
    public gtUIText locationText;
    public float minWidth = 137.2f;

    /// <summary>
    /// Starts the location text and shows the current location.
    /// </summary>
    public void Start()
    {
        base.Start();
		if (locationText != null) {
			locationText.Start ();
        }
        SetLocation();
    }

    private void SetLocation()
    {
		// When the has_project variable is nonzero, a missing location or empty name falls back to
		// "Unknown".
		if(gtVariableTable.GetValue (gtHelpers.Hash("has_project")) != 0)
        {
			Location currentLocation = gtGameManager.currentLocation;
            if (currentLocation != null && !string.IsNullOrEmpty(currentLocation.LocationName) && locationText != null)
            {
				locationText.text.text = currentLocation.LocationName;
            }
            else if (locationText != null)
            {
                locationText.text.text = "Unknown";
            }
        }
        else
        {
			// Without a project, the name is written directly, with no fallback.
			Location currentLocation = gtGameManager.currentLocation;
            locationText.text.text = currentLocation.LocationName;
        }
    }

}
