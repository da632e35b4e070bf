/*
 * Maps platform-neutral achievement keys and one leaderboard to platform-specific id strings,
 * chosen by the static platform field. Init must run first: it fills both dictionaries, sets the
 * two leaderboard ids and sets platform to Android. Until then, every lookup returns null because
 * platform starts as None. GetAchieveIdCode and GetLeaderboardId both read platform, so changing
 * it switches every later lookup. CheckForCompletedAchievements reads the player's league from the
 * game manager, turns achievement keys into ids through GetAchieveIdCode, and passes the non-empty
 * ones to SocialManager.
 */
using UnityEngine;
using System.Collections.Generic;

public static class AchievementLeaderboardData 
{
	//only share one platform for all achievements	
	private static string AndroidLeaderboardId;
	private static string iOSLeaderboardId;

	/// <summary>
	/// Starts at None, so both getters return null until Init runs or a caller assigns it. Init
	/// always overwrites it with Android.
	/// </summary>
	public static PlatformType platform = PlatformType.None;

	//separate achievement id dictionaries for android and ios
	private static Dictionary<string,string> AndroidIdList = new Dictionary<string, string>();
	
	//example of an iOS id is KG_FOE_SQUASHER_50
	private static Dictionary<string, string> iOSIdList = new Dictionary<string, string>();	


	/// <summary>
	/// Uses indexer assignment, so a second call overwrites the existing entries instead of
	/// throwing on duplicate keys.
	/// </summary>
	public static void Init()
	{

		platform = PlatformType.Android;
		
		
		//place achievement id list for specific platform here
		AndroidIdList["WELREVIOPOP_BRONZE_AGE"] = "ANDROID_ACHIEVEMENT_ID_BRONZE_AGE";
		AndroidIdList["WELREVIOPOP_SILVER_LINING"] = "ANDROID_ACHIEVEMENT_ID_SILVER_LINING";
		AndroidIdList["WELREVIOPOP_GOLD_STANDARD"] = "ANDROID_ACHIEVEMENT_ID_GOLD_STANDARD";
		AndroidIdList["WELREVIOPOP_PLATINUM_BLOND"] = "ANDROID_ACHIEVEMENT_ID_PLATINUM_BLOND";
		AndroidIdList["WELREVIOPOP_BRIGHT_DIAMOND"] = "ANDROID_ACHIEVEMENT_ID_BRIGHT_DIAMOND";
		AndroidIdList["WELREVIOPOP_PITCH_PERFECT"] = "ANDROID_ACHIEVEMENT_ID_PITCH_PERFECT";
		AndroidIdList["WELREVIOPOP_KILLED_RADIO_STAR"] = "ANDROID_ACHIEVEMENT_ID_KILLED_RADIO_STAR";
		AndroidIdList["WELREVIOPOP_HEROIC_HEADLINER"] = "ANDROID_ACHIEVEMENT_ID_HEROIC_HEADLINER";
		AndroidIdList["WELREVIOPOP_REALLY_LIKE_ME"] = "ANDROID_ACHIEVEMENT_ID_REALLY_LIKE_ME";
		
		
		iOSIdList["WELREVIOPOP_BRONZE_AGE"] = "WELREVIOPOP_BRONZE_AGE";
		iOSIdList["WELREVIOPOP_SILVER_LINING"] = "WELREVIOPOP_SILVER_LINING";
		iOSIdList["WELREVIOPOP_GOLD_STANDARD"] = "WELREVIOPOP_GOLD_STANDARD";
		iOSIdList["WELREVIOPOP_PLATINUM_BLOND"] = "WELREVIOPOP_PLATINUM_BLOND";
		iOSIdList["WELREVIOPOP_BRIGHT_DIAMOND"] = "WELREVIOPOP_BRIGHT_DIAMOND";
		iOSIdList["WELREVIOPOP_PITCH_PERFECT"] = "WELREVIOPOP_PITCH_PERFECT";
		iOSIdList["WELREVIOPOP_KILLED_RADIO_STAR"] = "WELREVIOPOP_KILLED_RADIO_STAR";
		iOSIdList["WELREVIOPOP_HEROIC_HEADLINER"] = "WELREVIOPOP_HEROIC_HEADLINER";
		iOSIdList["WELREVIOPOP_REALLY_LIKE_ME"] = "WELREVIOPOP_REALLY_LIKE_ME";
		

		AndroidLeaderboardId = "ANDROID_LEADERBOARD_ID";
		iOSLeaderboardId = "WELREVIOPOP_BOARD_FANS";
	}	
	
