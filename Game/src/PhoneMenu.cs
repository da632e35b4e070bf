using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// The phone hub: a menu whose panel holds the phone's apps. The app menus (quests, contacts,
/// travel, charts, news, chat) are parented to MenuPanel and pushed on the phone's own sub-menu
/// stack while they show; the call button shows only with an incoming call.
/// </summary>
public class PhoneMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/PhoneMenu";

	[SerializeField]
	private GameObject root;
	[SerializeField]
	private UIPanel menuPanel;
	[SerializeField]
	private GameObject phoneCallBtn;
	/// <summary>
	/// Badge objects, one per PhoneNotificationManager.AppType.
	/// </summary>
	[SerializeField]
	private GameObject[] notificationIcons;

	private List<Menu> subMenus = new List<Menu>();

	/// <summary>
	/// The phone's body; hidden while a menu that is not part of the phone is over it.
	/// </summary>
	public GameObject Root { get { return root != null ? root : gameObject; } }
	public UIPanel MenuPanel { get { return menuPanel; } }
	public Menu TopSubMenu { get { return subMenus.Count > 0 ? subMenus[subMenus.Count - 1] : null; } }
	public bool IsCallInProgress { get; set; }
	public bool HasPhoneCall { get; set; }
	/// <summary>
	/// When set, the next Open goes straight to the chat.
	/// </summary>
	public bool OpenChat { get; set; }

	/// <summary>
	/// The registered phone, or a new one built from the prefab under the menu root; null without
	/// a prefab.
	/// </summary>
	public static PhoneMenu Create()
	{
		PhoneMenu menu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		if (menu)
		{
			return menu;
		}

		PhoneMenu menuPrefab = (PhoneMenu)Resources.Load(prefabPath, typeof(PhoneMenu));
		if (!menuPrefab)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}

		menu = Instantiate(menuPrefab);
		menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
		menu.transform.localScale = Vector3.one;
		menu.transform.localPosition = Vector3.zero;
		menu.Init();
		return menu;
	}

	public void Init()
	{
		gtSingleton<MenuManager>.Instance.RegisterMenu(this);
		gameObject.SetActive(false);
		IsInitialized = true;
	}

	protected override void Awake()
	{
		base.Awake();
		if (backBtn != null)
		{
			EventDelegate.Add(backBtn.onClick, new EventDelegate(() =>
			{
				// As the back key: an app open over the phone goes back first.
				Menu topMenu = gtSingleton<MenuManager>.Instance.GetTopMenu();
				if (topMenu != null && topMenu != this)
				{
					topMenu.Back();
				}
				else
				{
					gtSingleton<MenuManager>.Instance.CloseMenu(this);
				}
			}));
		}
		WELBEREXTutorialManager.Instance.SetPhoneCloseButton(backBtn);
	}

	public override bool Open()
	{
		base.Open();
		gameObject.SetActive(true);
		Root.SetActive(true);

		if (phoneCallBtn != null)
		{
			phoneCallBtn.SetActive(HasPhoneCall);
		}
		if (backBtn != null)
		{
			backBtn.gameObject.SetActive(!WELBEREXTutorialManager.Instance.IsPhoneCloseButtonDisabled());
		}
		PhoneNotificationManager.Instance.UpdateAllNotificationIcons();

		if (OpenChat)
		{
			OpenChat = false;
			Menu chat = ChatMenu.Create();
			if (chat != null)
			{
				gtSingleton<MenuManager>.Instance.OpenMenu(chat);
			}
		}
		if (WELBEREXTutorialManager.Instance.IsExplainingPhone())
			WELBEREXTutorialManager.Instance.ExplainQuestsApp();
		else if (WELBEREXTutorialManager.Instance.IsOpeningPhoneForClosetApp())
			WELBEREXTutorialManager.Instance.OpenClosetApp();
		else if (WELBEREXTutorialManager.Instance.IsExplainingTravelApp())
			WELBEREXTutorialManager.Instance.PointOutTravelApp();
		return true;
	}

	public override bool Close()
	{
		base.Close();
		subMenus.Clear();
		gameObject.SetActive(false);
		if (WELBEREXTutorialManager.Instance.IsPointingOutPhoneCloseButton())
			WELBEREXTutorialManager.Instance.SwipeToRuby();
		return true;
	}

	public override bool UnPause()
	{
		base.UnPause();
		Root.SetActive(true);
		return true;
	}

	/// <summary>
	/// Puts an app menu on top of the phone's stack; a menu already on top stays once.
	/// </summary>
	public void PushSubMenu(Menu menu)
	{
		if (menu != null && TopSubMenu != menu)
		{
			subMenus.Remove(menu);
			subMenus.Add(menu);
		}
	}

	/// <summary>
	/// Takes the app menu off the phone's stack.
	/// </summary>
	public void PopSubMenu(Menu menu)
	{
		subMenus.Remove(menu);
	}

	/// <summary>
	/// The call button: answers the ringing call in the phone's call menu.
	/// </summary>
	public void OnPhoneCallClicked()
	{
		PhoneCallMenu call = PhoneCallMenu.Create();
		if (call != null)
		{
			phoneCallBtn.SetActive(false);
			gtSingleton<MenuManager>.Instance.OpenMenu(call);
			IsCallInProgress = true;
		}
	}

	/// <summary>
	/// Shows or hides the badge of one app.
	/// </summary>
	public void SetNotificationIconActive(PhoneNotificationManager.AppType appType, bool active)
	{
		int index = (int)appType;
		if (notificationIcons != null && index < notificationIcons.Length && notificationIcons[index] != null)
		{
			notificationIcons[index].SetActive(active);
		}
	}

	/// <summary>
	/// Opens an app of the phone over it, unless the tutorial still locks that app.
	/// </summary>
	public void OpenApp(BtnOpenMenu.eMenuType menuType)
	{
		if (WELBEREXTutorialManager.Instance.IsAppLocked(menuType))
		{
			return;
		}

		Menu menu = null;
		switch (menuType)
		{
			case BtnOpenMenu.eMenuType.Quests:
				menu = QuestsMenu.Create();
				break;
			case BtnOpenMenu.eMenuType.Contacts:
				menu = ContactsMenu.Create(null);
				break;
			case BtnOpenMenu.eMenuType.Travel:
				menu = TravelMenu.Create();
				break;
			case BtnOpenMenu.eMenuType.Leaderboards:
				menu = LeaderboardsMenu.Create();
				break;
			case BtnOpenMenu.eMenuType.NewsFeed:
				menu = NewsFeedMenu.Create();
				break;
			case BtnOpenMenu.eMenuType.Chat:
				menu = ChatMenu.Create();
				break;
			case BtnOpenMenu.eMenuType.Closet:
				if (WELBEREXTutorialManager.Instance.IsOpeningClosetApp())
					WELBEREXTutorialManager.Instance.GoToTheCloset();
				gtSingleton<MenuManager>.Instance.CloseMenu(this);
				gtGameManager.StartSceneTransition("DressingRoom");
				return;
		}

		if (menu != null)
		{
			gtSingleton<MenuManager>.Instance.OpenMenu(menu);
		}
	}

	public override Guid GetGuid()
	{
		return Guid;
	}
}
