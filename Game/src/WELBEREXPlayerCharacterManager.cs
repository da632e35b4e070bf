using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The customizations unlocked for the player's character by server messages. Unlocks that come
/// in before the manager exists wait in a queue; the unlocked names are kept in PlayerPrefs.
/// </summary>
public class WELBEREXPlayerCharacterManager : MonoBehaviour
{
	private const string PLAYER_PREFS_UNLOCKED = "UnlockedCustomizations";

	public static WELBEREXPlayerCharacterManager Instance { get; private set; }

	private static Queue<string> pendingUnlocks = new Queue<string>();

	private HashSet<string> unlocked = new HashSet<string>();

	/// <summary>
	/// Unlocks a customization by name, now or as soon as the manager exists.
	/// </summary>
	public static void QueneUnlock(string customizationName)
	{
		pendingUnlocks.Enqueue(customizationName);
		if (Instance != null)
		{
			Instance.ApplyPendingUnlocks();
		}
	}

	private void Awake()
	{
		Instance = this;
		foreach (string name in PlayerPrefs.GetString(PLAYER_PREFS_UNLOCKED, string.Empty).Split(';'))
		{
			if (!string.IsNullOrEmpty(name))
			{
				unlocked.Add(name);
			}
		}
		ApplyPendingUnlocks();
	}

	private void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	private void ApplyPendingUnlocks()
	{
		bool changed = false;
		while (pendingUnlocks.Count > 0)
		{
			changed |= unlocked.Add(pendingUnlocks.Dequeue());
		}
		if (changed)
		{
			PlayerPrefs.SetString(PLAYER_PREFS_UNLOCKED, string.Join(";", new List<string>(unlocked).ToArray()));
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// A customization is locked until a message unlocks it.
	/// </summary>
	public bool IsCustomizationLocked(string customizationId)
	{
		return !string.IsNullOrEmpty(customizationId) && !unlocked.Contains(customizationId);
	}
}
