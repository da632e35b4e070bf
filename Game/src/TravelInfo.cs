/*
 * Fills one travel-destination row with a localized header and with a description listing the
 * distinct names of the location's children. It also sets up a travel button that is either locked
 * or shows the travel cost with the given callback attached. It keeps the same pre-lock sprite in
 * travelBtnSpriteName so that the button can be restored when the row is reused. The row whose
 * asset is the WestHollywood exterior also hands its tutorial marker to the tutorial manager.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using Cost = AppProtos.Cost;
using Location = AppProtos.Location;
using pellaNo;
using pellaNo.Collections;
using pellaNo.GameSystems;

public class TravelInfo : MonoBehaviour 
{
    [SerializeField] UILabel headerLbl;
    [SerializeField] UILabel descriptionLbl;
    [SerializeField] UIButton travelBtn;
    [SerializeField] UISprite travelBtnImg;
    [SerializeField] UILabel travelCostLbl;
    [SerializeField] UISprite travelCostImg;

    // Sprite the travel button showed before the lock sprite replaced it.
    string travelBtnSpriteName;
    /// <summary>
    /// Where the tutorial's arrow points at West Hollywood's row.
    /// </summary>
    [SerializeField] TutorialMarker tutorialMarker;

	public void AssignLocation(Location loc, EventDelegate callback)
	{
        headerLbl.text = Localization.Get(loc.locationName);
        // Only an exact match on this asset name registers the marker.
        if (loc.asset == "WestHollywood_Exterior_normal")
            WELBEREXTutorialManager.Instance.SetWeHoButtonMarker(tutorialMarker);

        string description = string.Empty;
        List<Location> children = pellaNo.GameSystems.Location.GetChildrenLocations(loc.locationId);
        // The set drops repeated names, so children named A, B, A give "A, B" after localization.
        HashSet<string> locNames = new HashSet<string>();
        // With no children the description stays empty.
        if (children.Count > 0)
        {
            description = Localization.Get(children[0].locationName);
            locNames.Add(children[0].locationName);
            // Starts at 1 because the first child was added above without a leading comma.
            for (int i = 1; i < children.Count; i++)
            {
                if (!locNames.Contains(children[i].locationName))
                {
                    description = description + ", " + Localization.Get(children[i].locationName);
                    locNames.Add(children[i].locationName);
                }
            }
        }
        descriptionLbl.text = description;

        // Clearing first keeps a reused row from firing an earlier location's callback.
        if (travelBtn.onClick.Count > 0)
        {
            travelBtn.onClick.Clear();
        }

        LocationData data = gtGameScenes.GetLocationDataFromLocationId(loc.locationId);
        if (data != null)
        {
            bool locked = data.locked;
            bool meetsLevelReq = data.levelReq <= WELBEREXGameManager.Instance.Player.Level;
            // True when the var-lock is in use and its variable reads 0, which locks travel.
            bool hasVarLockAccess = data.bUseVarLock && gtVariableTable.GetValue(gtHelpers.Hash(data.varLock)) == 0;

            if (locked || !meetsLevelReq || hasVarLockAccess)
            {
                travelBtn.isEnabled = false;
                NGUITools.SetActive(travelCostImg.gameObject, false);
                NGUITools.SetActive(travelCostLbl.gameObject, false);
                // The extra check against "icn_Lock" keeps the lock sprite from being stored as
                // the original, even when the button already shows it.
                if (travelBtnSpriteName == null && travelBtnImg.spriteName != "icn_Lock")
                {
                    travelBtnSpriteName = travelBtnImg.spriteName;
                }
                travelBtnImg.spriteName = "icn_Lock";
                travelBtnImg.MakePixelPerfect();
            }
            else
            {
                travelBtn.isEnabled = true;
                NGUITools.SetActive(travelCostImg.gameObject, true);
                NGUITools.SetActive(travelCostLbl.gameObject, true);
                if (travelBtnSpriteName != null)
                {
                    travelBtnImg.spriteName = travelBtnSpriteName;
                    travelBtnImg.MakePixelPerfect();
                }

                Cost travelCost = null;
                // If no cost matches, the label keeps its old text and no handler is attached.
                StaticDataManager.Instance.CostById.TryGetValue(loc.costId, out travelCost);
                if (travelCost != null)
                {
                    travelCostLbl.text = travelCost.quantity.ToString();
                    // The sprite name is built from the enum name, e.g. Energy gives "icn_Energy".
                    travelCostImg.spriteName = "icn_" + travelCost.type.ToString();

                    EventDelegate.Add(travelBtn.onClick, callback);
                }
            }
        }

        // Update this so we can click on the button.
        NGUITools.UpdateWidgetCollider(gameObject);
	}
}
