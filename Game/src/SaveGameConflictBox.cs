using System;
using System.Collections.Generic;
using AppProtos;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Asks the player which of several saved games to keep. Picking one calls the selection callback
/// with that user; cancelling runs the cancel delegate. The prefab's buttons call SelectUser with
/// the index of their user, and CancelSelection.
/// </summary>
public class SaveGameConflictBox : Window
{
	private static readonly string prefabPath = "Prefabs/UI/Windows/SaveGameConflictBox";

	private List<User> _users;
	private Action<User> _userSelected;
	private EventDelegate _cancel;

	/// <summary>
	/// A box under the game's window root; null when the prefab is missing.
	/// </summary>
	public static SaveGameConflictBox Create( List<User> users, Action<User> userSelected, EventDelegate cancel )
	{
		return Create( users, userSelected, cancel, gtSingleton<UiManager>.Instance.WindowRoot );
	}

	/// <summary>
	/// A box under the boot UI's root, for use before the game UI exists.
	/// </summary>
	public static SaveGameConflictBox CreateForBoot( List<User> users, Action<User> userSelected, EventDelegate cancel )
	{
		return Create( users, userSelected, cancel, gtSingleton<UIBoot>.Instance.UiRoot2d.transform );
	}

	private static SaveGameConflictBox Create( List<User> users, Action<User> userSelected, EventDelegate cancel, Transform parent )
	{
		SaveGameConflictBox prefab = (SaveGameConflictBox)Resources.Load( prefabPath, typeof(SaveGameConflictBox) );
		if( !prefab )
		{
			return null;
		}

		SaveGameConflictBox window = GameObject.Instantiate( prefab );
		window.transform.parent = parent;
		window.transform.localScale = Vector3.one;
		window.transform.localPosition = Vector3.zero;

		window._users = users;
		window._userSelected = userSelected;
		window._cancel = cancel;

		window.gameObject.SetActive( false );
		window.IsInitialized = true;

		return window;
	}

	public override bool Open()
	{
		gameObject.SetActive( true );
		return base.Open();
	}

	public void SelectUser( int index )
	{
		if( _userSelected != null )
		{
			_userSelected( _users[index] );
		}
	}

	public void CancelSelection()
	{
		if( _cancel != null )
		{
			_cancel.Execute();
		}
	}
}
