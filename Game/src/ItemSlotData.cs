using System;
using UnityEngine;


/// <summary>
/// Contains meta data used to define equipment slots on the WELBEREXEquipmentPanel
/// </summary>
[Serializable]
public class ItemSlotData
{
    /// <summary>
    /// The identifier for the type of equipment a slot can support
    /// </summary>
    public int ItemSubCategoryId;

    /// <summary>
    /// A friendly name for the slot
    /// </summary>
    public string SlotName;

    /// <summary>
    /// An in editor preview of the slot - will be replaced at run time with the equiped item
    /// </summary>
    public Sprite Sprite;

    /// <summary>
    /// The textrue associated with the given sprite
    /// </summary>
    public Texture2D Image;

    /// <summary>
    /// The piviot point in UI space, for when the parent container is a GridLayout
    /// </summary>
    public Vector2 Pivot;
}
