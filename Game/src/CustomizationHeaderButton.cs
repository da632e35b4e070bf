/*
 * A category tab button that carries a category id. It shows a notification icon when
 * CustomizationMenu reports pending notifications for that id, and it looks selected by hiding its
 * frame and disabling the button.
 */
using pellaNo.Objects;
using UnityEngine;

public class CustomizationHeaderButton : MonoBehaviour 
{
	public UILabel lblCategoryName;
	public UISprite sprBtnFrame;
	public UISprite sprBtnBg;
	public UIButton btnSelect;
	public Collider btnCollider;
	public GameObject parentNotification;

	private int _categoryId;
	public int CategoryId
	{
		get
		{
			return _categoryId;
		}

		set
		{
			_categoryId = value;
		}
	}

	void Awake ()
	{
		btnSelect.defaultColor = new Color32 (196, 196, 196, 255);
		btnSelect.disabledColor = new Color32 (241, 241, 241, 255);

		// Awake checks notifications for the id held at that moment, so UpdateNotification has to
		// run again after CategoryId is set.
		NGUITools.AddChild (parentNotification, gtStaticComponent<PrefabContainer>.Instance.notificationIcon);
		UpdateNotification ();
	}

	void Initialize (string argCatName, uint argCatId, EventDelegate callback)
	{
		_categoryId = (int)argCatId;
		EventDelegate.Add (btnSelect.onClick, callback);
	}

	public void UpdateNotification ()
	{
		bool toggle = CustomizationMenu.notificationData.SubCategoryNotificationCount (_categoryId) > 0;

		parentNotification.SetActive (toggle);
	}

	public void SetSelected(bool argIsSelected)
	{
		// A selected tab can't be clicked again until SetSelected(false) is called.
		sprBtnFrame.enabled = !argIsSelected;
		btnSelect.isEnabled = !argIsSelected;
	}
}
