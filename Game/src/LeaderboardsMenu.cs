/*
 * Drives the phone's leaderboard screen with artist, song and band tabs, reusing one pooled set of
 * row items for whichever list is shown. Create returns the registered instance, or builds one
 * from a prefab under the phone menu's panel and calls Init, which registers it, selects the
 * artist tab and hides it. Open, Close, Pause and UnPause keep the menu in step with the phone
 * menu's submenu stack. Artist rows come from a network request whose result is cached in static
 * fields for five minutes. Song rows come from LeaderboardUtils.SongList. Clicking another
 * player's row fetches their public info and opens a contact menu.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AppProtos;

public class LeaderboardsMenu : Menu
{
    /// <summary>
    /// A new Guid is made on each run; MenuManager uses it to find this menu.
    /// </summary>
    public static readonly System.Guid Guid = System.Guid.NewGuid();

    private static readonly string prefabPath = "Prefabs/UI/Menus/LeaderboardsMenu";

    public LeaderboardSelectItem leaderboardSelectPrefab;

    public BtnLeaderboardTab btnArtists;
    public BtnLeaderboardTab btnSongs;
    public BtnLeaderboardTab btnBands;

    public UILabel lblHeader;

    private BtnLeaderboardTab _currentTab;

    private List<LeaderboardSelectItem> _loadedItems = new List<LeaderboardSelectItem>();

    /// <summary>
    /// These fields are static, so the cached fame list and its fetch time outlive a destroyed menu
    /// and are shared with the next instance.
    /// </summary>
    private static List<FameLeaderboardPosition> FameList;
    private static System.DateTime LastFameListFetchTime = System.DateTime.MinValue;

    public static LeaderboardsMenu Create()
    {
        // An already registered menu is returned as is, without running Init again.
        LeaderboardsMenu menu = (LeaderboardsMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(Guid);

        if (menu)
        {
            return menu;
        }

        UnityEngine.Object prefab = Resources.Load(prefabPath, typeof(LeaderboardsMenu));
        if (!prefab)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }

        menu = (LeaderboardsMenu)UnityEngine.Object.Instantiate(prefab);

        PhoneMenu phoneMenu = (PhoneMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if (phoneMenu)
        {
            // Parenting under the phone panel with a reset transform places the menu inside the
            // phone view. Without a phone menu the menu is still created but left unparented.
            menu.transform.parent = phoneMenu.MenuPanel.cachedTransform;
            menu.transform.localScale = Vector3.one;
            menu.transform.localPosition = Vector3.zero;
            menu.transform.localRotation = Quaternion.identity;
        }
        else
        {
            gtLogger.LogError("Couldn't find phone menu. It should exist!");
        }

        menu.Init();

        return menu;
    }

    public void Init()
    {
        pellaNo.Objects.gtSingleton<MenuManager>.Instance.RegisterMenu(this);

        // Only songs and bands are deselected here, because selecting artists next both selects
        // that tab and starts the artist data load.
        btnBands.SetSelected(false);
        btnSongs.SetSelected(false);

        OnLeaderboardTabSelected(btnArtists);

        // The menu stays hidden until Open.
        base.gameObject.SetActive(false);

        IsInitialized = true;
    }

    protected override void Awake()
    {
        base.Awake();

        // Back closes the menu through MenuManager and then destroys it, so the next Create builds
        // a fresh instance.
        EventDelegate.Add(backBtn.onClick, new EventDelegate(
            delegate()
            {
                pellaNo.Objects.gtSingleton<MenuManager>.Instance.CloseMenu(this);
                this.Destroy();
            }));
    }

    public override bool Open()
    {
        base.Open();
        this.gameObject.SetActive(true);

        // Increment depth panel so it appears in front of submenus from other apps.
        UIPanel panel = this.GetComponent<UIPanel>();
        if (panel)
        {
            // Depth grows by one on each Open, so it keeps rising if the menu is opened
            // repeatedly.
            panel.depth++; 
        }

        PhoneMenu phoneMenu = (PhoneMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if (phoneMenu)
        {
            phoneMenu.PushSubMenu(this);
        }

        return true;
    }

    public override bool Close()
    {
        base.Close();

        if (_currentTab != null)
        {
            // Closing clears the notification of whichever tab is showing at the time.
            LeaderboardUtils.SetLeaderboardNotificationOn(_currentTab.leaderboardType, false);
            _currentTab.SetNotificationIconActive(false);
        }

        PhoneMenu phoneMenu = (PhoneMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        // The menu is popped only if it is the top submenu, so another app's submenu sitting on
        // top stays on the stack.
        if (phoneMenu.TopSubMenu == this)
        {
            phoneMenu.PopSubMenu(this);
        }

        this.gameObject.SetActive(false);

        return true;
    }

    public override bool Pause()
    {
        base.Pause();

        // Pausing hides both this menu and the whole phone root; UnPause shows them again and
        // pushes this menu back.
        this.gameObject.SetActive(false);

        PhoneMenu phoneMenu = (PhoneMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if (phoneMenu != null)
        {
            phoneMenu.Root.SetActive(false);
        }

        return true;
    }

    public override bool UnPause()
    {
        base.UnPause();
        this.gameObject.SetActive(true);

        PhoneMenu phoneMenu = (PhoneMenu)pellaNo.Objects.gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if (phoneMenu != null)
        {
            phoneMenu.Root.SetActive(true);
            phoneMenu.PushSubMenu(this);
        }

        return true;
    }

    public override Guid GetGuid()
    {
        return Guid;
    }

    public void OnLeaderboardTabSelected(BtnLeaderboardTab argLeaderboardTab)
    {
        // The old tab loses its notification flag, icon and selection before the new tab takes
        // over.
        if (_currentTab != null)
        {
            LeaderboardUtils.SetLeaderboardNotificationOn(_currentTab.leaderboardType, false);
            _currentTab.SetNotificationIconActive(false);
            _currentTab.SetSelected(false);
        }

        _currentTab = argLeaderboardTab;
        
        _currentTab.SetSelected(true);

        // Selecting any tab clears all Charts notifications.
        PhoneNotificationManager.Instance.ClearNotifications(PhoneNotificationManager.AppType.Charts);

        switch (argLeaderboardTab.leaderboardType)
        {
            case BtnLeaderboardTab.LeaderboardType.Artists:
                LeaderboardLeague myRankData = WELBEREXUtilities.GetRankFromFame(WELBEREXGameManager.Instance.Player.CurFame);

                if (myRankData != null)
                {
                    WELBEREXUtilities.SetFameRankIcon(myRankData, ref _currentTab.sprRecordIcon);

                    if (myRankData.type == FameLeague.Unranked)
                    {
                        _currentTab.SetContentHeader(Localization.Get("LOC_UI_UNRANKED_UPPER"));
                    }
                    else
                    {
                        // The key is built from the league name in upper case; a league whose name
                        // is X gives "LOC_UI_X_ARTIST". Each league therefore needs a matching
                        // localization entry.
                        _currentTab.SetContentHeader(Localization.Get("LOC_UI_" + myRankData.type.ToString().ToUpper() + "_ARTIST"));
                    }
                }
                else
                {
                    _currentTab.SetContentHeader(Localization.Get("LOC_UI_UNRANKED_UPPER"));
                }

                // The list is fetched again when the cache is more than five minutes old or empty.
                // A list fetched at minute 0 is reused at minute 4 and requested again at minute
                // 6. LastFameListFetchTime starts at MinValue, so the first check always passes.
                if (System.DateTime.UtcNow.Subtract(LastFameListFetchTime).TotalMinutes > 5 || FameList == null)
                {
                    RestGetFameLeaderboardEntries req = new RestGetFameLeaderboardEntries(OnFameLeaderboardSuccess, OnFameLeaderboardFailure);
                    NetworkRestCenter.Instance.Execute(req);
                }
                else
                {
                    SetupArtistList(FameList);
                }
                break;
            case BtnLeaderboardTab.LeaderboardType.Songs:
                // The song header stays cleared until SetupSongList fills it.
                _currentTab.lblContentheader.enabled = false;
                _currentTab.lblContentheader.text = string.Empty;

                if (LeaderboardUtils.SongList != null)
                {
                    SetupSongList(LeaderboardUtils.SongList);
                }
                else
                {
                    // With no song data, the grid's current children are simply re-laid out.
                    _currentTab.gridLeaderboard.Reposition();
                }
                break;

            // The Bands tab shows no content.
            case BtnLeaderboardTab.LeaderboardType.Bands:
                break;
        }
    }

    private void OnFameLeaderboardSuccess(RestGetFameLeaderboardEntries argEntries)
    {
        // This can be called after this menu has been destroyed.
        if (this == null || this.gameObject == null)
        {
            return;
        }

        // Unity's overloaded == treats a destroyed menu as null in the check above. The reply is
        // applied and cached only if the artist tab is still showing and the status is Success.
        // Otherwise it is dropped, and the next artist selection requests the list again.
        if (_currentTab.leaderboardType == BtnLeaderboardTab.LeaderboardType.Artists &&
            argEntries.PayloadReply.status == GetFameLeaderboardResponse.Status.Success)
        {
            FameList = argEntries.PayloadReply.ranks;
            LastFameListFetchTime = System.DateTime.UtcNow;
            SetupArtistList(FameList);
        }
    }

    private void OnFameLeaderboardFailure(Error argError)
    {
        gtLogger.LogError("Error getting fame leaderboard entries" + argError.message.ToString());
    }

    private void OnSongLeaderboardSuccess(RestGetSongLeaderboardEntries argEntries)
    {
        // This can be called after this menu has been destroyed.
        if (this != null && this.gameObject != null)
        {
            // A SongsNotOnLaaderboards status leaves the rows as they are and re-lays out the
            // grid; any other status changes nothing.
            if (argEntries.PayloadReply.status == GetSongLeaderboardResponse.Status.Success)
            {
                if (_currentTab.leaderboardType == BtnLeaderboardTab.LeaderboardType.Songs)
                {
                    List<SongLeaderboardPosition> songList = argEntries.PayloadReply.ranks;
                    SetupSongList(songList);
                }
            }
            else if (argEntries.PayloadReply.status == GetSongLeaderboardResponse.Status.SongsNotOnLaaderboards)
            {
                //No-op, just setup empty list
                _currentTab.gridLeaderboard.Reposition();
            }
        }
    }

    // data setup stuff
    private void SetupArtistList(List<FameLeaderboardPosition> argFameList)
    {
        LeaderboardSelectItem highlightItem = null;

        // Row i reuses pooled item i when one exists, and otherwise instantiates and pools a new
        // item, so the pool only grows.
        for (int i = 0; i < argFameList.Count; ++i)
        {
            FameLeaderboardPosition currentEntry = argFameList[i];

            if (currentEntry != null)
            {
                LeaderboardSelectItem newItem = null;
                if (_loadedItems.Count >= (i + 1))
                {
                    newItem = _loadedItems[i];
                    newItem.gameObject.SetActive(true);
                }
                else
                {
                    newItem = UnityEngine.Object.Instantiate(leaderboardSelectPrefab) as LeaderboardSelectItem;
                    _loadedItems.Add(newItem);
                }

                newItem.transform.parent = _currentTab.gridLeaderboard.transform;
                newItem.transform.localScale = Vector3.one;
                newItem.transform.localRotation = Quaternion.identity;
                newItem.dragScrollview.scrollView = _currentTab.scrollviewLeaderboard;
                newItem.InitArtistEntry(currentEntry, CreateLeaderboardDelegate());

                // If several entries are highlighted, the last one is the one focused.
                if (currentEntry.highlight)
                {
                    highlightItem = newItem;
                }
            }
        }

        // Pooled items beyond the list length are hidden. With 10 pooled items and 6 entries,
        // items 6 through 9 are deactivated.
        if (argFameList.Count < _loadedItems.Count)
        {
            for (int i = _loadedItems.Count, numLoaded = argFameList.Count; numLoaded < i; ++numLoaded)
            {
                _loadedItems[numLoaded].gameObject.SetActive(false);
            }
        }

        _currentTab.gridLeaderboard.Reposition();

        if (highlightItem != null)
        {
            SetFocus(highlightItem);
        }
    }

    private void SetupSongList(List<SongLeaderboardPosition> songList)
    {
        int numPlayerSongs = 0;
        // for each song position create a leaderboard select item
        for (int i = 0; i < songList.Count; ++i)
        {
            SongLeaderboardPosition currentEntry = songList[i];

            // Null entries and ranks above GameConstants.maxSongsPerLeaderboard are not shown, and
            // the pooled item at the same index, if any, is hidden.
            if (currentEntry != null && currentEntry.rank <= StaticDataManager.Instance.GameConstants.maxSongsPerLeaderboard)
            {
                LeaderboardSelectItem newItem = null;
                if(_loadedItems.Count >= (i + 1))
                {
                    newItem = _loadedItems[i];
                    newItem.gameObject.SetActive(true);
                }
                else
                {
                    newItem = UnityEngine.Object.Instantiate(leaderboardSelectPrefab) as LeaderboardSelectItem;
                    _loadedItems.Add(newItem);
                }
                newItem.transform.parent = _currentTab.gridLeaderboard.transform;
                newItem.transform.localScale = Vector3.one;
                newItem.dragScrollview.scrollView = _currentTab.scrollviewLeaderboard;
                newItem.InitSongEntry(songList[i], CreateLeaderboardDelegate());

                // Highlighted entries count toward numPlayerSongs and are marked as the player's
                // own.
                if (currentEntry.highlight)
                {
                    ++numPlayerSongs;
                    newItem.SetPlayerEntry();
                }
            }
            else if (_loadedItems.Count >= (i + 1))
            {
                _loadedItems[i].gameObject.SetActive(false);
            }

        }
        if(songList.Count < _loadedItems.Count)
        {
            for (int i = _loadedItems.Count, numLoaded = songList.Count; numLoaded < i; ++numLoaded)
            {
                _loadedItems[numLoaded].gameObject.SetActive(false);
            }
        }
        _currentTab.gridLeaderboard.Reposition();

        _currentTab.lblContentheader.enabled = true;

        // The count is formatted into a localized header, using one key when it is exactly 1 and
        // another key otherwise.
        if (numPlayerSongs != 1)
        {
            _currentTab.lblContentheader.text = string.Format(Localization.Get("LOC_UI_TOP_SONG_IN_CHART"), numPlayerSongs);
        }
        else
        {
            _currentTab.lblContentheader.text = string.Format(Localization.Get("LOC_UI_TOP_SONGS_IN_CHART"), numPlayerSongs);
        }
    }
    //--------------------------------------
    // Helpers

    private EventDelegate CreateLeaderboardDelegate()
    {
        // A new delegate is made per row. It calls OnLeaderboardEntrySelected by name, so renaming
        // that method breaks row clicks without a compile error. Only the parameter's expected
        // type is set here.
        EventDelegate onClick = new EventDelegate();
        onClick.target = this;
        onClick.methodName = "OnLeaderboardEntrySelected";
        onClick.parameters[0].expectedType = typeof(LeaderboardSelectItem);

        return onClick;
    }

    //--------------------------------------
    // Button Callbacks
    private void OnLeaderboardEntrySelected(LeaderboardSelectItem argEntry)
    {
        // Rows that belong to the player do nothing; any other row requests that user's public
        // info.
        if (!argEntry.IsPlayer)
        {
            RestGetUserInfo req = new RestGetUserInfo(argEntry.UserId,
                new RestGetUserInfo.Success(OnUserDataSuccess),
                new RestGetUserInfo.Failure(OnUserDataFailure));
            NetworkRestCenter.Instance.Execute(req);
        }
    }

    private void OnUserDataSuccess(RestGetUserInfo argUserData)
    {
        if (argUserData.PayloadReply.status == PublicUserInfoResponse.Status.Success)
        {
            // On success a ContactInfoMenu opens with the returned public data; other statuses are
            // ignored.
            Menu info = ContactInfoMenu.Create(argUserData.PayloadReply.userPublicData, Localization.Get("LOC_UI_ARTIST_INFO"), "icn_Leaderboards", false);
            pellaNo.Objects.gtSingleton<MenuManager>.Instance.OpenMenu(info);
        }
    }

    private void OnUserDataFailure(Error argError)
    {
        gtLogger.LogError("Error getting user info - " + argError.message.ToString());
    }

    private void OnSongLeaderboardFailure(Error argError)
    {
        gtLogger.LogError("Error getting song leaderboard entries " + argError.message.ToString());
    }

    // Scroll View Optimization
    private void SetFocus(LeaderboardSelectItem item)
    {
        // Copied from UICenterOnChild method
        Vector3 localFocusPos = _currentTab.scrollviewLeaderboard.transform.localPosition;
        // The scroll view's position, shifted by the clip offset, is taken into world space. The
        // row's world Y is subtracted, and the difference is brought back to local space as the
        // distance to scroll.
        Vector4 clipRange = _currentTab.scrollviewLeaderboard.panel.baseClipRegion;

        localFocusPos.y += _currentTab.scrollviewLeaderboard.panel.clipOffset.y;
        localFocusPos = _currentTab.scrollviewLeaderboard.transform.parent.localToWorldMatrix.MultiplyPoint3x4(localFocusPos);
        float offsetY = localFocusPos.y - item.transform.position.y;
        localFocusPos.y = offsetY;
        localFocusPos = _currentTab.scrollviewLeaderboard.transform.parent.worldToLocalMatrix.MultiplyPoint3x4(localFocusPos);

        offsetY = localFocusPos.y;

        // That distance is clamped between the current clip offset and the far end of the content
        // (content height minus visible height, plus the offset), so the view never scrolls past
        // either end of the list.
        float edgeOfBottomTable = _currentTab.scrollviewLeaderboard.bounds.size.y - _currentTab.scrollviewLeaderboard.panel.baseClipRegion.w;
        float edgeOfTopTable = edgeOfBottomTable + _currentTab.scrollviewLeaderboard.panel.clipOffset.y;
        float edgeOfBottomView = _currentTab.scrollviewLeaderboard.panel.clipOffset.y;

        _currentTab.scrollviewLeaderboard.MoveRelative(new Vector3(0f, Mathf.Clamp(offsetY, edgeOfBottomView, edgeOfTopTable), 0f));
    }
}
