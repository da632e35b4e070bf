using pellaNo.Objects;

using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Use to manage flow between menu states
/// </summary>
public class MenuManager : gtSingleton<MenuManager>
{
	/// <summary>
	/// Stack entry pairing a menu with the highest panel depth it reached once offset, so the next
	/// menu can be placed above it and the offset undone on close.
	/// </summary>
	private class MenuObj
	{
		public Menu menu = null;
		public int highestDepth = 0;

		public MenuObj(Menu menu)
		{
			this.menu = menu;
		}
	}

	public bool IsLockingCamera { get; private set; }
	
	/// <summary>
	/// Top of the stack is the only menu that can be paused, unpaused or closed; every other open
	/// menu sits paused beneath it.
	/// </summary>
	private Stack<MenuObj> activeMenus = new Stack<MenuObj>();
	/// <summary>
	/// Keyed by each menu's Guid; a menu must be registered before it can be opened, and a Guid can
	/// be registered only once.
	/// </summary>
	private Dictionary<Guid, Menu> registeredMenus = new Dictionary<Guid, Menu>();

	public Menu GetMenu(Guid key)
	{
		Menu menu = null;
		registeredMenus.TryGetValue(key, out menu);
		return menu;
	}

	public bool InActiveMenus(Guid id){
		var menu = GetMenu (id);
		if (menu != null && IsMenuActive (menu))
			return true;
		return false;
	}


	public Menu GetTopMenu()
	{
		if (activeMenus.Count > 0)
		{
			return activeMenus.Peek().menu;
		}

		return null;
	}

	/// <summary>
	/// Open the specified menu
	/// </summary>
	/// <param name="menu">Menu to open</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool OpenMenu(Menu menu)
	{	
		if (gtSingleton<NotificationManager>.Instance.IsNotificationActive)
		{
			gtLogger.LogWarning("A Notification is active. Will open menu, but weirdness could occur! See code for comments on why this was done.");

			// Menus and Notifications were poorly interfaced together, because of this,
			// notifications get closed when some menus open. Until this is properly restructured
			// this is what we get.
		}

		if (menu == null)
		{
			return false;
		}

		if (IsMenuRegistered(menu))
		{
			// A menu already on the stack is refused, so the same menu never appears twice with
			// doubled depth offsets.
			if (menu.IsInitialized && !IsMenuActive(menu))
			{
				if (activeMenus.Count > 0)
				{
					Menu topMenu = activeMenus.Peek().menu;
					// The current top is paused before the new menu is pushed, because PauseMenu
					// only accepts the menu on top of the stack.
					PauseMenu(topMenu);
				}

				MenuObj menuObj = new MenuObj(menu);
				
				// Depths are offset before the push, since SetDepthToTop reads the current top to
				// pick the base.
				SetDepthToTop(menuObj);
				
				activeMenus.Push(menuObj);

				menu.Open();

				// Camera locking is skipped when the scene has no camera, as SetCameraLocked
				// dereferences it.
				if (menu.IsModal && WELBEREXGameManager.Instance.SceneCamera) // if scene is null don't lock camera!!
				{
					SetCameraLocked(true);
				}

				return true;
			}
			else
			{
				gtLogger.LogWarning("Cannot open menu: " + menu.name + ". It is already active OR not yet initialized.");
			}
		}
		else
		{
			gtLogger.LogError("Cannot open menu: " + menu.name + ". It is not registered.");
		}

		return false;
	}

	/// <summary>
	/// Closes the specified menu
	/// </summary>
	/// <param name="menu">Menu to close</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool CloseMenu(Menu menu)
	{
		if (menu == null)
			return false;

		if (IsMenuRegistered(menu))
		{
			if (activeMenus.Count > 0)
			{
				MenuObj topMenu = activeMenus.Peek();

				if (topMenu.menu == menu)
				{
					//Movie may not want to close just yet
					if(menu.CanCloseHack == true)
					{
					
						// Pop comes before ResetDepths so the subtraction uses the base of the
						// menu now beneath, matching the base used when this one was opened.
						activeMenus.Pop();

						ResetDepths(topMenu);

						menu.Close();

						if (menu.IsModal && WELBEREXGameManager.Instance.SceneCamera)
						{
							SetCameraLocked(false);
						}

						if (activeMenus.Count > 0)
						{
							topMenu = activeMenus.Peek();
							// The newly exposed menu is unpaused, which relocks the camera if it
							// is modal.
							UnpauseMenu(topMenu.menu);
						}

						return true;
					}
				}
				else
				{
					gtLogger.LogError("Cannot close menu: " + menu.name + ". It is not the top most menu, " + topMenu.menu.name + " is.");
				}
			}
		}
		else
		{
			gtLogger.LogError("Cannot close menu: " + menu.name + ". It is not registered.");
		}

		return false;
	}

