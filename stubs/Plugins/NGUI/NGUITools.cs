// Stand-in for NGUI's helpers NGUITools (children, layers, colliders) and NGUIMath (widget bounds).
using UnityEngine;

/// <summary>Helpers for building the user interface.</summary>
public static class NGUITools
{
	/// <summary>Copies the prefab under the parent, with a reset local transform and the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	/// <summary>Activates or deactivates the object.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null)
		{
			go.SetActive(state);
		}
	}

	/// <summary>Destroys every child of the transform.</summary>
	public static void DestroyChildren(Transform t)
	{
		for (int i = t.childCount - 1; i >= 0; i--)
		{
			Object.Destroy(t.GetChild(i).gameObject);
		}
	}

	/// <summary>Puts the object and everything under it on the layer.</summary>
	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++)
		{
			SetLayer(t.GetChild(i).gameObject, layer);
		}
	}

	/// <summary>Fits the object's box collider around its active widgets.</summary>
	public static void UpdateWidgetCollider(GameObject go)
	{
		UpdateWidgetCollider(go, false);
	}

	/// <summary>Fits the object's box collider around its widgets, inactive ones too when asked.</summary>
	public static void UpdateWidgetCollider(GameObject go, bool considerInactive)
	{
		if (go == null)
		{
			return;
		}
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box != null)
		{
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(go.transform, considerInactive);
			box.center = b.center;
			box.size = new Vector3(b.size.x, b.size.y, 0f);
		}
	}
}

/// <summary>Bounds of widgets.</summary>
public static class NGUIMath
{
	/// <summary>The bounds of the active widgets under the transform, in world space.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		return Calculate(trans, false, false);
	}

	/// <summary>The bounds of the active widgets under the transform, in its local space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans)
	{
		return Calculate(trans, false, true);
	}

	/// <summary>The bounds of the widgets under the transform, in its local space.</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		return Calculate(trans, considerInactive, true);
	}

	static Bounds Calculate(Transform trans, bool considerInactive, bool relative)
	{
		if (trans == null)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		Matrix4x4 toLocal = trans.worldToLocalMatrix;
		Vector3 min = Vector3.zero;
		Vector3 max = Vector3.zero;
		bool any = false;
		foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>(considerInactive))
		{
			if (!considerInactive && !w.enabled)
			{
				continue;
			}
			Vector4 d = w.drawingDimensions;
			Vector3[] corners = { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.y), new Vector3(d.z, d.w) };
			foreach (Vector3 corner in corners)
			{
				Vector3 p = w.transform.TransformPoint(corner);
				if (relative)
				{
					p = toLocal.MultiplyPoint3x4(p);
				}
				min = any ? new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z)) : p;
				max = any ? new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z)) : p;
				any = true;
			}
		}
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
