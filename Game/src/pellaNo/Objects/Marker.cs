/*
 * Marks a point in a scene and pushes its sorting layer and sort order down to the scene objects
 * beneath it. It also remembers a position once one is assigned. Because it runs in edit mode,
 * these calls also act in the editor.
 */
using UnityEngine;

namespace pellaNo.Objects
{
[ExecuteInEditMode]
public class Marker : MonoBehaviour
{
    #region Public

    public bool HasOriginalPosition
    {
        get { return _hasOriginalPosition; }
    }

    /// <summary>
    /// Assigning any value sets HasOriginalPosition, and nothing here clears it again.
    /// </summary>
    public Vector3 OriginalPosition
    {
        get { return _originalPosition; }
        set
        {
            _originalPosition = value;
            _hasOriginalPosition = true;
        }
    }

    public string markerName = string.Empty;
    public string sortingLayer = "Default";
    [HideInInspector]
    public int spriteID;
    public int sortOrder;

    public void SetSortingLayer(string layerName)
    {
        // An unchanged name returns early, so the children are not re-synced. Only direct children
        // that carry a gtSceneObject are updated, not deeper descendants.
        if (layerName == sortingLayer)
        {
            return;
        }
        sortingLayer = layerName;

        for (int i = 0; i < transform.childCount; ++i)
        {
            if (transform.GetChild(i).gameObject.GetComponent<gtSceneObject>() != null)
            {
                transform.GetChild(i).gameObject.GetComponent<gtSceneObject>().SetSortingLayer(sortingLayer);
            }
        }
    }

    public void SetSortingOrder(int order)
    {
        // The same early return and direct-children rule apply to the sort order.
        if (order == sortOrder)
        {
            return;
        }
        sortOrder = order;

        for (int i = 0; i < transform.childCount; ++i)
        {
            if (transform.GetChild(i).gameObject.GetComponent<gtSceneObject>() != null)
            {
                transform.GetChild(i).gameObject.GetComponent<gtSceneObject>().SetSortingOrder(sortOrder);
            }
        }
    }

    #endregion
    #region Private

    private Vector3 _originalPosition;
    private bool _hasOriginalPosition;
    #endregion
}
}
