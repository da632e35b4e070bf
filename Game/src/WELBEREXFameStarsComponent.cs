/*
 * Shows fame as one of six star images chosen by rank. SetStarActive hides all six and then sets
 * only the star that matches the rank. GetStar returns that same image so a caller can use it
 * directly. Ranks A to E each map to their own star, and None or any other value falls back to the
 * sixth. Start starts each image explicitly.
 */
using UnityEngine;
using pellaNo.UI;
using pellaNo.Utilities;

public class WELBEREXFameStarsComponent: MonoBehaviour
{
	public gtImage aStar;
	public gtImage bStar;
	public gtImage cStar;
	public gtImage dStar;
	public gtImage eStar;
	public gtImage fStar;
	
	public void Start()
	{
		aStar.Start();
        bStar.Start();
        cStar.Start();
        dStar.Start();
        eStar.Start();
        fStar.Start();
	}

    public void SetAllActive(bool active)
    {
        aStar.gameObject.SetActive(active);
        bStar.gameObject.SetActive(active);
        cStar.gameObject.SetActive(active);
        dStar.gameObject.SetActive(active);
        eStar.gameObject.SetActive(active);
        fStar.gameObject.SetActive(active);
    }

	/// <summary>
	/// All stars are hidden first, so with active false every star ends up hidden. For example,
	/// rank C with true leaves only cStar visible.
	/// </summary>
	public void SetStarActive(WELBEREXUtilities.FameRank fameRank, bool active)
	{
		SetAllActive(false);

		switch(fameRank)
		{
		case WELBEREXUtilities.FameRank.A:
			aStar.gameObject.SetActive(active);
			break;
		case WELBEREXUtilities.FameRank.B:
			bStar.gameObject.SetActive(active);
			break;
		case WELBEREXUtilities.FameRank.C:
			cStar.gameObject.SetActive(active);
			break;
		case WELBEREXUtilities.FameRank.D:
			dStar.gameObject.SetActive(active);
			break;
		case WELBEREXUtilities.FameRank.E:
			eStar.gameObject.SetActive(active);
			break;
		case WELBEREXUtilities.FameRank.None:
		default:
			fStar.gameObject.SetActive(active);
			break;
		}
	}

    /// <summary>
    /// Uses the same mapping as SetStarActive, so any unlisted enum value returns fStar.
    /// </summary>
    public gtImage GetStar(WELBEREXUtilities.FameRank fameRank)
    {
        switch (fameRank)
        {
            case WELBEREXUtilities.FameRank.A:
                return aStar;
            case WELBEREXUtilities.FameRank.B:
                return bStar;
            case WELBEREXUtilities.FameRank.C:
                return cStar;
            case WELBEREXUtilities.FameRank.D:
                return dStar;
            case WELBEREXUtilities.FameRank.E:
                return eStar;
            case WELBEREXUtilities.FameRank.None:
            default:
                return fStar;
        }
    }
}
