/*
 * Plate showing one friend's name, profession and fame rank. It raises a click event when tapped
 * without dragging, and tints its background with a fixed alpha.
 */
using UnityEngine.UI;
using UnityEngine;
using pellaNo.UI;
using pellaNo;
using UnityEngine.EventSystems;

public class WELBEREXHudFriendsPlate : gtUIObject, IPointerClickHandler
{
    public gtImage background;
    public gtUIText nameText;
    public gtUIText profressionText;
    public gtUIText fameRankText;
    public WELBEREXFameStarsComponent fameStars;

    /// <summary>
    /// Starts each child text and image before the setters below write to them.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        nameText.Start();
        profressionText.Start();
        fameRankText.Start();
        background.Start();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A pointer release that ends a drag is not treated as a click, so scrolling through
        // plates does not select one.
        if (!eventData.dragging)
        {
            gtTouchEvent clickedEvent = new gtTouchEvent(ETouchEvent_Type.Click, Vector3.zero, gameObject);
            Raise(clickedEvent);
        }
    }

    public void SetName(string name)
    {
        nameText.text.text = name;
    }

    public void SetProfression(string profression)
    {
        profressionText.text.text = profression;
    }

    public void SetFameRank(int fameRank)
    {
        // For example, 5 is shown as "#5".
        fameRankText.text.text = string.Format("#{0}", fameRank);
    }

    public void SetPlateColor(Color color)
    {
        // The caller's alpha is replaced, so every plate has the same transparency.
        color.a = WELBEREXPlateContainer.kPlateAlpha;
        background.image.color = color;
    }
}
