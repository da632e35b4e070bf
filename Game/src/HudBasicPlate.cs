using UnityEngine;
using UnityEngine.EventSystems;
using pellaNo;
using pellaNo.UI;

/// <summary>
/// A plain plate of the HUD's plate list (e.g. a song): a background and one line of text; a
/// click raises the plate's Click callback.
/// </summary>
public class HudBasicPlate : gtUIObject, IPointerClickHandler
{
	public gtImage background;
	public gtUIText titleText;

	protected override void Init()
	{
		base.Init();
		if (titleText != null)
		{
			titleText.Start();
		}
		if (background != null)
		{
			background.Start();
		}
	}

	/// <summary>
	/// A click that ends a drag is ignored, so scrolling the plates does not select one.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		if (!eventData.dragging)
		{
			Raise(new gtTouchEvent(ETouchEvent_Type.Click, Vector3.zero, gameObject));
		}
	}

	public void SetTitle(string title)
	{
		titleText.SetText(title);
	}
}
