using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// An app icon on the phone: a click opens its menu over the phone.
/// </summary>
public class BtnOpenMenu : MonoBehaviour
{
	/// <summary>
	/// The phone's apps.
	/// </summary>
	public enum eMenuType
	{
		Quests,
		Contacts,
		Travel,
		Leaderboards,
		NewsFeed,
		Chat,
		Closet
	}

	[SerializeField]
	private eMenuType menuType;
	[SerializeField]
	private UIButton button;

	public eMenuType MenuType { get { return menuType; } }

	private void Awake()
	{
		if (button != null)
		{
			EventDelegate.Add(button.onClick, OnClick);
		}
	}

	private void OnClick()
	{
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu != null)
		{
			phoneMenu.OpenApp(menuType);
		}
	}
}
