/*
 * Drives one customization category button. Awake caches the required UIButton and adds a
 * notification icon under parentNotification. Setup stores the category id, shows only the icon
 * that matches the player's gender in the unselected tint, and swaps in a new click handler.
 * SetSelected later retints that same icon and the button's default colour. Setup should run
 * first, because UpdateNotification and SetSelected use the id it stores.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class BtnCustomizeCategory : MonoBehaviour 
{
	private UIButton button;
	private Color selectedColor = Color.white;
	private Color unselectedColor = new Color32(196, 196, 196, 255);
	
	public uint CategoryId
	{
		get;
		private set;
	}

	[SerializeField]
	private UISprite sprFemaleIcon;

	[SerializeField]
	private UISprite sprMaleIcon;

	public UISprite sprBg;

	public GameObject parentNotification;

	private void Awake()
	{
		button = GetComponent<UIButton>();
		NGUITools.AddChild(parentNotification, pellaNo.Objects.gtStaticComponent<PrefabContainer>.Instance.notificationIcon);
	}

	public void Setup(uint argSubCategoryId, EventDelegate callback)
	{
		CategoryId = argSubCategoryId;

		// Clearing before adding leaves a single click handler even when Setup is called again on
		// the same button.
		if (button.onClick.Count > 0) {
			button.onClick.Clear();
		}

		if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female) {
			sprFemaleIcon.enabled = true;
			sprMaleIcon.enabled = false;
			sprFemaleIcon.color = unselectedColor;
		}
		else {
			sprFemaleIcon.enabled = false;
			sprMaleIcon.enabled = true;
			sprMaleIcon.color = unselectedColor;
		}
		button.defaultColor = unselectedColor;

		UpdateNotification();

		EventDelegate.Add(button.onClick, callback);
	}
	
	public void UpdateNotification()
	{
		// The badge shows only for a positive count; the uint id is cast to int for the lookup.
		bool a = CustomizationMenu.notificationData.CategoryNotificationCount((int)CategoryId) > 0;
		parentNotification.SetActive(a);
	}
	
	public void SetSelected(bool argIsSelected)
	{
		if (argIsSelected) {
			if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female) {
				sprFemaleIcon.color = selectedColor;
			}
			else {
				sprMaleIcon.color = selectedColor;
			}
			button.defaultColor = selectedColor;
		}
		else {
			if (WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female) {
				sprFemaleIcon.color = unselectedColor;
			}
			else {
				sprMaleIcon.color = unselectedColor;
			}
			button.defaultColor = unselectedColor;
		}
	}
}
