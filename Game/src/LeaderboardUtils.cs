/*
 * Keeps a cached list of song leaderboard positions from the server and decides when to flag the
 * Charts phone app. UpdateSongLeaderboard sends a request at most once per five seconds, and
 * OnSongLeaderboardSuccess handles the reply. For each highlighted song, the reply adds the song's
 * previous delta to its new one, then replaces the cache and raises at most one notification.
 * Per-tab notification flags are saved in PlayerPrefs and survive restarts.
 */
using System.Collections.Generic;

using AppProtos;
using UnityEngine;

public static class LeaderboardUtils
{
	private const int MIN_SONG_LEADERBOARD_UPDATE_INTEVERAL_IN_SECONDS = 5;
	
	private static List<AppProtos.SongLeaderboardPosition>  _songList;
	private static uint lastSongLeaderboardUpdate;
	
	private static string PLAYER_PREFS_LEADERBOARD_NOTIFICATION_ON = "LeaderboardNotificationOn";
	
	public static List<AppProtos.SongLeaderboardPosition>  SongList { get { return _songList; } }
	
	public static void SetLeaderboardNotificationOn(BtnLeaderboardTab.LeaderboardType type, bool isOn)
	{
		// The key is the prefix plus the enum's integer value, so type 2 uses
		// "LeaderboardNotificationOn2", and the flag is stored as 1 or 0.
		PlayerPrefs.SetInt(PLAYER_PREFS_LEADERBOARD_NOTIFICATION_ON + ((int)type).ToString(), isOn ? 1 : 0);
	}
	
	public static bool GetLeaderboardNotificationOn(BtnLeaderboardTab.LeaderboardType type)
	{
		// Defaults to 0, so a tab that was never set reads as off.
		return PlayerPrefs.GetInt(PLAYER_PREFS_LEADERBOARD_NOTIFICATION_ON + ((int)type).ToString(), 0) != 0;
	}
	
	public static void UpdateSongLeaderboard()
	{
		uint currentSecs = gtHelpers.SecondsSince1970(false);
		// With the last request at 100 seconds, the next is allowed from 105; the first call
		// passes because the stamp starts at 0.
		if (currentSecs>= lastSongLeaderboardUpdate + MIN_SONG_LEADERBOARD_UPDATE_INTEVERAL_IN_SECONDS)
		{
			RestGetSongLeaderboardEntries songLeaderboardRequest = new RestGetSongLeaderboardEntries(OnSongLeaderboardSuccess, null);
			NetworkRestCenter.Instance.Execute(songLeaderboardRequest);			
			
			// The stamp is set when the request is sent, so a reply that never arrives still
			// blocks new requests for five seconds.
			lastSongLeaderboardUpdate = currentSecs;
		}
	}
	
	private static void OnSongLeaderboardSuccess(RestGetSongLeaderboardEntries argEntries)
	{
		if (argEntries.PayloadReply.status == GetSongLeaderboardResponse.Status.Success)
		{
			List<SongLeaderboardPosition> songList = argEntries.PayloadReply.ranks;
			
			// Combine my deltas from before
			if (_songList!=null)
			{
				for (int i = 0; i < songList.Count; i++)
				{
					SongLeaderboardPosition position = songList[i];
					if (position.highlight)
					{
						SongLeaderboardPosition previousPosition = FindSongById(position.id);
						if (previousPosition != null)
						{
							// Adds the delta kept from the old list, so an old delta of 2 and a
							// new one of 3 leave 5.
							position.delta += previousPosition.delta;
						}
					}
				}
			}
			
			_songList = songList;			
			UpdatePhoneNotification();
		}
		else if (argEntries.PayloadReply.status == GetSongLeaderboardResponse.Status.SongsNotOnLaaderboards)
		{
			// Only this status clears the cache; other failure statuses keep the old list.
			_songList = null;
		}
	}
	
	private static SongLeaderboardPosition FindSongById(string id)
	{
		for (int i = 0; i < _songList.Count; i++)
		{
			SongLeaderboardPosition entry = _songList[i];
			if (entry.id == id)
			{
				return entry;
			}
		}
		// Null when no cached entry has this id.
		return null;
	}		
	
	private static void UpdatePhoneNotification()
	{
		for (int i = 0; i < _songList.Count; i++)
		{
			SongLeaderboardPosition songStats = _songList[i];
			if (songStats.highlight && songStats.delta != 0)
			{
				PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Charts, 1);
				SetLeaderboardNotificationOn(BtnLeaderboardTab.LeaderboardType.Songs, true);
				// Returns on the first highlighted song with a nonzero delta, so one update adds
				// only one notification.
				return;
			}
		}
	}
}
