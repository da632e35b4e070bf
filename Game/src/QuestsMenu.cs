/*
 * Builds the quests screen shown inside the phone menu. Create reuses the menu registered under
 * Guid, or else loads the prefab, parents it under the phone panel and calls Init, which registers
 * it and hides it. Open shows it, pushes it onto the phone's sub-menu stack, rebuilds the rows and
 * clears quest notifications. Close pops it only when it is on top. Pause hides the whole phone
 * root, and UnPause shows the root and pushes this menu again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Phone app listing the player's active quests, one QuestInfo row each.
/// </summary>
public class QuestsMenu : Menu
{
	/// <summary>
	/// A new value is made each run, so it only identifies this menu for MenuManager lookups within
	/// one session.
	/// </summary>
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/QuestsMenu";

	[SerializeField]
	private QuestInfo questInfoPrefab;
	[SerializeField]
	private UITable table;

	/// <summary>
	/// Rows survive between opens and are reused by index, so a rebuild only creates rows beyond
	/// the previous count.
	/// </summary>
	private List<QuestInfo> questInfoList = new List<QuestInfo>();

	/// <summary>
	/// The registered menu, or a new one inside the phone; null without a prefab.
	/// </summary>
	public static QuestsMenu Create()
	{
		QuestsMenu menu = (QuestsMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		if (menu)
		{
			return menu;
		}

		QuestsMenu prefab = (QuestsMenu)Resources.Load(prefabPath, typeof(QuestsMenu));
		if (!prefab)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}

		menu = Instantiate(prefab);
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
			// Setting parent keeps the world transform, so the local values are reset after it to
			// sit the menu at the panel origin at unit scale.
			menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
			menu.transform.localScale = Vector3.one;
			menu.transform.localPosition = Vector3.zero;
			menu.transform.localRotation = Quaternion.identity;
		}
		else
		{
			gtLogger.LogError("Couldn't find phone menu. It should exist!");
		}

		menu.Init();
		return menu;
	}

	public void Init()
	{
		gtSingleton<MenuManager>.Instance.RegisterMenu(this);
		// Starts hidden until Open activates it.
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

		BuildQuestList();
		if (WELBEREXTutorialManager.Instance.IsExplainingQuestsApp())
			WELBEREXTutorialManager.Instance.ExplainQuestList();

		if (PhoneNotificationManager.Instance.GetNotificationCount(PhoneNotificationManager.AppType.Quest) > 0)
		{
			PhoneNotificationManager.Instance.ClearNotifications(PhoneNotificationManager.AppType.Quest);
		}
		return true;
	}

	public override bool Close()
	{
		base.Close();
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		// Popping only when this is the top sub-menu leaves any sub-menu pushed above it
		// untouched.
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

	/// <summary>
	/// One row per active quest, in the quest manager's order; rows left over are removed.
	/// </summary>
	private void BuildQuestList()
	{
		List<ActiveQuest> quests = gtSingleton<QuestDataManager>.Instance.GetActiveQuests();
		int i = 0;
		// i is declared outside the loop so it equals quests.Count afterwards. With 5 rows and 3
		// quests, rows 0-2 are reassigned and the while loop removes index 3 twice, since each
		// removal shifts the later rows down.
		for (; i < quests.Count; ++i)
		{
			if (i >= questInfoList.Count)
			{
				QuestInfo row = Instantiate(questInfoPrefab);
				row.transform.parent = table.transform;
				row.transform.localScale = Vector3.one;
				row.transform.localPosition = Vector3.zero;
				questInfoList.Add(row);
			}
			questInfoList[i].AssignQuest(quests[i]);
		}
		while (questInfoList.Count > i)
		{
			UnityEngine.Object.Destroy(questInfoList[i].gameObject);
			questInfoList.RemoveAt(i);
		}
		// The table is laid out again after rows are added or removed.
		table.Reposition();
	}
}
