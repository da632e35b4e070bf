using System.Collections;
using System.Collections.Generic;
using AppProtos;
using UnityEngine;
using pellaNo.Objects;

public class NewsFeedMenu : Menu
{
	#region Variables

	[SerializeField]
	private NewsFeedItem newsFeedItemPrefab;

	[SerializeField]
	private UIPanel panel;

	[SerializeField]
	private UITable table;
	private List<NewsFeedItem> travelInfoList = new List<NewsFeedItem>();
	/// <summary>
	/// A new Guid is made each time the app starts, so it only identifies this menu within one
	/// session.
	/// </summary>
	public static readonly System.Guid Guid = System.Guid.NewGuid();
	private static readonly string prefabPath = "Prefabs/UI/Menus/NewsFeedMenu";

	#endregion

	#region Methods

	/// <summary>
	/// Delegated method to create a menu from this class type.
	/// </summary>
	/// <returns>The newly created NewsFeedMenu</returns>
	public static NewsFeedMenu Create()
	{
		// Check to see if the menu is already open, if it is, just return it
		NewsFeedMenu menu = (NewsFeedMenu) gtSingleton<MenuManager>.Instance.GetMenu(Guid);
		// Reuses the registered instance, so at most one news feed menu exists at a time.
		if (menu) { return menu; }

		// Retrieve the Prefab from Resources
		NewsFeedMenu prefab = (NewsFeedMenu) Resources.Load(prefabPath, typeof(NewsFeedMenu));

		// Check to make sure we got our resource properly. If we didn't, we'll want to know about it
		if (!prefab) { gtLogger.LogError("Could not find menu prefab at path: " + prefabPath); return null; }

		// Instantiate the prefab into a PODO
		menu = Instantiate(prefab) as NewsFeedMenu;

		PhoneMenu phoneMenu = (PhoneMenu) gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
			// Parented under the phone's menu panel so it draws inside the phone; with no phone
			// menu it is left at the scene root.
			menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
			menu.transform.localScale = Vector3.one;
			menu.transform.localPosition = Vector3.zero;
			menu.transform.localRotation = Quaternion.identity;
		}
		else
		{
			gtLogger.LogError("Couldn't find phone menu. It should exist!");
		}

		// Then initialize it.
		menu.Init();
		return menu;
	}

	/// <summary>
	/// Let the user initalize the menu with custom logic
	/// We don't have to init the menu, this is just for sake of showing
	/// </summary>
	public void Init()
	{
		gtSingleton<MenuManager>.Instance.RegisterMenu(this); // Register the menu with the appropriate menu manager because we're using Guids and because it is incredibly handy
		gameObject.SetActive(false); // hide until opened
		IsInitialized = true;
	}

	protected override void Awake()
	{
		base.Awake();
		// The back button closes and then destroys the menu, so each visit builds its list from
		// scratch.
		EventDelegate.Add(backBtn.onClick,new EventDelegate(()=>{
			gtSingleton<MenuManager>.Instance.CloseMenu(this);
			Destroy();
		}));
	}

	/// <summary>
	/// Brings the menu to the forefront of the UI.
	/// </summary>
	/// <returns>True if successful.</returns>
	public override bool Open()
	{
		base.Open(); // call base open to make sure all the logic it does is done			
		gameObject.SetActive(true);
		//Increment depth so we show up
		UIPanel panel = GetComponent<UIPanel>();
		if (panel)
		{
			// Depth grows by one on every open and is never lowered.
			panel.depth++;
		}
		PhoneMenu phoneMenu = (PhoneMenu) gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu)
		{
			phoneMenu.PushSubMenu(this);
		}
		StartCoroutine(BuildNewsFeed());
		return true; // return logic's success
	}

	/// <summary>
	/// Closes the menu up.
	/// </summary>
	/// <returns>True if successful</returns>
	public override bool Close()
	{
		base.Close(); // call base close to make sure all the logic it does is done
		PhoneMenu phoneMenu = (PhoneMenu) gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		// Pops only when this menu is on top, so closing it never removes a different submenu.
		if (phoneMenu.TopSubMenu == this)
		{
			phoneMenu.PopSubMenu(this);
		}
		gameObject.SetActive(false); // hide the window
		// Reports true once the menu has been hidden.
		return true; // return logic's success
	}

	public override bool Pause()
	{
		base.Pause();
		PhoneMenu phoneMenu = (PhoneMenu) gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu != null)
		{	
			// Pausing hides the whole phone, and unpausing shows it again and pushes this menu
			// back as its top submenu.
			phoneMenu.Root.SetActive(false);
		}
		return true;
	}

	public override bool UnPause()
	{
		base.UnPause();
		PhoneMenu phoneMenu = (PhoneMenu) gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
		if (phoneMenu != null)
		{
			phoneMenu.Root.SetActive(true);
			phoneMenu.PushSubMenu(this);
		}
		return true;
	}

	/// <summary>
	/// Get Guid of menu.
	/// </summary>
	/// <returns>GUID for this menu.</returns>
	public override System.Guid GetGuid()
	{
		return Guid;
	}

	private IEnumerator BuildNewsFeed()
	{
		// Waits for the end of the frame so the menu is active before rows are filled and the
		// table laid out.
		yield return new WaitForEndOfFrame();
		var messages = WELBEREXGameManager.Instance.Player.NewsfeedHistory;
		var i = 0;
		// Reuses existing rows first: with 3 rows and 5 messages, rows 0-2 are refilled and 2 new
		// rows are made; with 5 rows and 3 messages, rows 3-4 are destroyed.
		for (; i < travelInfoList.Count && i < messages.Count; ++i)
		{
			travelInfoList[i].AssignNewsInfo(messages[i], CreateBtnDel(messages[i]));
			travelInfoList[i].transform.localPosition = Vector3.zero + new Vector3(0f, 140f, 0f);
		}
		// When the counts are equal nothing is added or removed; an empty history removes every
		// row.
		if (i < messages.Count)
		{
			while (i < messages.Count)
			{
				var tmpGo = CreateNewsFeedItem(messages[i]);
				tmpGo.transform.SetParent(table.transform);
				tmpGo.transform.localPosition = Vector3.zero;
				tmpGo.transform.localScale = Vector3.one;
				i++;
			}
		}
		else
		{
			List<NewsFeedItem> toDelete = new List<NewsFeedItem>();
			while (i < travelInfoList.Count)
			{
				toDelete.Add(travelInfoList[i]);
				i++;
			}

			for (int j = 0; j < toDelete.Count; ++j)
			{
				travelInfoList.Remove(toDelete[j]);
				Destroy(toDelete[j].gameObject);
			}
		}
		// Reposition lays out the rows in the table, overriding the positions set above.
		table.Reposition();
	}

	private GameObject CreateNewsFeedItem(UserNewsfeedData messages)
	{
		NewsFeedItem item = Instantiate(newsFeedItemPrefab);
		item.AssignNewsInfo(messages, CreateBtnDel(messages));
		travelInfoList.Add(item);
		return item.gameObject;
	}

	private void ChosenMessage(FeedMessage msg)
	{
	}

	private EventDelegate CreateBtnDel(UserNewsfeedData msg)
	{
		EventDelegate del = new EventDelegate();
		del.target = this;
		del.methodName = "ChosenMessage";
		// NGUI binds this value to the single parameter of ChosenMessage when the button fires.
		del.parameters[0].expectedType = typeof(FeedMessage);
		del.parameters[0].value = msg;
		return del;
	}
	#endregion
}
