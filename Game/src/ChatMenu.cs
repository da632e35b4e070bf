using System;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// Phone app of the global chat: the room's messages, one ChatItemInfo row each, and a text
/// input whose send button passes the text to ChatManager.
/// </summary>
public class ChatMenu : Menu
{
	public static readonly Guid Guid = Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/ChatMenu";

	[SerializeField]
	private ChatItemInfo chatItemPrefab;
	[SerializeField]
	private UITable table;
	[SerializeField]
	private UIInput input;
	[SerializeField]
	private UIButton sendBtn;

	private List<ChatItemInfo> chatItemList = new List<ChatItemInfo>();

	/// <summary>
	/// The registered menu, or a new one inside the phone; null without a prefab.
	/// </summary>
	public static ChatMenu Create()
	{
		ChatMenu menu = (ChatMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		if (menu)
		{
			return menu;
		}

		ChatMenu prefab = (ChatMenu)Resources.Load(prefabPath, typeof(ChatMenu));
		if (!prefab)
		{
			gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
			return null;
		}

		menu = Instantiate(prefab);
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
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
		if (sendBtn != null)
		{
			EventDelegate.Add(sendBtn.onClick, OnSendClicked);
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

		ChatManager.Instance.SetMessageChangeCallback(BuildMessageList);
		input.characterLimit = ChatManager.Instance.k_MaxCharacterCount;
		EnableSend(ChatManager.Instance.IsGlobalChatAvailiable());
		if (!ChatManager.Instance.IsGlobalChatAvailiable())
		{
			ChatManager.Instance.StartGlobalChat();
		}
		BuildMessageList();
		return true;
	}

	public override bool Close()
	{
		base.Close();
		ChatManager.Instance.SetMessageChangeCallback(null);
		PhoneMenu phoneMenu = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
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
	/// Allows or blocks sending, e.g. while the room is not joined or the player is banned.
	/// </summary>
	public void EnableSend(bool enable)
	{
		if (sendBtn != null)
		{
			sendBtn.isEnabled = enable;
		}
	}

	/// <summary>
	/// Sends the typed text to the room and clears the input.
	/// </summary>
	private void OnSendClicked()
	{
		ChatManager.Instance.SendGlobalMessage(input.value);
		input.value = string.Empty;
	}

	/// <summary>
	/// One row per message of the room, oldest first; rows left over are removed.
	/// </summary>
	private void BuildMessageList()
	{
		List<ChatMessage> messages = ChatManager.Instance.GetGlobalChat().GetMessages();
		int i = 0;
		for (; i < messages.Count; ++i)
		{
			if (i >= chatItemList.Count)
			{
				ChatItemInfo row = Instantiate(chatItemPrefab);
				row.transform.parent = table.transform;
				row.transform.localScale = Vector3.one;
				row.transform.localPosition = Vector3.zero;
				chatItemList.Add(row);
			}
			chatItemList[i].SetMessage(messages[i]);
		}
		while (chatItemList.Count > i)
		{
			UnityEngine.Object.Destroy(chatItemList[i].gameObject);
			chatItemList.RemoveAt(i);
		}
		table.Reposition();
	}
}
