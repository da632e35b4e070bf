// Stand-in for NGUI's UIPanel and scrolling: UIPanel (draw order and clip region), UIScrollView,
// UIDragScrollView, UIScrollBar and UIStretch. Nothing is drawn; scrolling moves the content's transform.
using UnityEngine;

/// <summary>Groups the widgets under it, with a draw depth and a clip region.</summary>
public class UIPanel : UIRect
{
	/// <summary>Draw order among panels.</summary>
	public int depth;

	/// <summary>Offset of the clip region, moved when the content scrolls.</summary>
	public Vector2 clipOffset;

	/// <summary>The clip region: centre x, centre y, width, height.</summary>
	public Vector4 baseClipRegion;

	/// <summary>Marks the panel for redrawing (nothing is drawn here).</summary>
	public void SetDirty()
	{
	}

	/// <summary>Rebuilds the panel's draw calls (nothing is drawn here).</summary>
	public void RebuildAllDrawCalls()
	{
	}
}

/// <summary>Scrolls the content under its panel by moving the transform and the clip offset together.</summary>
public class UIScrollView : MonoBehaviour
{
	/// <summary>The panel on the same object.</summary>
	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	/// <summary>The bounds of the content, relative to the scroll view.</summary>
	public Bounds bounds
	{
		get { return NGUIMath.CalculateRelativeWidgetBounds(transform); }
	}

	/// <summary>Moves the content by the offset; the clip region moves the other way so it stays on screen.</summary>
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null)
		{
			p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
		}
	}

	/// <summary>Scrolls back to where the content started.</summary>
	public void ResetPosition()
	{
		UIPanel p = panel;
		if (p != null)
		{
			MoveRelative(new Vector3(p.clipOffset.x, p.clipOffset.y, 0f));
		}
	}
}

/// <summary>Lets dragging this object scroll a scroll view.</summary>
public class UIDragScrollView : MonoBehaviour
{
	/// <summary>The scroll view dragged.</summary>
	public UIScrollView scrollView;
}

/// <summary>A scroll bar.</summary>
public class UIScrollBar : MonoBehaviour
{
}

/// <summary>Stretches its widget to a container (no layout pass in this stand-in).</summary>
public class UIStretch : MonoBehaviour
{
}
