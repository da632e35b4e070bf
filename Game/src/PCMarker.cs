/*
 * Attaches the player's character object to this marker when a level loads. It places the
 * character at the marker's origin with its original scale and the marker's layer, then sets the
 * Spine skeleton's horizontal flip from the flipX field.
 */
using UnityEngine;
using AppProtos;
using pellaNo.Rendering;

public class PCMarker : MonoBehaviour
{

	[SerializeField]
	private bool flipX = false;

	void OnLevelWasLoaded(int level)
	{
		SetPlayerCharacter ();
	}

	void OnDestroy()
	{
		// Detaches the character so it is not destroyed along with this marker.
		if (WELBEREXGameManager.Instance.Player.PlayerCharacter != null)
		{
			WELBEREXGameManager.Instance.Player.PlayerCharacter.transform.parent = null;
		}
	}

	private void SetPlayerCharacter()
	{
		GameObject characterGO = WELBEREXGameManager.Instance.Player.PlayerCharacter;
		characterGO.transform.parent = this.transform;
		characterGO.transform.localPosition = Vector3.zero;
		characterGO.transform.localScale = WELBEREXGameManager.Instance.Player.PlayerOriginalScale;
		characterGO.layer = this.gameObject.layer;
		SetRenderer ();
	}

	private void SetRenderer()
	{
		var skeletonMB = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<SkeletonRenderer> ();

		if (skeletonMB != null)
		{
			skeletonMB.skeleton.flipX = flipX;
		}
	}

	public void FlipX(bool state)
	{
		flipX = state;

		SetRenderer ();
	}
}