	/// <summary>
	/// Closes the specified menu via the id.
	/// </summary>
	/// <param name="key">Key.</param>
	public bool CloseMenu(Guid key){
		return CloseMenu(GetMenu (key));
	}


	/// <summary>
	/// Pauses the specified menu
	/// </summary>
	/// <param name="menu">Menu to pause</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool PauseMenu(Menu menu)
	{
		if (menu == null)
		{
			return false;
		}

		// Peek throws on an empty stack, so this must only be called while at least one menu is
		// open.
		if (menu.IsPaused == false && menu == activeMenus.Peek().menu)
		{
			menu.Pause();

			return true;
		}
		else
		{
			gtLogger.LogWarning("Cannot pause menu: " + menu.name + ". It is not the top most menu.");
		}

		return false;
	}

	/// <summary>
	/// Unpauses the specific menu
	/// </summary>
	/// <param name="menu">Menu to unpause</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool UnpauseMenu(Menu menu)
	{
		if (menu == null)
		{
			return false;
		}

		// Same empty-stack precondition as PauseMenu.
		if (menu.IsPaused && menu == activeMenus.Peek().menu)
		{
			menu.UnPause();

			if (menu.IsModal && WELBEREXGameManager.Instance.SceneCamera)
			{
				SetCameraLocked(true);
			}

			return true;
		}
		else
		{
			gtLogger.LogWarning("Cannot unpause menu: " + menu.name + ". It is not the top most menu.");
		}

		return false;
	}

	/// <summary>
	/// Registers a menu into the manager
	/// </summary>
	/// <param name="menu">Menu to register</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool RegisterMenu(Menu menu)
	{
		if (menu == null)
		{
			return false;
		}

		if (IsMenuRegistered(menu.GetGuid()))
		{
			gtLogger.LogError(menu.name + " is already registered!");

			return false;
		}

		registeredMenus.Add(menu.GetGuid(), menu);

		return true;
	}

	/// <summary>
	/// Deregisters the menu from the manager
	/// </summary>
	/// <param name="menu">Menu to deregister</param>
	/// <param name="forceClose">If set to <c>true</c> force close if the menu is opened. Always returns <c>FALSE</c>.</param>
	/// <returns>TRUE if successful, FALSE if unsuccessful</returns>
	public bool DeregisterMenu(Menu menu, bool forceClose)
	{
		if (menu == null)
		{
			return false;
		}

		if (IsMenuRegistered(menu.GetGuid()) == false)
		{
			gtLogger.LogError(menu.name + " is already unregistered!");

			return false;
		}

		if (IsMenuActive(menu))
		{
			if (forceClose)
			{
				// Removal happens only after a successful close; a menu that refuses to close
				// stays registered.
				if (CloseMenu(menu))
				{
					registeredMenus.Remove(menu.GetGuid());
				}
				else
				{
					gtLogger.LogError("Couldn't deregister " + menu.name + " menu because it could not be closed.");

					return false;
				}
			}
			else
			{
				gtLogger.LogError("Couldn't deregister " + menu.name + " menu because it is still open and was not allowed to be force closed.");

				return false;
			}
		}
		else
		{
			registeredMenus.Remove(menu.GetGuid());
		}

		return true;
	}

	/// <summary>
	/// Determines whether the specified menu is registered
	/// </summary>
	/// <returns><c>true</c> if the specified menu is registered; otherwise, <c>false</c></returns>
	/// <param name="menu">Menu</param>
	public bool IsMenuRegistered(Menu menu)
	{
		if (menu == null)
		{
			return false;
		}

		return IsMenuRegistered(menu.GetGuid());
	}

