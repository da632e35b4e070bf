using System;
using System.Collections.Generic;
using UnityEngine;
using AppProtos;
using pellaNo.Objects;

/// <summary>
/// Music-video step 1: lists the player's songs (BtnSongChoice rows); the player picks between
/// the minimum and maximum count, and OK hands the chosen songs to the callback.
/// </summary>
public class SongSelectionMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/SongSelectionMenu";

	[SerializeField]
	private BtnSongChoice songChoicePrefab;
	[SerializeField]
	private UIGrid grid;
	[SerializeField]
	private UIButton okBtn;

	private List<SongLeaderboardPosition> selected = new List<SongLeaderboardPosition>();
	private int minSelect;
	private int maxSelect;
	private EventDelegate okCallback;

	/// <summary>
	/// A new menu under the menu root for the songs; null without a prefab.
	/// </summary>
	public static SongSelectionMenu Create(List<SongLeaderboardPosition> songs, int minSelect, int maxSelect, EventDelegate okCallback)
	{
		SongSelectionMenu menuPrefab = (SongSelectionMenu)Resources.Load(prefabPath, typeof(SongSelectionMenu));
		if (!menuPrefab)
		{
			return null;
		}

		SongSelectionMenu menu = Instantiate(menuPrefab);
		menu.transform.parent = gtSingleton<UiManager>.Instance.MenuRoot;
		menu.transform.localScale = Vector3.one;
		menu.Init(songs, minSelect, maxSelect, okCallback);
		return menu;
	}

	public void Init(List<SongLeaderboardPosition> songs, int minSelect, int maxSelect, EventDelegate okCallback)
	{
		this.minSelect = minSelect;
		this.maxSelect = maxSelect;
		this.okCallback = okCallback;

		for (int i = 0; i < songs.Count; ++i)
		{
			BtnSongChoice btn = Instantiate(songChoicePrefab);
			btn.transform.parent = grid.transform;
			btn.transform.localScale = Vector3.one;
			EventDelegate del = new EventDelegate(this, "SongChosen");
			btn.AssignSong(songs[i], del);
		}
		grid.Reposition();

		EventDelegate.Add(okBtn.onClick, OnOkClicked);
		okBtn.isEnabled = minSelect <= 0;

		gtSingleton<MenuManager>.Instance.RegisterMenu(this);
		gameObject.SetActive(false);
		IsInitialized = true;
	}

	/// <summary>
	/// Toggles the song; at the maximum the oldest choice gives way.
	/// </summary>
	public void SongChosen(BtnSongChoice choice)
	{
		if (selected.Contains(choice.Song))
		{
			selected.Remove(choice.Song);
		}
		else
		{
			if (maxSelect > 0 && selected.Count >= maxSelect)
			{
				selected.RemoveAt(0);
			}
			selected.Add(choice.Song);
		}
		okBtn.isEnabled = selected.Count >= minSelect;
	}

	private void OnOkClicked()
	{
		if (selected.Count >= minSelect)
		{
			okCallback.parameters[0].value = new List<SongLeaderboardPosition>(selected);
			okCallback.Execute();
		}
	}

	public override bool Open()
	{
		if (base.Open())
		{
			gameObject.SetActive(true);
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