	/// <summary>
	/// Returns null for an unknown key, for any key looked up before Init, or when platform is
	/// None. For example, "WELREVIOPOP_GOLD_STANDARD" on iOS returns the same string, while on
	/// Android it returns "ANDROID_ACHIEVEMENT_ID_GOLD_STANDARD".
	/// </summary>
	public static string GetAchieveIdCode(string name)
	{
		if(platform == PlatformType.Android)
		{
			if(AndroidIdList.ContainsKey(name))
			{
				return AndroidIdList[name];
			}									
			
			return null;
		}
		else if(platform == PlatformType.iOS)
		{
			if(iOSIdList.ContainsKey(name))
			{				
				return iOSIdList[name];
			}									
			
			return null;			
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns null while platform is None, or before Init has assigned the ids.
	/// </summary>
	public static string GetLeaderboardId()
	{
		if(platform == PlatformType.Android)
			return AndroidLeaderboardId;
		else if(platform == PlatformType.iOS)
			return iOSLeaderboardId;
		
		return null;
	}

	public enum PlatformType
	{
		Android,
		iOS,
		None,
	}

	/// <summary>
	/// Reports every rank achievement at or below the current league at 100 percent on each call.
	/// For example, a player in Gold gets bronze, silver and gold. This relies on FameLeague
	/// values rising with rank.
	/// </summary>
	public static void CheckForCompletedAchievements()
	{
		List<string> achieveIDs = new List<string>();
		
		// If the manager, the player or the league is missing, every rank check is skipped and the
		// list stays empty, so nothing is reported.
		if(WELBEREXGameManager.Instance != null && WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.CurLeague != null)
		{
			if(WELBEREXGameManager.Instance.Player.CurLeague.type >= AppProtos.FameLeague.Bronze)
			{
				achieveIDs.Add(AchievementLeaderboardData.GetAchieveIdCode ("WELREVIOPOP_BRONZE_AGE"));
			}
			
			if(WELBEREXGameManager.Instance.Player.CurLeague.type >= AppProtos.FameLeague.Silver)
			{
				achieveIDs.Add(AchievementLeaderboardData.GetAchieveIdCode ("WELREVIOPOP_SILVER_LINING"));
			}
			
			if(WELBEREXGameManager.Instance.Player.CurLeague.type >= AppProtos.FameLeague.Gold)
			{
				achieveIDs.Add(AchievementLeaderboardData.GetAchieveIdCode ("WELREVIOPOP_GOLD_STANDARD"));
			}
			
			if(WELBEREXGameManager.Instance.Player.CurLeague.type >= AppProtos.FameLeague.Platinum)
			{
				achieveIDs.Add(AchievementLeaderboardData.GetAchieveIdCode ("WELREVIOPOP_PLATINUM_BLOND"));
			}
			
			if(WELBEREXGameManager.Instance.Player.CurLeague.type >= AppProtos.FameLeague.Diamond)
			{
				achieveIDs.Add(AchievementLeaderboardData.GetAchieveIdCode ("WELREVIOPOP_BRIGHT_DIAMOND"));
			}		
		}		
		
		// A null entry comes from GetAchieveIdCode when platform is None or the key is missing
		// from the active dictionary. Such entries are skipped rather than sent to SocialManager.
		for(int i = 0; i < achieveIDs.Count; i++)
		{
			if(!string.IsNullOrEmpty(achieveIDs[i]))
			{
				SocialManager.Instance.ReportProgress(achieveIDs[i],100.0,null);
			}
		}
	}	
}
