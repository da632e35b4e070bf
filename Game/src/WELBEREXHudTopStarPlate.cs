/*
 * Plate showing a top star's fame rank, rank change, fan total and name, with up and down arrows
 * for the direction of the change. Init starts every child widget. A tap raises a click event
 * unless the pointer was dragging, and the background tint always uses the shared plate alpha.
 */
using UnityEngine;
using pellaNo;
using pellaNo.UI;
using UnityEngine.EventSystems;

public class WELBEREXHudTopStarPlate : gtUIObject, IPointerClickHandler
{
    public gtImage background;
    public gtUIText fameRankText;
    public gtUIText fameRankChangeText;
    public gtUIText totalFansText;
    public gtUIText nameText;
    public gtImage fameRankDown;
    public gtImage fameRankUp;
    public WELBEREXFameStarsComponent fameStars;

    protected override void Init()
    {
        base.Init();
        background.Start();
        fameRankText.Start();
        fameRankChangeText.Start();
        totalFansText.Start();
        nameText.Start();
        fameRankDown.Start();
        fameRankUp.Start();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Releases that end a drag are ignored, so scrolling a list of plates does not count as a
        // tap.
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

    public void SetTotalFans(int totalFame)
    {        
        totalFansText.text.text = totalFame.ToString();
    }

    public void SetFameRank(int fameRank)
    {
        // For example, rank 3 is shown as "#3".
        fameRankText.text.text = string.Format("#{0}", fameRank);
    }

    public void SetFameRankChange(int change)
    {
        // A negative change already carries its minus sign, so -2 shows "-2" with the down arrow.
        // Zero and positive values get a "+", so 0 shows "+0" with the up arrow. Exactly one arrow
        // is active afterwards.
        if(change < 0)
        {
            fameRankChangeText.text.text = change.ToString();
            fameRankUp.gameObject.SetActive(false);
            fameRankDown.gameObject.SetActive(true);
        }
        else
        {
            fameRankChangeText.text.text = string.Format("+{0}", change);
            fameRankUp.gameObject.SetActive(true);
            fameRankDown.gameObject.SetActive(false);
        }
    }

    public void SetPlateColor(Color color)
    {
        // The alpha is overridden by the shared plate constant.
        color.a = WELBEREXPlateContainer.kPlateAlpha;
        background.image.color = color;
    }
}
