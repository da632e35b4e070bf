using UnityEngine;

/// <summary>
/// Points the customize screen at the player's character object: the one set in the scene, or
/// else the player's current character.
/// </summary>
public class WELBEREXPlayerCharacterComponent : MonoBehaviour
{
	[SerializeField]
	private GameObject playerObject;

	public GameObject PlayerObject
	{
		get
		{
			if (playerObject == null && WELBEREXGameManager.Instance != null && WELBEREXGameManager.Instance.Player != null)
			{
				return WELBEREXGameManager.Instance.Player.PlayerCharacter;
			}
			return playerObject;
		}
	}

	/// <summary>
	/// Finishes a change applied to the character: its colours are applied again and it returns to
	/// its idle animation.
	/// </summary>
	public void FinalizeCharacter()
	{
		GameObject character = PlayerObject;
		if (character == null)
		{
			return;
		}
		CharacterSkinApplier skin = character.GetComponentInChildren<CharacterSkinApplier>();
		if (skin != null)
		{
			skin.ColorAvatar();
		}
		GenericCharController controller = character.GetComponent<GenericCharController>();
		if (controller != null)
		{
			controller.TriggerBaseDefault();
		}
	}
}
