/*
 * Base for item list buttons. Awake caches the required UIButton, and subclasses call SetData to
 * fill the labels and replace the click handler. SetSelected switches between two teal tints: the
 * tint goes to the button's default colour when it has a tween target, otherwise to backgroundImg
 * if one is assigned.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class BtnItem : MonoBehaviour 
{
	[SerializeField]
	protected UILabel nameLabel;
	
	[SerializeField]
	protected UILabel priceLabel;

	[SerializeField]
	protected UISprite backgroundImg;

	protected UIButton button;
	protected static readonly Color unselectedColor = new Color(197f / 255f, 231f / 255f, 227f / 255f);
	protected static readonly Color selectedColor = new Color(46f / 255f, 240f/ 255f, 218f / 255f);

	public object ItemId
	{
		get;
		protected set;
	}

	public object Item
	{
		get;
		protected set;
	}

	private void Awake()
	{
		button = GetComponent<UIButton>();
	}

	protected void SetData(string name, uint price, EventDelegate callback, bool playerOwns = false) 
	{
		nameLabel.text = name;
		// Owned items leave the price label untouched; for other items a price of 0 hides the
		// label instead of showing "0".
		if(!playerOwns)
		{
			if(price == 0)
			{
				priceLabel.cachedGameObject.SetActive(false);
			} else {
				priceLabel.cachedGameObject.SetActive(true);
				priceLabel.text = price.ToString();
			}
		}
		if(button.onClick.Count > 0)
		{
			button.onClick.Clear();
		}
		EventDelegate.Add(button.onClick, callback);					
	}
	
	public void SetSelected(bool selected) 
	{
		if (selected) 
		{
			if (button.tweenTarget != null) 
			{
					button.defaultColor = selectedColor;
			} else if (backgroundImg != null) 
			{
				backgroundImg.color = selectedColor;
			}
		} 
		else 
		{
			if (button.tweenTarget != null) 
			{
				button.defaultColor = unselectedColor;
			} else if (backgroundImg != null) 
			{
				backgroundImg.color = unselectedColor;
			}
		}
	}
}