	/// <summary>
	/// Determines whether the specified menu is registered
	/// </summary>
	/// <returns><c>true</c> if the specified menu is registered; otherwise, <c>false</c></returns>
	/// <param name="key">Guid for menu</param>
	public bool IsMenuRegistered(Guid key)
	{
		if (registeredMenus.ContainsKey(key))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Gets the highest menu depth given a menu.
	/// </summary>
	/// <param name="menu">Menu.</param>
	/// <returns>The highest menu depth.</returns>
	public int GetHighestMenuDepth(Menu menu)
	{
		// Includes inactive children. With no panels the result is 0.
		UIPanel[] allPanels = menu.GetComponentsInChildren<UIPanel>(true);
		if (allPanels.Length > 0)
		{
			UIPanel highestPanel = allPanels[0];

			for (int i = 1; i < allPanels.Length; i++)
			{
				if (allPanels[i].depth > highestPanel.depth)
				{
					highestPanel = allPanels[i];
				}
			}

			return highestPanel.depth;
		}

		return 0;
	}

	/// <summary>
	/// Sets the depth to the highest panel in the specified menu
	/// </summary>
	private void SetDepthToTop(MenuObj menuObj)
	{
		int depth = 0;

		if (activeMenus.Count > 0)
		{
			MenuObj aMenuObj = null;

			aMenuObj = activeMenus.Peek();

			if (aMenuObj != null)
			{
				depth = aMenuObj.highestDepth + 1;
			}
		}
		else
		{
			depth = gtSingleton<UiManager>.Instance.MenuRoot.GetComponent<UIPanel>().depth + 1;
		}

		UIPanel[] allPanels = menuObj.menu.GetComponentsInChildren<UIPanel>(true);
		
		if (allPanels != null)
		{
			for (int i = 0; i < allPanels.Length; i++)
			{
				allPanels[i].depth += depth;

				if ( menuObj.highestDepth < allPanels[i].depth)
				{
					menuObj.highestDepth = allPanels[i].depth;
				}
			}
		}
	}

	/// <summary>
	/// Reverses SetDepthToTop by subtracting the same base. The non-empty branch uses the new top's
	/// highestDepth plus the same +1 that SetDepthToTop added.
	/// </summary>
	private void ResetDepths(MenuObj menuObj)
	{
		UIPanel[] allPanels = menuObj.menu.GetComponentsInChildren<UIPanel>(true);

		int depth = 0;

		if (activeMenus.Count > 0)
		{
			depth = activeMenus.Peek().highestDepth + 1;
		}
		else
		{	
			depth = gtSingleton<UiManager>.Instance.MenuRoot.GetComponent<UIPanel>().depth + 1;
		}

		if (allPanels != null)
		{
			for (int i = 0; i < allPanels.Length; i++)
			{
				allPanels[i].depth -= depth;
			}
		}
	}

	public void Reset()
	{
		// CloseMenu returns false when the top menu cannot close; that menu is taken off the stack
		// anyway, as every menu is destroyed below.
		while (activeMenus.Count > 0)
		{
			Menu topMenu = activeMenus.Peek().menu;
			if (!CloseMenu(topMenu))
			{
				activeMenus.Pop();
			}
		}

		List<Menu> regMenus = registeredMenus.ValuesAsList();
		for (int i = 0; i < regMenus.Count; i++)
		{
			Menu menu = regMenus[i];
			// Each menu is expected to deregister itself while being destroyed; the list copy
			// keeps that from altering the collection being walked.
			menu.Destroy();
		}

		if (registeredMenus.Count > 0)
		{
			gtLogger.LogError("All menus should have been dereistered by this point!");
		}
	}

	private bool IsMenuActive(Menu menu)
	{
		MenuObj[] allActiveMenus = activeMenus.ToArray();

		for (int i = 0; i < allActiveMenus.Length; i++)
		{
			if (allActiveMenus[i].menu == menu)
				return true;
		}

		return false;
	}

	private void SetCameraLocked(bool state)
	{
		IsLockingCamera = state;
		WELBEREXGameManager.Instance.SceneCamera.SetCameraLocked(state);
	}
}
