/*
 * Holds one body item as a Unity ScriptableObject asset: its id, category, gender, unlock rule,
 * currency prices, sell value, six activity bonuses, tint, slot list and texture bundle.
 */
using System.Collections.Generic;

using UnityEngine;

public class BodyItemData : ScriptableObject
{
    public uint id;
    public string itemCategory = string.Empty;
    public int itemSubCategoryId;
    public string displayName = string.Empty;
    public int genderId;
    public int unlockTypeId;
    public int unlockValue;
    public string imageNameKey = string.Empty;

    public int softCurrencyValue;
    public int hardCurrencyValue;
    public int sellValue;

    public int recordingBonus;
    public int videoBonus;
    public int concertBonus;
    public int casualBonus;
    public int formalBonus;
    public int fashionBonus;

    /// <summary>
    /// Starts as opaque white instead of the all-zero default Color.
    /// </summary>
    public Color tintColor = Color.white;

    public List<ItemSlotData> itemSlotData;

    public TextureBundleData textureBundleData = null;

    public bool isDefaultEquipped = false;
}
