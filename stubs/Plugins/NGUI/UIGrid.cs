// Stand-in for NGUI's UIGrid and UITable: containers that place their children's local positions,
// the grid in rows of a fixed height, the table in rows and columns as large as the children's widgets.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Places its children one under another, in rows of cellHeight.</summary>
public class UIGrid : MonoBehaviour
{
	/// <summary>Called after every Reposition.</summary>
	public delegate void OnReposition();

	public float cellHeight = 200f;

	/// <summary>Leave inactive children out.</summary>
	public bool hideInactive;

	/// <summary>Order of the children; their order under the grid when not set.</summary>
	public Comparison<Transform> onCustomSort;

	public OnReposition onReposition;

	/// <summary>Set to place the children on the next update.</summary>
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>The children placed by the grid, in their order.</summary>
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf)
			{
				list.Add(child);
			}
		}
		if (onCustomSort != null)
		{
			list.Sort(onCustomSort);
		}
		return list;
	}

	/// <summary>Puts the transform under the grid and places the children.</summary>
	public void AddChild(Transform trans)
	{
		AddChild(trans, true);
	}

	/// <summary>Puts the transform under the grid and places the children.</summary>
	public void AddChild(Transform trans, bool sort)
	{
		if (trans != null)
		{
			trans.parent = transform;
			Reposition();
		}
	}

	/// <summary>Places every child in its row.</summary>
	public void Reposition()
	{
		List<Transform> list = GetChildList();
		for (int i = 0; i < list.Count; i++)
		{
			list[i].localPosition = new Vector3(0f, -cellHeight * i, list[i].localPosition.z);
		}
		if (onReposition != null)
		{
			onReposition();
		}
	}
}

/// <summary>
/// Places its children in rows of <see cref="columns"/> (one row when 0), each column as wide and each row as
/// high as its largest child, with <see cref="padding"/> around every child, going down from the table's origin.
/// </summary>
public class UITable : MonoBehaviour
{
	/// <summary>Called after every Reposition.</summary>
	public delegate void OnReposition();

	/// <summary>Children on a row; 0 puts them all on one row.</summary>
	public int columns;

	/// <summary>Space left around every child.</summary>
	public Vector2 padding = Vector2.zero;

	/// <summary>Leave inactive children out.</summary>
	public bool hideInactive = true;

	public OnReposition onReposition;

	/// <summary>Set to place the children on the next update.</summary>
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void LateUpdate()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>Places every child in its row and column.</summary>
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf)
			{
				list.Add(child);
			}
		}
		int cols = columns > 0 ? columns : Math.Max(1, list.Count);
		int rows = (list.Count + cols - 1) / cols;
		float[] widths = new float[cols];
		float[] heights = new float[rows];
		Bounds[] bounds = new Bounds[list.Count];
		for (int i = 0; i < list.Count; i++)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(list[i]);
			Vector3 scale = list[i].localScale;
			bounds[i] = new Bounds(Vector3.Scale(b.center, scale), Vector3.Scale(b.size, scale));
			widths[i % cols] = Mathf.Max(widths[i % cols], bounds[i].size.x);
			heights[i / cols] = Mathf.Max(heights[i / cols], bounds[i].size.y);
		}
		float y = 0f;
		for (int row = 0; row < rows; row++)
		{
			float x = 0f;
			for (int col = 0; col < cols && row * cols + col < list.Count; col++)
			{
				int i = row * cols + col;
				Transform child = list[i];
				child.localPosition = new Vector3(x + padding.x - bounds[i].min.x, -(y + padding.y) - bounds[i].max.y, child.localPosition.z);
				x += widths[col] + padding.x * 2f;
			}
			y += heights[row] + padding.y * 2f;
		}
		if (onReposition != null)
		{
			onReposition();
		}
	}
}
