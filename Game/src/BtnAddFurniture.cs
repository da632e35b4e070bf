/*
 * Sets up a BtnItem shop row for a furniture item: a price with a currency icon when unowned, a
 * localized owned label when owned, and a check mark and highlight color when equipped, then hands
 * name, cost and callback to the base SetData.
 */
using UnityEngine;
using AppProtos;

public class BtnAddFurniture : BtnItem
{
    public UISprite sprCostIcon;
    public UISprite sprEquippedCheck;
    public UISprite sprLoadingIcon;

	public TweenRotation loadingAnim;

	private bool _isOwned = false;
	public bool IsOwned
	{
		get { return _isOwned; }
	}

	private bool _isEquipped = false;
	public bool IsEquipped
	{
		get { return _isEquipped; }
	}

	public UIWidget widgetAnchor;

	private EventDelegate selectedCB;

	private readonly Color _defaultColor = new Color32(204, 255, 249, 255);
	private readonly Color _equippedColor = new Color32(34, 255, 212, 255);
	private const string iconHardCurrency = "icn_HardCurrency";
	private const string iconSoftCurrency = "icn_SoftCurrency";
	
	public void AssignFurnitureItem(FurnitureItem furnItem, EventDelegate callback, bool argIsOwned, bool argIsEquipped)
	{
		this.Item = furnItem;
		uint cost = 999999999;

		// The loading and check sprites and the background color are reset on every assignment
		// before the new state is applied.
		this.sprLoadingIcon.enabled = false;
		this.sprEquippedCheck.enabled = false;
		
		this.ItemId = furnItem.id;

		this._isOwned = argIsOwned;
		this._isEquipped = argIsEquipped;
		
		this.backgroundImg.color = _defaultColor;

		if(!_isOwned)
		{
			// Soft currency wins when both prices are set; with neither, another icon is shown and
			// cost keeps its initial value.
			if(furnItem.softCurrencyValue > 0)
			{
				sprCostIcon.spriteName = iconSoftCurrency;
				cost = furnItem.softCurrencyValue;
			}
			else if(furnItem.hardCurrencyValue > 0)
            { 
				sprCostIcon.spriteName = iconHardCurrency;
				cost = furnItem.hardCurrencyValue;
            }
            else
            {
                sprCostIcon.spriteName = "icn_Facebook";
            }
		}
		else
		{
			if(_isEquipped)
			{
				sprEquippedCheck.enabled = true;
				this.backgroundImg.color = _equippedColor;
			}
			
			this.priceLabel.text = Localization.Get("LOC_UI_REALESTATE_FURNITURE_OWNED");
			// Owned rows show text instead of a price, so the cost icon is hidden and the label's
			// font size is set to 36.
			this.priceLabel.fontSize = 36;
			
			sprCostIcon.enabled = false;
			priceLabel.enabled = true;
		}

		// displayName is used as a localization key.
		SetData(Localization.Get(furnItem.displayName), cost, callback, _isOwned);
	}
	
	public void SetLoading(bool argIsLoading)
	{
		this.sprLoadingIcon.enabled = argIsLoading;
	}

	public void SetEquipped()
	{
		
	}
	

}
