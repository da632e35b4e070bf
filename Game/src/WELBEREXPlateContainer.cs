/*
 * Builds a vertical stack of clickable plates and tracks which one is highlighted. CreatePlate
 * instantiates a prefab and places it one plate-height below the previous plate. It also grows the
 * container and tags the plate's click with its creation index. A click dims the previously
 * selected plate to kPlateAlpha and shows the new one at full opacity, finding plates by child
 * index. Indexes match children only while every child came from CreatePlate since the last
 * ClearContent.
 */
using UnityEngine;
using pellaNo;
using pellaNo.Manager;
using pellaNo.UI;

public class WELBEREXPlateContainer : gtUIObject 
{
	/// <summary>
	/// Alpha for unselected plates, about 0.686.
	/// </summary>
	public static readonly float kPlateAlpha = 175f/255f;
	public WELBEREXHudTopStarPlate topStarPlate;
	public WELBEREXHudFriendsPlate friendsPlate;
	public HudBasicPlate basicPlate;
	/// <summary>
	/// This is both the plate count and the index and row given to the next plate.
	/// </summary>
	private int activePlateCount = 0;
	/// <summary>
	/// -1 means no plate is selected.
	/// </summary>
	private int selectedPlate = -1;

	public void ClearContent()
	{
		// Destroy is deferred to the end of the frame, so the children are detached below to stop
		// them being counted and indexed until then.
		for(int i=0; i<rectTransform.childCount; i++)
		{
			GameObject.Destroy(rectTransform.GetChild(i).gameObject);
		}
		rectTransform.DetachChildren();

		activePlateCount = 0;
		selectedPlate = -1;
        // Resets the scroll position so a rebuilt list starts at the top.
        rectTransform.anchoredPosition = Vector2.zero;
	}

	public T CreatePlate<T>(T prefab) where T : gtUIObject
	{
		T newPlate = GameObject.Instantiate<T>(prefab);
		newPlate.Start();	// dont know why but dont get nice new Awake like monos do
		newPlate.rectTransform.SetParent(this.rectTransform);
		newPlate.rectTransform.anchoredPosition = Vector2.zero;
		// The index is the count before the increment; for example, the third plate gets 2,
		// matching its child position.
		newPlate.AddCallback(ETouchEvent_Type.Click, PlateSelected, activePlateCount);
		newPlate.LocalScale = Vector3.one;

		if(activePlateCount > 0)
		{
			// With 100-unit-tall plates, the third plate (count 2) sits at y = -200.
			newPlate.rectTransform.anchoredPosition = new Vector2(0, -1 * activePlateCount*newPlate.rectTransform.sizeDelta.y);
		}

		++activePlateCount;
		// The height uses the newest plate's size for every row, so three 100-unit plates give
		// 300.
		rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, activePlateCount*newPlate.rectTransform.sizeDelta.y);

		return newPlate;
	}
	
	private void PlateSelected(gtEvent e)
	{
		int index = (int)e.UserData;
		SetPlateSelected(index);
	}

	public void SetPlateSelected(int selectedIndex)
	{
		// Indexes of plates not yet created are ignored.
		if(selectedIndex >= activePlateCount)
			return;

		// On the first selection there is no earlier plate to dim.
		if(selectedPlate != -1)
		{
			SetSelectedPlateAlpha(selectedPlate, kPlateAlpha);
		}

		SetSelectedPlateAlpha(selectedIndex, 1f);
		selectedPlate = selectedIndex;
	}

	private void SetSelectedPlateAlpha(int selectedIndex, float alpha)
	{
		// The plate is looked up by child position and must carry an Image.
		GameObject plate = rectTransform.GetChild(selectedIndex).gameObject;
		UnityEngine.UI.Image image = plate.GetComponent<UnityEngine.UI.Image>();
		Color temp = image.color;
		temp.a = alpha;
		image.color = temp;
	}

	public WELBEREXHudTopStarPlate CreateTopStarPlate(gtEventHandler.CallbackFunction callback = null, object callbackData = null)
	{
		WELBEREXHudTopStarPlate topStarPanel = CreatePlate<WELBEREXHudTopStarPlate>(topStarPlate);
		if (callback != null) {
			// This adds to the selection callback rather than replacing it, so a click both
			// highlights the plate and calls the caller's callback.
			topStarPanel.AddCallback(ETouchEvent_Type.Click, callback, callbackData);
		}
		return topStarPanel;
	}

	public WELBEREXHudFriendsPlate CreateFriendsPlate(gtEventHandler.CallbackFunction callback = null, object callbackData = null)
	{
		WELBEREXHudFriendsPlate friendsPanel = CreatePlate(friendsPlate);
		if (callback != null) {
			friendsPanel.AddCallback(ETouchEvent_Type.Click, callback, callbackData);
		}
		return friendsPanel;
	}

	public HudBasicPlate CreateSongPlate(gtEventHandler.CallbackFunction callback = null, object callbackData = null)
	{
		HudBasicPlate panel = CreatePlate(basicPlate);
		if (callback != null) {
			panel.AddCallback(ETouchEvent_Type.Click, callback, callbackData);
		}
		return panel;
	}
}
