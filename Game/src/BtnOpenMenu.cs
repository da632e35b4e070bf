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
	/// <summary>
	/// Where the tutorial's arrow points at this app (the quests, closet and travel apps').
	/// </summary>
	[SerializeField]
	private TutorialMarker tutorialMarker;

	public eMenuType MenuType { get { return menuType; } }

	private void Awake()
	{
		if (button != null)
		{
			EventDelegate.Add(button.onClick, OnClick);
		}
		if (menuType == eMenuType.Quests)
			WELBEREXTutorialManager.Instance.SetQuestsButtonMarker(tutorialMarker);
		else if (menuType == eMenuType.Closet)
			WELBEREXTutorialManager.Instance.SetClosetButtonMarker(tutorialMarker);
		else if (menuType == eMenuType.Travel)
			WELBEREXTutorialManager.Instance.SetTravelButtonMarker(tutorialMarker);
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
