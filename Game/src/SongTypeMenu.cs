using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Song-recording step 1: one BtnSongType per inspiration of the player, strongest first; a click
/// hands that Inspiration to the callback.
/// </summary>
public class SongTypeMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/SongTypeMenu";

	[SerializeField]
	private List<BtnSongType> songTypes;

	private EventDelegate callback;

	/// <summary>
	/// The registered menu with this callback, or a new one under the menu root; null without a
	/// prefab. The back button shows only when the player may leave without choosing.
	/// </summary>
	public static SongTypeMenu Create(EventDelegate songTypeChosenCb, bool showBackBtn)
	{
		SongTypeMenu menu = (SongTypeMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		if (!menu)
		{
			SongTypeMenu menuPrefab = (SongTypeMenu)Resources.Load(prefabPath, typeof(SongTypeMenu));
			if (!menuPrefab)
			{
				return null;
			}

			menu = Instantiate(menuPrefab);
			menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
			menu.transform.localScale = Vector3.one;
			gtSingleton<MenuManager>.Instance.RegisterMenu(menu);
		}
		menu.Init(songTypeChosenCb, showBackBtn);
		return menu;
	}

	public void Init(EventDelegate songTypeChosenCb, bool showBackBtn)
	{
		callback = songTypeChosenCb;
		if (backBtn != null)
		{
			backBtn.gameObject.SetActive(showBackBtn);
		}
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
				gtSingleton<MenuManager>.Instance.CloseMenu(this);
			}));
		}
	}

	public override bool Open()
	{
		if (base.Open())
		{
			gameObject.SetActive(true);
			SetupSongTypeBtns();
			if (WELBEREXTutorialManager.Instance.DidStartRecording())
				WELBEREXTutorialManager.Instance.ExplainSongTypes();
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

	private void SetupSongTypeBtns()
	{
		List<Inspiration> inspirations = WELBEREXGameManager.Instance.Player.GetTopInspirations(true);
		for (int i = 0; i < songTypes.Count; ++i)
		{
			bool used = i < inspirations.Count;
			songTypes[i].gameObject.SetActive(used);
			if (used)
			{
				EventDelegate del = new EventDelegate(callback.target, callback.methodName);
				del.parameters[0].value = inspirations[i];
				songTypes[i].SetInfo(inspirations[i], del);
			}
		}
	}
}
