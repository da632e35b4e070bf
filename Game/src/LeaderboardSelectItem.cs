/*
 * Fills one leaderboard row from either an artist position or a song position record. Both init
 * methods store the row's user id and player flag, hook an optional click callback that receives
 * the row itself, and fill the rank, name and detail labels. Only the highlighted entry gets the
 * player tint and a delta badge; SetDelta picks the arrow, sign and colour from the sign of the
 * delta.
 */
using UnityEngine;
using AppProtos;

public class LeaderboardSelectItem : MonoBehaviour
{
    public GameObject parentPopularityChange;
    public UILabel lblPopularityDelta;
    public UISprite sprDeltaBg;
    public UISprite sprUpArrow;
    public UISprite sprDownArrow; 
    public UISprite sprLeaderboardItemBg;
    public UILabel lblRanking;
    public UILabel lblNameText;
    public UILabel lblDetailInfo;
    public UIButton btnLeaderboard;
    public UIDragScrollView dragScrollview;

    /// <summary>
    /// Read back through UserId and IsPlayer; set by whichever Init method ran last.
    /// </summary>
    private string _userId;
    private bool _isPlayer;

    /// <summary>
    /// Delta badge backgrounds: green for a rise, yellow for no change, red for a fall.
    /// </summary>
    private Color _deltaPositiveColor = new Color32(107, 207, 145, 255);
    private Color _deltaNeutralColor = new Color32(246, 237, 74, 255);
    private Color _deltaNegativeColor = new Color32(253, 56, 74, 255);
    private Color _defaultColor = new Color32(196, 231, 227, 255);
    private Color _isPlayersEntryColor = new Color32(47, 240, 219, 255);

    public string UserId
    {
        get { return _userId; }
    }

    public bool IsPlayer
    {
        get { return _isPlayer;  }
    }

    public void SetPlayerEntry()
    {
        sprLeaderboardItemBg.color = _isPlayersEntryColor;
    }

    public void InitArtistEntry(FameLeaderboardPosition argFameData, EventDelegate argOnClickCallback)
    {
        parentPopularityChange.SetActive(false);

        _isPlayer = argFameData.highlight;
        _userId = argFameData.id;

        // The callback is added only if it has at least one parameter; slot 0 is set to this row
        // so a shared handler can tell which row was clicked.
        if (argOnClickCallback != null && argOnClickCallback.parameters != null && argOnClickCallback.parameters.Length >= 1)
        {
            argOnClickCallback.parameters[0].value = this;
            EventDelegate.Add(btnLeaderboard.onClick, argOnClickCallback);
        }

        parentPopularityChange.SetActive(false);
        lblRanking.text = "#" +  argFameData.rank;
        lblNameText.text = argFameData.username;
        lblDetailInfo.text = argFameData.fanCount + " " + Localization.Get("LOC_UI_HUD_FANS");

        if (argFameData.highlight)
        {
            sprLeaderboardItemBg.color = _isPlayersEntryColor;
            SetDelta(argFameData.delta);
        }
    }

    public void InitSongEntry(SongLeaderboardPosition argSongData, EventDelegate argOnClickCallback)
    {
        parentPopularityChange.SetActive(false);

        _userId = argSongData.authorId;
        _isPlayer = argSongData.highlight;

        if (argOnClickCallback != null && argOnClickCallback.parameters != null && argOnClickCallback.parameters.Length >= 1)
        {
            argOnClickCallback.parameters[0].value = this;
            EventDelegate.Add(btnLeaderboard.onClick, argOnClickCallback);
        }

        parentPopularityChange.SetActive(false);
        lblRanking.text = "#" + argSongData.rank;
        lblNameText.text = argSongData.songName;

        // Sales are scaled to millions or thousands with a matching suffix, e.g. 2,500,000 gives
        // "2.5M ", 1,500 gives "1.5K " and 999 stays "999 ".
        float numFans = (float)argSongData.sales;
        string thousOrMill = " ";

        if (argSongData.sales >= 1000000)
        {
            numFans /= 1000000;
            thousOrMill = "M ";
        }
        else if (argSongData.sales >= 1000)
        {
            numFans /= 1000;
            thousOrMill = "K ";
        }

        lblDetailInfo.text = argSongData.author + " - " + numFans.ToString() + thousOrMill + Localization.Get("LOC_UI_AVATAR_SORT_BY_SALES");

        // Song rows are reset to the default tint before the highlight check, so a reused row does
        // not keep the player colour.
        sprLeaderboardItemBg.color = _defaultColor;

        if (argSongData.highlight)
        {
            sprLeaderboardItemBg.color = _isPlayersEntryColor;
            SetDelta(argSongData.delta);
        }
    }

    /// <summary>
    /// Shows the change badge for the highlighted row; only the sign of the delta chooses the arrow
    /// and the colour.
    /// </summary>
    void SetDelta(long argDelta)
    {
        parentPopularityChange.SetActive(true);

        if (argDelta > 0)
        {
            sprDownArrow.enabled = false;
            sprUpArrow.enabled = true;
            lblPopularityDelta.text = "+" + argDelta;
            
            sprDeltaBg.color = _deltaPositiveColor;
        }
        else if (argDelta < 0)
        {
            sprDownArrow.enabled = true;
            sprUpArrow.enabled = false;
            // The magnitude is negated and the sign written by hand, so -3 shows as "-3".
            lblPopularityDelta.text = "-" + (-argDelta);

            sprDeltaBg.color = _deltaNegativeColor;
        }
        else
        {
            sprDownArrow.enabled = false;
            sprUpArrow.enabled = false;
            // Zero shows as "+0" with no arrow on a yellow background.
            lblPopularityDelta.text = "+" + argDelta;

            sprDeltaBg.color = _deltaNeutralColor;
        }
    }
}
