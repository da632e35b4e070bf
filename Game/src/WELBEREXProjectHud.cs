/*
 * Shows the active project's performance rating on a progress bar, along with the current location
 * name. Start caches whichever project is active at that moment and sets the location text once.
 * Update then refreshes the bar only when the rating changes, and only while the 'has_project'
 * variable is nonzero.
 */
using UnityEngine;
using pellaNo;
using pellaNo.UI;
using pellaNo.GameSystems;
using pellaNo.Objects;

public class WELBEREXProjectHud : gtUIObject {
    public WELBEREXMultiProgressBarUIObject projectHud;
    public gtUIText locationText;
    public gtUIText timeText;
    public gtUIText SongTitleUI;

    ProjectInstance currentProject;

    /// <summary>
    /// Starts below any non-negative rating, so the first Update with a project pushes the rating
    /// to the bar.
    /// </summary>
    private float oldProjectPerformanceRating = -1.0f;

    public new void Start() {
        base.Start();
        if (locationText != null)
            locationText.Start();

        currentProject = gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.CurrActiveProject;
        SetLocation();
    }

    public void Update() {
        if (gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0) {
            if (currentProject != null) {
                if (!Mathf.Approximately(oldProjectPerformanceRating, currentProject.basicData.performanceRating)) {
                    oldProjectPerformanceRating = currentProject.basicData.performanceRating;
                    projectHud.SetValue(oldProjectPerformanceRating, 1.0f);
                }
            }
        }
    }

    void SetLocation() {
        // Without an active project, neither locationText nor the current location is checked for
        // null, so both must exist.
        if (gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0) {
            Location location = pellaNo.Manager.gtGameManager.currentLocation;
            if (location != null && !string.IsNullOrEmpty(location.LocationName) && locationText != null) {
                locationText.text.text = location.LocationName;
            } else if (locationText != null) {
                locationText.text.text = "Unknown";
            }
        } else {
            locationText.text.text = pellaNo.Manager.gtGameManager.currentLocation.LocationName;
        }
    }
 // Sets the Song Title over the Hud meter
    public void setSongTitle(string newTitleText)
    {
        SongTitleUI.SetText(newTitleText);
    }
}
