/*
 * Shows the player's chart standing on the HUD: a league record icon, fan count and leaderboard
 * rank, all read from the player when UpdateChartData is called. Clicking it opens the phone menu
 * with the leaderboards menu on top, under the same modal and incoming-call checks as the quest
 * HUD.
 */
using UnityEngine;
using AppProtos;
using pellaNo.Objects;

public class TopChartsHud : Hud
{
    #region SerializedVariables
    [SerializeField]
    private UILabel rankLabel;

    [SerializeField]
    private UILabel fanCountLbl;

    [SerializeField]
    private UISprite recordImg;
    #endregion

    protected override void Start()
    {
        base.Start();
    }

    public void UpdateChartData()
    {
        // A missing league trips the assert but is otherwise tolerated: the record icon keeps its
        // last sprite while fans and rank are still updated.
        CIEDebug.Assert(WELBEREXGameManager.Instance.Player.CurLeague != null, "Player not in league");

        if (WELBEREXGameManager.Instance.Player.CurLeague != null)
        {
            DisplayRecord(WELBEREXGameManager.Instance.Player.CurLeague);
        }

        SetFanCount(WELBEREXGameManager.Instance.Player.NumFans);
        SetRank(WELBEREXGameManager.Instance.Player.ArtistLeaderboardRanking);
    }

    #region Setters
    private void SetLeague(LeaderboardLeague league)
    {
        DisplayRecord(league);
    }

    /// <summary>
    /// Ranks of 0 or below are shown as the localized unranked text.
    /// </summary>
    private void SetRank(long rank)
    {
        if (rank > 0)
        {
            rankLabel.text = "#" + WELBEREXUtilities.TruncateToString(rank);
        }
        else
        {
            rankLabel.text = Localization.Get("LOC_UNRANKED");
        }
    }

    /// <summary>
    /// Each update also reports the fan count as a score to the leaderboard when a leaderboard id
    /// is available.
    /// </summary>
    private void SetFanCount(long amount)
    {
        fanCountLbl.text = WELBEREXUtilities.TruncateToString(amount);

        string leaderboardId = AchievementLeaderboardData.GetLeaderboardId();
        if (leaderboardId != null)
            SocialManager.Instance.ReportScore((long)amount, leaderboardId, null);
    }

    private void DisplayRecord(AppProtos.LeaderboardLeague league)
    {
        WELBEREXUtilities.SetFameRankIcon(league, ref recordImg);
    }
    #endregion

    #region Callbacks
    /// <summary>
    /// Unlike the quest HUD, this click has no tutorial lock check and logs nothing when blocked.
    /// </summary>
    private void OnClick()
    {
        if ((gtSingleton<MenuManager>.Instance.GetTopMenu() != null && gtSingleton<MenuManager>.Instance.GetTopMenu().IsModal)
            || (gtSingleton<NotificationManager>.Instance.GetTopNotification() != null && gtSingleton<NotificationManager>.Instance.GetTopNotification().IsModal)
            || WELBEREXGameManager.Instance.SceneCamera.constrainX)
        {
            return;
        }
        if (!gtSingleton<HudManager>.Instance.PhoneHud.IsDisplayingIncomingCall)
        {
			PhoneMenu phoneMenu  = PhoneMenu.Create();
            if( phoneMenu != null )
            {
                gtSingleton<MenuManager>.Instance.OpenMenu(phoneMenu);
                Menu menu = LeaderboardsMenu.Create();
                if (menu != null)
                {
                    gtSingleton<MenuManager>.Instance.OpenMenu(menu);
                }
            }
        }
    }
    #endregion
}
