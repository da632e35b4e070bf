/*
 * Shows either the location HUD or the project HUD in the bottom-left corner. At Start it chooses
 * between them from the hashed "has_project" game variable. The two Activate methods always leave
 * exactly one of the two shown.
 */
using pellaNo;
using pellaNo.Objects;
using pellaNo.UI;
using pellaNo.Manager;

public class WELBEREXBottomLeftHud : pellaNo.UI.gtUIObject {
    public WELBEREXLocationHud LocationHud;
    public WELBEREXProjectHud ProjectHud;

    public void Start()
    {
        base.Start();

        // Any non-zero value counts as having a project.
        if ( gtVariableTable.GetValue(gtHelpers.Hash("has_project")) != 0 ) {
            ActivateProjectHud();
        } else {
            ActivateLocationHud();
        }
    }

    public void ActivateLocationHud()
    {
        LocationHud.gameObject.SetActive(true);
        ProjectHud.gameObject.SetActive(false);
    }

    public void ActivateProjectHud()
    {
        LocationHud.gameObject.SetActive(false);
        ProjectHud.gameObject.SetActive(true);
    }

    public void RandomizeSongTitle() {
        // Asks the generator for a new title and shows it on the project HUD.
        ProjectHud.setSongTitle(SongTitleGenerator.Instance.getSongTitle());
    }    
}
