using System.Collections.Generic;
using AppProtos;

/// <summary>
/// The client's copy of one placement button's items, made from the server's
/// AppProtos.SinglePlaceableItemSet: the items that can stand at the button and which one is shown.
/// A SelectedIndex of -1 shows none.
/// </summary>
public class SinglePlaceableItemSet
{
	public SinglePlaceableItemSet()
	{
		Items = new List<RefItem>();
		SelectedIndex = -1;
	}

	public SinglePlaceableItemSet(AppProtos.SinglePlaceableItemSet itemSet)
	{
		PlacementButtonId = itemSet.placementButtonId;
		SelectedIndex = itemSet.selectedIndex;
		Items = new List<RefItem>(itemSet.items);
	}

	public int PlacementButtonId { get; set; }
	public int SelectedIndex { get; set; }
	public List<RefItem> Items { get; private set; }

	/// <summary>
	/// The item shown at the button, or null when none is.
	/// </summary>
	public RefItem getSelectedItem()
	{
		return SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
	}
}
