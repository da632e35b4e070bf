/*
 * Fills one goal row. SetQuestGoalInfo hides the travel and availability parts first. It then sets
 * the checkbox sprites from completion and writes the goal's name, with a progress count for
 * multi-step goals. LocationCheck shows a travel button with its cost for incomplete goals that
 * point to a known location; clicking it starts a scene transition to that location's asset.
 */
using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;
using AppProtos;

public class GoalInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel descriptonLbl;
    [SerializeField]
    private UISprite checkBoxImg;
    [SerializeField]
    private UISprite checkMarkImg;
    [SerializeField]
    private UIButton travelBtn;
    [SerializeField]
    private UISprite travelBtnImg;
    [SerializeField]
    private UILabel travelCostLbl;
    [SerializeField]
    private UISprite travelCostImg;
    [SerializeField]
    private GameObject travelGo;
    [SerializeField]
    private GameObject availableGo;
    private const string _planeSpriteName = "icn_Plane";
    private const string _lockedSpriteName = "icn_Unlock";
    private const string _checkBoxEmpty = "spr_CheckBoxBlank";
    private const string _checkBoxComplete = "spr_CheckBoxGreen";

    private void AvailabilityCheck(ActiveGoal goal)
    {
    }

    private bool IsGoalAvailable(ActiveGoal goal)
    {
        if (goal.currentStatus == GoalStatus.Incomplete)
        {
        }
        return false;
    }

    /// <summary>
    /// Compares hashes of the goal type name and "location", so a match means equal hashes.
    /// </summary>
    private bool IsLocationGoal(ActiveGoal goal)
    {
        int num = gtHelpers.Hash("location");
        return (gtHelpers.Hash(goal.linkedGoal.goalTypeName) == num);
    }

    private void LocationCheck(ActiveGoal goal)
    {
        // Incomplete goals whose location id appears in the location table get the travel button.
        if ((goal.currentStatus != GoalStatus.Complete) && StaticDataManager.Instance.LocationById.ContainsKey((uint) goal.linkedGoal.locationId))
        {
            AppProtos.Location loc = StaticDataManager.Instance.LocationById[(uint) goal.linkedGoal.locationId];
            if (loc != null)
            {
                this.travelGo.SetActive(true);
                this.travelBtnImg.spriteName = "icn_Plane";
                // The button shows but stays disabled while the tutorial locks the Travel menu.
                this.travelBtn.isEnabled = !WELBEREXTutorialManager.Instance.IsAppLocked(BtnOpenMenu.eMenuType.Travel);
                Cost cost = null;
                // TryGetValue leaves cost null for an unknown id, and then neither the cost nor
                // the click handler is set.
                StaticDataManager.Instance.CostById.TryGetValue(loc.costId, out cost);
                if (cost != null)
                {
                    this.travelCostLbl.text = cost.quantity.ToString();
                    // The cost icon's sprite name is "icn_" followed by the cost type's name.
                    this.travelCostImg.spriteName = "icn_" + cost.type.ToString();
                    // The handler captures this goal's location, so a click travels to the asset
                    // of the location shown at setup time.
                    EventDelegate.Add(this.travelBtn.onClick, new EventDelegate(delegate {
                        if (loc != null)
                        {
                            HudManager.Instance.ProgressHud.SetSettingsEnabled(true);
                            gtGameManager.StartSceneTransition(loc.asset);
                        }
                    }));
                }
            }
        }
    }

    public void SetQuestGoalInfo(ActiveGoal goal)
    {
        // Both travel parts start hidden and only LocationCheck shows the travel part again.
        this.travelGo.SetActive(false);
        this.availableGo.SetActive(false);
        if (goal.currentStatus == GoalStatus.Complete)
        {
            this.checkMarkImg.cachedGameObject.SetActive(true);
            this.checkBoxImg.spriteName = "spr_CheckBoxGreen";
        }
        else
        {
            this.checkMarkImg.cachedGameObject.SetActive(false);
            this.checkBoxImg.spriteName = "spr_CheckBoxBlank";
        }
        this.descriptonLbl.text = goal.linkedGoal.localizedName;
        // Goals needing more than one step show progress, for example "Name (2/5)"; single-step
        // goals show only the name.
        if (goal.linkedGoal.goalCompletionRequirement > 1)
        {
            this.descriptonLbl.text = this.descriptonLbl.text + " (" + goal.progressCount.ToString() + "/" + goal.linkedGoal.goalCompletionRequirement.ToString() + ")";
        }
        this.LocationCheck(goal);
    }
}
