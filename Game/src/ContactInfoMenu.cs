/*
 * Builds and drives a phone page with one user's public details. Create destroys any page of this
 * kind already registered, loads the prefab, places it under the phone's menu panel and calls
 * Init, which fills the labels, registers the page with MenuManager and leaves it hidden until
 * Open. Open and Close push the page onto the phone's sub-menu stack and pop it off. Pause hides
 * the whole phone; UnPause shows it again and pushes the page back. The back button closes the
 * page and destroys it.
 */
using System;
using UnityEngine;
using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Phone page with one contact's or artist's public details: name, level, fame and league.
/// </summary>
public class ContactInfoMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/ContactInfoMenu";

	[SerializeField]
	private UISprite headerIcon;
	[SerializeField]
	private UILabel nameLbl;
	[SerializeField]
	private UILabel levelLbl;
	[SerializeField]
	private UILabel fameLbl;
	[SerializeField]
	private UISprite recordIcon;

	public UserPublicData User { get; private set; }
	public bool IsNpc { get; private set; }

	/// <summary>
	/// Builds the page inside the phone for the user, with the given header text and icon; any
	/// page already open is replaced. Null without a prefab.
	/// </summary>
	public static ContactInfoMenu Create(UserPublicData user, string header, string iconSprite, bool isNpc)
	{
		// Only one such page lives at a time, so a second Create replaces the first page instead
		// of stacking on it.
		ContactInfoMenu old = (ContactInfoMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		if (old)
		{
			old.Destroy();
		}

		ContactInfoMenu prefab = (ContactInfoMenu)Resources.Load(prefabPath, typeof(ContactInfoMenu));
		if (!prefab)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}

		ContactInfoMenu menu = Instantiate(prefab);
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
			// Without a phone the page is still initialised and returned, only left unparented at
			// the scene root.
			menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
			menu.transform.localScale = Vector3.one;
			menu.transform.localPosition = Vector3.zero;
			menu.transform.localRotation = Quaternion.identity;
		}
		else
		{
			gtLogger.LogError("Couldn't find phone menu. It should exist!");
		}

		menu.Init(user, header, iconSprite, isNpc);
		return menu;
	}

	public void Init(UserPublicData user, string header, string iconSprite, bool isNpc)
	{
		User = user;
		IsNpc = isNpc;
		headerLabel.text = header;
		headerIcon.spriteName = iconSprite;
		nameLbl.text = user.username;
		levelLbl.text = user.level.ToString();
		// The fame label uses the shortened text from TruncateToString, while the rank icon is
		// chosen from fame cast to int.
		fameLbl.text = WELBEREXUtilities.TruncateToString(user.fame);
		WELBEREXUtilities.SetFameRankIcon(WELBEREXUtilities.GetRankFromFame((int)user.fame), ref recordIcon);

		// Registration lets Create and MenuManager find the page by its Guid.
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
				// Close runs before Destroy so the page can still pop itself off the phone's
				// stack.
				gtSingleton<MenuManager>.Instance.CloseMenu(this);
				Destroy();
			}));
		}
	}

	public override bool Open()
	{
		base.Open();
		gameObject.SetActive(true);
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
			phoneMenu.PushSubMenu(this);
		}
		return true;
	}

	public override bool Close()
	{
		base.Close();
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		// The pop happens only when this page is on top, so a page already covered by another
		// sub-menu leaves the stack as it is.
		if (phoneMenu && phoneMenu.TopSubMenu == this)
		{
			phoneMenu.PopSubMenu(this);
		}
		gameObject.SetActive(false);
		return true;
	}

	public override bool Pause()
	{
		base.Pause();
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu != null)
		{
			phoneMenu.Root.SetActive(false);
		}
		return true;
	}

	public override bool UnPause()
	{
		base.UnPause();
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu != null)
		{
			phoneMenu.Root.SetActive(true);
			phoneMenu.PushSubMenu(this);
		}
		return true;
	}

	public override Guid GetGuid()
	{
		return Guid;
	}
}
