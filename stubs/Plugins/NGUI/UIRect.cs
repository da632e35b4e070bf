// Stand-in for NGUI's UIRect: the base of widgets and panels, holding the four anchors the game sets.
// Anchors are kept as data; no layout pass follows them.
using UnityEngine;

/// <summary>A rectangle of the user interface with left, right, bottom and top anchors.</summary>
public abstract class UIRect : MonoBehaviour
{
	/// <summary>When the anchors are applied.</summary>
	public enum AnchorUpdate
	{
		OnEnable,
		OnUpdate,
		OnStart,
	}

	/// <summary>One side's anchor: a target transform, a relative point on it and a pixel offset.</summary>
	[System.Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public AnchorPoint()
		{
		}

		public AnchorPoint(float relative)
		{
			this.relative = relative;
		}

		/// <summary>Sets the target, the relative point and the offset.</summary>
		public void Set(Transform target, float relative, float absolute)
		{
			this.target = target;
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint(1f);

	/// <summary>When the anchors are applied.</summary>
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;

	/// <summary>The GameObject, kept for speed in NGUI.</summary>
	public GameObject cachedGameObject
	{
		get { return gameObject; }
	}

	/// <summary>The Transform, kept for speed in NGUI.</summary>
	public Transform cachedTransform
	{
		get { return transform; }
	}

	/// <summary>Anchors all four sides to the target with no offset.</summary>
	public void SetAnchor(GameObject go)
	{
		SetAnchor(go != null ? go.transform : null);
	}

	/// <summary>Anchors all four sides to the target with no offset.</summary>
	public void SetAnchor(Transform t)
	{
		leftAnchor.Set(t, 0f, 0f);
		rightAnchor.Set(t, 1f, 0f);
		bottomAnchor.Set(t, 0f, 0f);
		topAnchor.Set(t, 1f, 0f);
	}

	/// <summary>Anchors the four sides to the target with pixel offsets.</summary>
	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go != null ? go.transform : null;
		leftAnchor.Set(t, 0f, left);
		rightAnchor.Set(t, 1f, right);
		bottomAnchor.Set(t, 0f, bottom);
		topAnchor.Set(t, 1f, top);
	}

	/// <summary>Applies the anchors (no layout pass in this stand-in).</summary>
	public void UpdateAnchors()
	{
	}

	/// <summary>Looks the anchor targets up again and applies the anchors.</summary>
	public void ResetAndUpdateAnchors()
	{
		UpdateAnchors();
	}
}
