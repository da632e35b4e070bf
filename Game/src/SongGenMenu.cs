using System;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Song-recording step 2: shows the song title offered for the chosen inspiration; confirm runs
/// the callback. The confirm button is usable only while a title is available.
/// </summary>
public class SongGenMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/SongGenMenu";

	[SerializeField]
	private UILabel songTitleLbl;
	[SerializeField]
	private UISprite inspirationIconImg;
	[SerializeField]
	private UILabel inspirationLbl;
	[SerializeField]
	private UIButton confirmBtn;
	[SerializeField]
	private GameObject loadingIndicator;

	/// <summary>
	/// A new menu under the menu root for the inspiration, whose confirm runs the callback; null
	/// without a prefab.
	/// </summary>
	public static SongGenMenu Create(Inspiration inspiration, EventDelegate titleChosenCb)
	{
		SongGenMenu menuPrefab = (SongGenMenu)Resources.Load(prefabPath, typeof(SongGenMenu));
		if (!menuPrefab)
		{
			return null;
		}

		SongGenMenu menu = Instantiate(menuPrefab);
		menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
		menu.transform.localScale = Vector3.one;
		menu.Init(inspiration, titleChosenCb);
		return menu;
	}

	public void Init(Inspiration inspiration, EventDelegate titleChosenCb)
	{
		gtSingleton<MenuManager>.Instance.RegisterMenu(this);
		SetInspirationInfo(inspiration);
		EventDelegate.Add(confirmBtn.onClick, titleChosenCb);
		gameObject.SetActive(false);
		IsInitialized = true;
	}

	public void SetInspirationInfo(Inspiration inspiration)
	{
		inspirationIconImg.spriteName = inspiration.ImageName;
		inspirationLbl.text = Localization.Get(inspiration.DisplayName);
	}

	public void DisplayCurSongTitle(string title)
	{
		songTitleLbl.text = title;
	}

	/// <summary>
	/// While false, the title is being fetched: confirm is blocked and the loading sign shows.
	/// </summary>
	public void SongsAvailable(bool available)
	{
		confirmBtn.isEnabled = available;
		if (loadingIndicator != null)
		{
			loadingIndicator.SetActive(!available);
		}
	}

	/// <summary>
	/// The project fixes the song type: going back to choose another is not allowed.
	/// </summary>
	public void DisableForSongTypeOverride()
	{
		if (backBtn != null)
		{
			backBtn.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The project fixes the title: it can only be confirmed.
	/// </summary>
	public void DisableForSongTitleOverride()
	{
		SongsAvailable(true);
	}

	protected override void Awake()
	{
		base.Awake();
		if (backBtn != null)
		{
			EventDelegate.Add(backBtn.onClick, new EventDelegate(() =>
			{
				gtSingleton<MenuManager>.Instance.CloseMenu(this);
			}));
		}
	}

	public override bool Open()
	{
		if (base.Open())
		{
			gameObject.SetActive(true);
			if (WELBEREXTutorialManager.Instance.IsExplainingSongTypes())
				WELBEREXTutorialManager.Instance.ExplainSongTitles();
			return true;
		}
		return false;
	}

	public override bool Close()
	{
		base.Close();
		gameObject.SetActive(false);
		return true;
	}

	public override Guid GetGuid()
	{
		return Guid;
	}
}
