/*
 * Fills one real-estate row from an OwnableProperty. The row shows a header built from the root
 * location's name and the property location's name, and a price or an owned check mark. It also
 * shows a travel button that is locked or priced according to the root location's data, and a
 * banner image fetched through the image cache. AssignProperty can be called again on the same
 * row: it clears the button's old click handlers and keeps the button's pre-lock sprite in
 * travelBtnSpriteName so an unlocked assignment can restore it. The banner arrives later through
 * GetImageCb, and OnDestroy removes that pending request from the cache.
 */
using UnityEngine;
using AppProtos;
using Cost = AppProtos.Cost;
using Location = AppProtos.Location;
using pellaNo.GameSystems;
using pellaNo;
using pellaNo.Collections;

public class RealEstateInfo : MonoBehaviour
{
    [SerializeField] UILabel headerLbl;
    [SerializeField] UILabel propertyCostLbl;
    [SerializeField] UISprite propertyCostImg;
    [SerializeField] UITexture propertyBannerTxtr;

    [SerializeField] UIButton travelBtn;
    [SerializeField] UILabel travelCostLbl;
    [SerializeField] UISprite travelCostImg;
    [SerializeField] UISprite travelBtnImg;

    /// <summary>
    /// Sprite the travel button showed before its first lock; it stays null until then and is read
    /// by the unlocked branch to restore the button.
    /// </summary>
    string travelBtnSpriteName;

	public void AssignProperty(OwnableProperty property, EventDelegate callback)
	{
        // Only the first location supplies the names and the travel target, so property.locations
        // must hold at least one entry.
        Location propertyLocation = property.locations[0];

        // we need the root location for the name so we grab that here.
		Location realLocation = pellaNo.GameSystems.Location.GetRootLocation(propertyLocation.locationId);

		// realLocation is checked here for the header, and the null check below guards
		// the price and travel section.
		if (realLocation != null)
		{
			headerLbl.text = string.Format("{0}: {1}", Localization.Get(realLocation.locationName), Localization.Get(propertyLocation.locationName));
		}
        // Clearing first keeps a reused row from firing a previous property's callback; the new
        // callback is added only when travel is allowed and a cost is found.
        if (travelBtn.onClick.Count > 0)
        {
            travelBtn.onClick.Clear();
        }

        if (realLocation != null)
        {
            bool ownedProperty = false;
            // The property counts as owned if any of its locations is in the player's owned set;
            // the loop stops at the first match.
            for (int i = 0; i < property.locations.Count; i++)
            {
                if (WELBEREXGameManager.Instance.Player.OwnedProperties.Contains((int)property.locations[i].locationId))
                {
                    ownedProperty = true;
                    break;
                }
            }

            if (ownedProperty)
            {
               propertyCostLbl.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_OWNED");
               propertyCostImg.spriteName = "icn_CheckMark";
            }
            else
            {
                // N0 adds group separators and drops decimals, e.g. 12500 shows as "12,500" in an
                // English culture.
                propertyCostLbl.text = string.Format("{0:N0}", property.cost.quantity);
                propertyCostImg.spriteName = GetCostTypeSpriteName(property.cost.type);
            }

            LocationData data = gtGameScenes.GetLocationDataFromLocationId(realLocation.locationId);
            if (data != null)
            {
                bool locked = data.locked;
                bool meetsLevelReq = data.levelReq <= WELBEREXGameManager.Instance.Player.Level;
                // True when the var-lock is in use and its variable reads 0, and in that case the
                // button is locked.
                bool hasVarLockAccess = data.bUseVarLock && gtVariableTable.GetValue(gtHelpers.Hash(data.varLock)) == 0;

                // Any one condition locks travel, e.g. a levelReq of 5 against a player level of 3
                // makes meetsLevelReq false.
                if (locked || !meetsLevelReq || hasVarLockAccess)
                {
                    travelBtn.isEnabled = false;
                    // Saving only while null keeps a second locked assignment from storing the
                    // lock sprite as the original.
                    if (travelBtnSpriteName == null)
                    {
                        travelBtnSpriteName = travelBtnImg.spriteName;
                    }
                    travelBtnImg.spriteName = "icn_Lock";
                    NGUITools.SetActive(travelCostImg.gameObject, false);
                    NGUITools.SetActive(travelCostLbl.gameObject, false);
                    travelBtnImg.MakePixelPerfect();
                }
                else
                {
                    travelBtn.isEnabled = true;
                    if (travelBtnSpriteName != null)
                    {
                        travelBtnImg.spriteName = travelBtnSpriteName;
                        travelBtnImg.MakePixelPerfect();
                    }
                    NGUITools.SetActive(travelCostImg.gameObject, true);
                    NGUITools.SetActive(travelCostLbl.gameObject, true);

                    Cost travelCost = null;
                    // If no cost matches costId, the cost label keeps its old text and no handler
                    // is added, so the enabled button does nothing when clicked.
                    StaticDataManager.Instance.CostById.TryGetValue(realLocation.costId, out travelCost);
                    if (travelCost != null)
                    {
                        travelCostLbl.text = travelCost.quantity.ToString();
                        travelCostImg.spriteName = GetCostTypeSpriteName(travelCost.type);

                        EventDelegate.Add(travelBtn.onClick, callback);
                    }
                }
            }
        }

		// load banner if one exists
        ImageCacheManager.Instance.GetImage(property.imageUrl, (int)property.version, StaticDataManager.Instance.AssetBaseUrl + property.imageUrl, GetImageCb, ImageCacheManager.CacheMode.FORCE_CACHE, false, null);

        // Update this so we can click on the button.
        NGUITools.UpdateWidgetCollider(gameObject);
    }

    void OnDestroy()
    {
        // Drops the pending banner request for this row's callback.
        ImageCacheManager.Instance.RemoveRequest(GetImageCb);
    }

    void GetImageCb(ImageCacheManager.ImageCacheData data)
    {
        // When there is no texture, the error is logged and the data goes to ImageErrorHandler
        // with this same callback and cache mode; the banner keeps whatever texture it had.
        if (data.texture == null)
        {
            gtLogger.LogError("Could not download image [" + data.cacheID + "] from [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + data.error);
            ImageErrorHandler.Instance.HandleError(data, GetImageCb, ImageCacheManager.CacheMode.FORCE_CACHE, false);
            return;
        }

        // Clamp keeps edge pixels from wrapping around to the opposite side when the banner is
        // sampled.
        data.texture.wrapMode = TextureWrapMode.Clamp;
        propertyBannerTxtr.mainTexture = data.texture;
    }

    string GetCostTypeSpriteName(Cost.Type type)
    {
        // Known cost types map to their icon names, and any other type gets an empty sprite name.
        switch (type)
        {
            case Cost.Type.Energy:
                return "icn_Energy";
            case Cost.Type.HardCurrency:
                return "icn_HardCurrency";
            case Cost.Type.SoftCurrency:
                return "icn_SoftCurrency";
            default:
                return string.Empty;
        }
    }
}
