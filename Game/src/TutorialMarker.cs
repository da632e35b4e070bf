using UnityEngine;

/// <summary>
/// A point in a scene or in the UI that the tutorial points at; WELBEREXTutorialManager finds
/// the markers by their object names.
/// </summary>
public class TutorialMarker : MonoBehaviour
{
	public Vector3 getPosition()
	{
		return transform.position;
	}
}
