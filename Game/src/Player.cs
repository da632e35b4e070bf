/*
 * Holds the signed-in player's state for the game client: level, experience, fame and league,
 * fans, energy, currencies, skills, inspiration, cosmetics, inventory, store packages, newsfeed
 * and friend lists. The constructor fills everything from the login payload in a fixed order. It
 * then wires the player into shared singletons: the game manager's energy timer, the tutorial and
 * ad managers, and a debug console command. Many setters mirror changes into gtVariableTable keys
 * and refresh HUD panels, so state should change through them. Level lookups read the
 * StaticDataManager level table, and the avatar methods need CreatePlayerCharacter to run before
 * any customization is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Homebrew;
using UnityEngine;
using pellaNo;
using pellaNo.gtDebug;
using pellaNo.GameSystems;
using pellaNo.Objects;
using pellaNo.Manager;
using AppProtos;

/// <summary>
/// Only the login-data constructor produces a usable instance; the parameterless one is private and
/// leaves every list and level reference null.
/// </summary>
public class Player
{
	// private default constructor
	private Player()
	{
	}

	/// <summary>
	/// Starts from the first two rows of the level table so Level and MaxExperience have values
	/// even when LoginMetrics is null; SetBasicMetrics then recomputes both from the login XP.
	/// MaxEnergy is assigned only after metrics, so the cap comes from EnergyCap.
	/// </summary>
	public Player( PlayerLoginValues loginData )
	{
		// Needs at least two rows in the level table.
		curPlayerLevelProto = StaticDataManager.Instance.PlayerLevel[0];
		nextPlayerLevelProto = StaticDataManager.Instance.PlayerLevel[1];

		// Publishes the starting level to the variable table before metrics may raise it.
		UpdatePlayerLevelTableValue();

		SetBasicMetrics( loginData.LoginMetrics );

		MaxEnergy = loginData.EnergyCap;
		// Floor drops the fractional part of the stored energy, so 12.7 becomes 12. This replaces
		// the Energy value SetBasicMetrics assigned just above.
		CurEnergy = (int)Mathf.Floor(loginData.User.energy);

		UserId = loginData.UserId;
		SetUsername( loginData.UserName );
		ArtistLeaderboardRanking = loginData.ArtistLeaderboardRanking;
		// The login gender arrives as a number and is cast to eGender; SetGender also writes it
		// under the player_gender key.
		SetGender( (eGender)loginData.Gender );

		// in case we load into a scene that depends on UI that is initally based on the player e.g. un-finalized mustache and beard visible
		_isFinalized = loginData.isFinalized;
		
		// These collections are assigned directly, not copied, so AddToPlayerInventory and the
		// cosmetic methods change the same objects the login data holds.
		Inventory = loginData.Inventory;
		Instruments = loginData.Instruments;
		
		SetHairColor( loginData.HairColor );
		SetSkinColor( loginData.SkinColor );
		SetEyeColor( loginData.EyeColor );
		SetLipColor( loginData.LipColor );
		SetEyeShadowColor( loginData.EyeShadowColor );

		SetSkills( loginData.UserSkills );
		// PlayerInspiration is created by its field initializer before this body runs, so it can
		// already take balances here.
		SetInspirationBalances( loginData.UserInspirations );

		EquippedBodyItems = loginData.EquippedBodyItems;
		// Builds OrderPkgs and StorePkgs together; see SetupOrderPackages.
		SetupOrderPackages( loginData.OrderPackages );
		// Splits feed entries into the claimed history and the game manager's pending list.
		SetupNewsFeedData( loginData.User.newsfeedData );
		OwnedProperties = loginData.OwnedProperties;

		PurchaseScoreTier = loginData.User.purchaseScoreTier;
		PurchaseScore = loginData.User.purchaseScore;
		VideosWatchedToday = loginData.VideosWatchedToday;

		// Registers the setplayerfame console command, which goes through DebugSetPlayerFame and
		// therefore SetFame.
		gtDebugConsole.AddCommand( "setplayerfame", "Modify the player's fame", DebugSetPlayerFame );

		// Sync award timer with server, use this timer as the only timer for tracking
		WELBEREXGameManager welberexGameManager = WELBEREXGameManager.Instance;
		// The next award time is now plus the regen interval minus the minutes already elapsed
		// since the server's last regeneration. Example: a 10-minute interval and a last
		// regeneration 4 minutes ago give now + 6 minutes; if more than a full interval has
		// passed, the result lies in the past.
		welberexGameManager.TimeToAwardEnergy = gtHelpers.GetUTCTime().AddMinutes(
			(long)StaticDataManager.Instance.GameConstants.energyRegenerationRateIntervalInMinutes - 
			(gtHelpers.GetUTCTime() - EpochTime.GetDateTimeFromEpoch(loginData.User.energyLastRegenerationUpdateDate)).TotalMinutes);

		// Every potential level-up first sends the task manager's batched task clicks;
		// CheckForPotentialLevelUp raises the event.
		PotentialLevelUp += gtStaticComponent<gtTaskManager>.Instance.SendTaskClickedBatch;

		// Not filled from login data; starts as an empty list.
		SceneInventory = new List<SinglePlaceableItemSet>();
		
		
		// Error Reporting
		ErrorPlatform.SharedInstance.SetAccountID( loginData.UserId );
		
		// send login events that have occurred since last login
		WELBEREXGameManager.Instance.LogLogin( loginData.User );

		// Tutorial progress is loaded before the ad manager asks whether the tutorial is finished,
		// so the flag it copies reflects the login state.
		WELBEREXTutorialManager.Instance.LoadTutorialProgress( loginData.User );
		WELBEREXInterstitialAdManager.Instance.IsTutorialFinished = WELBEREXTutorialManager.Instance.IsTutorialFinished();
		WELBEREXInterstitialAdManager.Instance.HasPlayerMonetized = loginData.User.monetizer;
	}

	~Player()
	{
	}



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Event Management
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public delegate void VoidEventHandler();
	/// <summary>
	/// Raised by CheckForPotentialLevelUp when experience reaches the next level's threshold,
	/// before the level rows are recomputed.
	/// </summary>
	public event VoidEventHandler PotentialLevelUp;



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Account information
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public bool IsFinalized
	{
	    get { return _isFinalized; }
	    set { _isFinalized = value; }
	}

	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	User Name and ID
	//--------------------------------------------------------------------------------------------------------------------------------------------
	public string Username { get; private set; }
	public string UserId { get; private set; }
	public string Handle { get; private set; }


	//--------------------- Level --------------------------

	public int Level
	{
		get
		{
			// Reads the cached level row, which changes only through SetBasicMetrics,
			// CheckForPotentialLevelUp and SetPlayerLevel.
			return (int)curPlayerLevelProto.level;
		}
	}

	// used to set a player level without incrementing the level. Useful for settings levels back on up oopses in the store.
	public void UpdatePlayerLevelTableValue( uint argLevel )
	{
		// Writes only the table values, as a number and as text under the same key; the cached
		// level rows, and therefore Level, stay unchanged.
		gtVariableTable.SetValue( "player_level", (int)argLevel );
		gtVariableTable.SetString( "player_level", argLevel.ToString() );
	}

	/// <summary>
	/// Mirrors the cached current level into the player_level key; needed after every change to
	/// curPlayerLevelProto.
	/// </summary>
	private void UpdatePlayerLevelTableValue()
	{
		gtVariableTable.SetValue( "player_level", (int)curPlayerLevelProto.level );
		gtVariableTable.SetString( "player_level", curPlayerLevelProto.level.ToString() );
	}



	//--------------------- Fame --------------------------

	public int CurFame { get; private set; }

	/// <summary>
	/// Set from the fame total by SetBasicMetrics and SetFame; SetBasicMetrics keeps the previous
	/// value when no league threshold is reached.
	/// </summary>
	public LeaderboardLeague CurLeague { get; private set; }
	/// <summary>
	/// Comes from login data and later only from SetArtistLeaderboardRank for ranks within the
	/// leaderboard size.
	/// </summary>
	public long ArtistLeaderboardRanking { get; private set; }

	//--------------------- NumFans --------------------------

	public long NumFans { get; private set; }



	//--------------------- SongSales --------------------------

	public int TotalSongSales { get; private set; }



	//--------------------- Experience --------------------------

	public long CurExperience { get; private set; }

	/// <summary>
	/// Experience threshold of the current level row, the lower bound of the current level's range.
	/// </summary>
	public long MinExperience
	{
		get
		{
			return (long)curPlayerLevelProto.xp;
		}
	}
	/// <summary>
	/// Threshold of the next level row. At max level nextPlayerLevelProto is null and this falls
	/// back to the current row, so MinExperience and MaxExperience are equal.
	/// </summary>
	public long MaxExperience
	{
		get
		{
			if ( nextPlayerLevelProto != null )
			{
				return (long)nextPlayerLevelProto.xp;
			}
			else
			{
				// user is at max level
				return (long)curPlayerLevelProto.xp;
			}
		}
	}

	//--------------------- Energy --------------------------

	public int CurEnergy { get; private set; }
	/// <summary>
	/// Grows by every decrease SetEnergy sees and returns to zero only through ResetEnergySpent.
	/// Example: SetEnergy from 20 to 17 adds 3.
	/// </summary>
	public int EnergySpentOnCurrentMission { get; private set; }

	public void ResetEnergySpent()
	{
		EnergySpentOnCurrentMission = 0;
	}

	/// <summary>
	/// Starts at the login EnergyCap; IncreaseEnergyCap adds to it and an EnergyCap balance
	/// replaces it. HandleEnergyRegen compares energy against it.
	/// </summary>
	public int MaxEnergy { get; private set; }



	//--------------------- Currency --------------------------

	public long CurSoftCurrency { get; private set; }

	public long CurHardCurrency { get; private set; }


	//--------------------- Gender --------------------------

	public enum eGender
	{
		/// <summary>
		/// None is the default value, which CreatePlayerCharacter treats as a request to keep the
		/// existing character object.
		/// </summary>
		None = 0,
		Male = 1,
		Female = 2,
		Unisex = 3,
	}

	public eGender Gender
	{
		get;
		private set;
	}




	//---------------------------------------------------------------------------------------------------------------------------------------------
	//	Player Characters Skills
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public List<global::AppProtos.UserSkill> Skills { get; private set; }



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Skill level Methods
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public int GetCurrentSkillLevelIndex( int skillId, int points )
	{
		// Sorts the skill's level rows by points and writes the sorted list back into static data,
		// so later calls find it already ordered. Returns the index of the first row whose points
		// are at or above the given points. Returns the row count when no row is, and -1 after
		// logging when the skill has no rows. Example: with rows ordered 0, 100, 250, points 150
		// gives 2 and points 300 gives 3.
		List<global::AppProtos.SkillLevel> skillLevels = StaticDataManager.Instance.SkillLevel[skillId];
		// check sort order incase data was directly from string table not sorted
		skillLevels = skillLevels.SortByField( delegate( global::AppProtos.SkillLevel level ) 
				                                       { return (int)level.points; },	false );
		
		// update string table with sorted data
		StaticDataManager.Instance.SkillLevel[skillId] = skillLevels;


		if(skillLevels.Count < 1) 
		{
			gtLogger.LogError("No skill levels found for skillId: " + skillId);
			return -1; 
		}
		
		global::AppProtos.SkillLevel skillLevel = null;
		for(int i = 0; i < skillLevels.Count; i++)
		{
			skillLevel = skillLevels[i];
			// The comparison is at-or-above, so points equal to a threshold return that row: 100
			// gives 1 in the example above.
			if(skillLevel.points >= points) 
			{
				return i;
			}
		}
		return skillLevels.Count;
	}



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Character accesors
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public bool IsInPrivomexVision { get; private set; }

	/// <summary>
	/// Null until CreatePlayerCharacter succeeds, and null again after DestroyPlayerCharacter.
	/// </summary>
	public GameObject PlayerCharacter { get; private set; }

	/// <summary>
	/// Taken from the created character; SetRandomCustomization and SetupEquippedItems call into
	/// it, so they need a created character.
	/// </summary>
	public CharacterSkinApplier playerSkinApplier { get; private set; }

	/// <summary>
	/// World-space lossyScale captured right after the character is created.
	/// </summary>
	public Vector3 PlayerOriginalScale { get; private set; }

	/// <summary>
	/// Colors are packed integers from WELBEREXUtilities.ColorToInteger; 0 counts as unset, and
	/// SetupEquippedItems skips coloring for 0.
	/// </summary>
	public int HairColor { get; private set; }
	public int SkinColor { get; private set; }
	public int EyeColor { get; private set; }
	public int LipColor { get; private set; }
	public int EyeShadowColor { get; private set; }


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Player's inventory and cosmetics
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public Dictionary<int, int> EquippedBodyItems { get; set; }
	public List<SinglePlaceableItemSet> SceneInventory { get; set; }
	public List<SinglePlaceableItemSet> Instruments { get; set; }
	/// <summary>
	/// Maps item category id to owned body item ids; AddToPlayerInventory appends, and
	/// SetRandomCustomization groups these lists by slot.
	/// </summary>
	public Dictionary<int, List<int>> Inventory { get; set; }

	/// <summary>
	/// Each package with at least one content entry, keyed by package id.
	/// </summary>
	public Dictionary<uint, OrderPackage> OrderPkgs { get; private set; }
	/// <summary>
	/// Packages whose contents all share one type, grouped by that type.
	/// </summary>
	public Dictionary<OrderPackageContent.Type, List<OrderPackage>> StorePkgs { get; private set; }

	/// <summary>
	/// Claimed newsfeed entries sorted by dateClaimable; SetupNewsFeedData replaces the whole list.
	/// </summary>
	public List<UserNewsfeedData> NewsfeedHistory {
		get{ return newsfeedHistory; }

	}
	List<UserNewsfeedData> newsfeedHistory;
	
	public PurchaseScoreTierEnum PurchaseScoreTier { get; private set; }
	public int PurchaseScore { get; private set; }
	/// <summary>
	/// Public setter with no side effects; the login value is its starting point.
	/// </summary>
	public int VideosWatchedToday { get; set; }
	public int UnverifiedVideosWatched { get; set; } // videos played since last update video view

	/// <summary>
	/// SetOwnedProperties replaces the list and AddOwnedProperties appends, so repeated ids are
	/// kept.
	/// </summary>
	public List<int> OwnedProperties { get; private set; }


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Project Pieces: data that ties the project mini game to the player
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public pellaNo.GameSystems.ProjectInstance CurProject
	{
		get
		{
			// Returns null instead of creating the manager when no ProjectManager exists.
			if ( gtStaticComponent<ProjectManager>.Exists() )
			{
                return gtStaticComponent<ProjectManager>.Instance.CurrActiveProject;
			}
			
			return null;
		}
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Friends and NPCs lists
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public delegate void GetFriendsDel( List<UserPublicData> friendContacts, List<UserPublicData> npcContacts );
	/// <summary>
	/// Last callback passed to GetFriends; a later call replaces it, so only the latest caller is
	/// notified when a pending request finishes.
	/// </summary>
	private GetFriendsDel pullFriendsCb;

	/// <summary>
	/// Null until the social request succeeds or an Update…List method assigns them;
	/// PullFriendsList treats null as the signal to fetch.
	/// </summary>
	private List<UserPublicData> friendContactList;
	private List<UserPublicData> npcContactList;



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	PlayerInspiration: Player's inspiration functionality
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public PlayerInspiration PlayerInspiration = new PlayerInspiration();


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Basic Metrics
	//---------------------------------------------------------------------------------------------------------------------------------------------

	public void SetBasicMetrics( UserMetrics_DTO metrics )
	{
		// A null metrics object leaves everything untouched. XP is assigned first because
		// FindPlayerLevel reads CurExperience to pick the level rows. Fame is assigned before
		// GetLeague because the league lookup compares CurFame. No HUD is refreshed here.
		if ( metrics != null )
		{			
			CurExperience = metrics.XP;
			FindPlayerLevel( out curPlayerLevelProto, out nextPlayerLevelProto );
			UpdatePlayerLevelTableValue();
			
			CurEnergy = metrics.Energy;
			// The currencies are stored in long properties without narrowing.
			CurSoftCurrency = metrics.SoftCurrency;
			CurHardCurrency = metrics.HardCurrency;
			CurFame = metrics.Fame;
			NumFans = metrics.FanCount;
			
			// Keeps the previous league and logs an error when fame is below every league's
			// minimum.
			LeaderboardLeague newLeague = GetLeague( CurFame );
			if ( newLeague != null )
			{
			    CurLeague = newLeague;
			}
			else
			{
			    gtLogger.LogError( "Couldn't find a league!" );
			}
		}
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Fame accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetFame( int fameCount )
	{
		// CurFame is stored before GetLeague runs because the lookup compares CurFame rather than
		// its argument.
		CurFame = fameCount;

		LeaderboardLeague oldLeague = CurLeague;
		LeaderboardLeague newLeague = GetLeague( fameCount );
		// The first league assignment never reports an achievement.
		if ( CurLeague == null )
		{
			CurLeague = newLeague;
		}
		else if ( CurLeague != newLeague )
		{
			// Achievements are reported only on a move to a league with higher minPoints. Moving
			// from a 0-point league to a 500-point Silver league reports the Silver achievement,
			// while dropping back reports nothing. Each league type maps to one achievement code,
			// and a null code skips the report.
			if ( CurLeague.minPoints < newLeague.minPoints )
			{
				if ( newLeague.type == FameLeague.Bronze )
				{
					string achievementID = AchievementLeaderboardData.GetAchieveIdCode( "WELREVIOPOP_BRONZE_AGE" );
					if ( achievementID != null )
					{
						SocialManager.Instance.ReportProgress( achievementID, 100 );
					}
				}
				else if ( newLeague.type == FameLeague.Silver )
				{
					string achievementID = AchievementLeaderboardData.GetAchieveIdCode( "WELREVIOPOP_SILVER_LINING" );
					if ( achievementID != null )
					{
						SocialManager.Instance.ReportProgress( achievementID, 100 );
					}
				}
				else if ( newLeague.type == FameLeague.Gold )
				{
					string achievementID = AchievementLeaderboardData.GetAchieveIdCode( "WELREVIOPOP_GOLD_STANDARD" );
					if ( achievementID != null )
					{
						SocialManager.Instance.ReportProgress( achievementID, 100 );
					}
				}
				else if ( newLeague.type == FameLeague.Platinum )
				{
					string achievementID = AchievementLeaderboardData.GetAchieveIdCode( "WELREVIOPOP_PLATINUM_BLOND" );
					if ( achievementID != null )
					{
						SocialManager.Instance.ReportProgress( achievementID, 100 );
					}
				}
				else if ( newLeague.type == FameLeague.Diamond )
				{
					string achievementID = AchievementLeaderboardData.GetAchieveIdCode( "WELREVIOPOP_BRIGHT_DIAMOND" );
					if ( achievementID != null )
					{
						SocialManager.Instance.ReportProgress( achievementID, 100 );
					}
				}
			}
			CurLeague = newLeague;
		}

		// Runs on every call, even when the league is unchanged. It updates the variable table and
		// the chart HUD, runs the quest goal check on the hashed variable/player_fame pair, and
		// processes body-item unlocks.
		gtVariableTable.SetValue( "player_fame", CurFame );
        HudManager.Instance.TopChartsHud.UpdateChartData();

		QuestDataManager.Instance.GoalProgressCheck( "variable".Hash(), "player_fame".Hash(), 0, CurFame );

		WELBEREXUtilities.ProcessNewBodyItemsUnlocked();
	}

	/// <summary>
	/// Scans all leagues and keeps the last one whose minPoints CurFame reaches, so table order
	/// decides the result. With rows at 0, 100 and 500 and fame 250, it returns the 100 row; it
	/// returns null when fame is below every threshold.
	/// </summary>
	private LeaderboardLeague GetLeague( int fameCount )
	{
		LeaderboardLeague league = null;
		for ( int index = 0; index < StaticDataManager.Instance.LeaderboardLeague.Count; ++index )
		{
			if ( CurFame >= StaticDataManager.Instance.LeaderboardLeague[index].minPoints )
			{
				league = StaticDataManager.Instance.LeaderboardLeague[index];
			}
		}

		return league;
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	NumFans accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void IncNumFans( long argFanIncrease )
	{
		// Adds to the stored total, reports the increase to analytics as an int, and refreshes the
		// chart HUD.
		NumFans += argFanIncrease;

		WELBEREXAnalyticsManager.Instance.FanCountChange( (int)argFanIncrease );
		HudManager.Instance.TopChartsHud.UpdateChartData();
	}
	public void SetNumFans( long fanCount )
	{
		// Unlike IncNumFans, no analytics event is sent.
		NumFans = fanCount;
		HudManager.Instance.TopChartsHud.UpdateChartData();
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Artist Leaderboard Rank Mutator
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetArtistLeaderboardRank( long rank )
	{
		// Ranks above the configured uniqueUsersPerLeaderboard are ignored and the old rank stays:
		// with a limit of 100, rank 150 changes nothing.
		if ( rank <= StaticDataManager.Instance.GameConstants.uniqueUsersPerLeaderboard )
		{
			ArtistLeaderboardRanking = rank;
			HudManager.Instance.TopChartsHud.UpdateChartData();
		}
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	SongSales accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetTotalSongSales( int totalSales )
	{
		// No HUD or table update follows.
		TotalSongSales = totalSales;
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Experience accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	private void CheckForPotentialLevelUp()
	{
		// At max level there is no next threshold, so no level-up can fire.
		if ( nextPlayerLevelProto == null )
		{
			return;
		}
		
		// MaxExperience is the next row's xp here. Example: a next threshold of 300 and experience
		// of 320 fire the event. FindPlayerLevel then picks the last row whose threshold is
		// reached, which can move up several levels at once.
		if ( CurExperience >= MaxExperience )
		{
			// This is the best place to fire the potential/prestige level up
			if ( PotentialLevelUp != null ) { PotentialLevelUp(); }
			FindPlayerLevel( out curPlayerLevelProto, out nextPlayerLevelProto );
			UpdatePlayerLevelTableValue();
			// Null-checked here; SetExperience refreshes the same HUD again right after this
			// returns.
			if ( HudManager.Instance != null && HudManager.Instance.ProgressHud != null )
			{
				HudManager.Instance.ProgressHud.UpdateExperience();
			}
		}
	}

	/// <summary>
	/// Jumps to a server-awarded level by level number rather than by experience, leaving
	/// CurExperience untouched. Only a higher level changes anything; an equal level does nothing
	/// and a lower one only asserts.
	/// </summary>
	public void SetPlayerLevel( LevelAward award )
	{		
		// This is the more dynamic way of handling visual level ups as we will allow server driven control of level award amounts.
		if ( curPlayerLevelProto.level < award.level )
		{
			// Both rows are cleared so only the search result counts; a level missing from the
			// table leaves its row null and is logged below.
			curPlayerLevelProto = null;
			nextPlayerLevelProto = null;

			for(int index = 0; index < StaticDataManager.Instance.PlayerLevel.Count; ++index)
			{
				if(StaticDataManager.Instance.PlayerLevel[index].level == award.level)
				{
					curPlayerLevelProto = StaticDataManager.Instance.PlayerLevel[index];
				}
				
				if(StaticDataManager.Instance.PlayerLevel[index].level == award.level + 1)
				{
					nextPlayerLevelProto = StaticDataManager.Instance.PlayerLevel[index];
				}

				// Stops once both rows are found; for the highest table level the next row stays
				// null, which marks max level.
				if(null != curPlayerLevelProto && null != nextPlayerLevelProto)
				{
					break;
				}
			}

			if ( curPlayerLevelProto == null )
			{
				gtLogger.LogWarning( "Could not find curPlayerLevelProto's AppProto.PlayerLevel for level: " + award.level );
			}

			if ( nextPlayerLevelProto == null )
			{
				gtLogger.LogWarning( "Could not find nextPlayerLevelProto's AppProto.PlayerLevel for level: " + (award.level + 1) );
			}

			UpdatePlayerLevelTableValue();
		}
		else if ( curPlayerLevelProto.level > award.level )
		{
			CIEDebug.Assert( false, "Attempting to set the player to level that is lower that the current level. That doesn't make sense..." );
		}
	}

	/// <summary>
	/// Picks for curLevel the last table row whose xp is at or below CurExperience, stopping early
	/// on an exact match, then finds nextLevel as the row numbered one higher. Example: rows at 0,
	/// 100 and 300 xp with experience 150 give the 100-xp row as current. The second loop reads
	/// curLevel.level, so a row at or below CurExperience is needed; nextLevel stays null at the
	/// top level.
	/// </summary>
	public void FindPlayerLevel( out PlayerLevel curLevel, out PlayerLevel nextLevel )
	{
		curLevel = null;
		nextLevel = null;
		for ( int index = 0; index < StaticDataManager.Instance.PlayerLevel.Count; ++ index )
		{
			if ( CurExperience >= (long)StaticDataManager.Instance.PlayerLevel[index].xp )
			{
				curLevel = StaticDataManager.Instance.PlayerLevel[index];

				// An exact threshold match ends the search at that row.
				if ( CurExperience == (long)StaticDataManager.Instance.PlayerLevel[index].xp )
				{
					break;
				}
			}
		}

		for ( int index = 0; index < StaticDataManager.Instance.PlayerLevel.Count; ++index )
		{
			if ( StaticDataManager.Instance.PlayerLevel[index].level == curLevel.level + 1 )
			{
				nextLevel = StaticDataManager.Instance.PlayerLevel[index];
				break;
			}
		}
	}

	/// <summary>
	/// Stores the absolute value, then checks for a level-up before refreshing the progress HUD, so
	/// the HUD sees the new level rows.
	/// </summary>
	public void SetExperience( long experience )
	{
		CurExperience = experience;
		CheckForPotentialLevelUp();
		HudManager.Instance.ProgressHud.UpdateExperience();
	}



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	CosmeticsManager accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void ClearEquippedItems()
	{
		// Assigns a new dictionary rather than clearing the old one, so references held elsewhere
		// keep the old entries.
		EquippedBodyItems = new Dictionary<int, int>();
	}

	/// <summary>
	/// Each item lands in one slot: its own category id when that category is a body-equip
	/// category, otherwise its parent category id. A later item for the same slot overwrites an
	/// earlier one. With two items whose categories share parent 5, the last one stays equipped
	/// under key 5.
	/// </summary>
	public void SetEquippedItems(List<BodyItem> argBodyList)
	{
		for(int index = 0; index < argBodyList.Count; ++index)
		{
			BodyItem body = argBodyList[index];
			ItemCategory itemCategory = StaticDataManager.Instance.ItemCategory[(int)body.itemCategoryId];
			if ( itemCategory.bodyEquipCategory )
			{
				if ( !EquippedBodyItems.ContainsKey( (int)body.itemCategoryId ) )
				{
					EquippedBodyItems.Add( (int)body.itemCategoryId, (int)body.id );
				}
				else
				{
					EquippedBodyItems[ (int)body.itemCategoryId ] = (int)body.id;
				}
			}		
			else if ( !EquippedBodyItems.ContainsKey( (int)itemCategory.parentId ) )
			{
				EquippedBodyItems.Add( (int)itemCategory.parentId, (int)body.id );
			}
			else
			{
				EquippedBodyItems[ (int)itemCategory.parentId ] = (int)body.id;
			}
		}
	}



	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Energy accessors and mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetEnergy( int energy )
	{
		// Sets an absolute value and derives the change from the old one: going from 20 to 17
		// gives -3. The change drives the regen timer state and, when negative, adds to
		// EnergySpentOnCurrentMission.
		int change = energy - CurEnergy;

		CurEnergy = energy;
		HandleEnergyRegen( change );
		
		HudManager.Instance.ProgressHud.UpdateEnergy();

		if ( change < 0 )
		{
			EnergySpentOnCurrentMission += -change;
		}
	}
	
	/// <summary>
	/// True at the cap as well as above it: with MaxEnergy 20, an energy of 20 returns true.
	/// </summary>
	public bool MoreThanMaxEnergy( int energy )
	{
		if ( energy >= MaxEnergy )
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Called from SetPlayerBalances with the current energy, so SetEnergy sees a change of 0.
	/// HandleEnergyRegen can then only pause the timer, and only when energy is already at or above
	/// the new cap.
	/// </summary>
	private void SetEnergyCap( int energyCap, int curEnergy )
	{
		MaxEnergy = energyCap;
		SetEnergy( curEnergy );
		HudManager.Instance.ProgressHud.UpdateEnergy();
	}

	/// <summary>
	/// Keeps the game manager's regen pause in step with energy versus the cap, using CurEnergy -
	/// change to recover the value before the update. With MaxEnergy 20, going from 18 to 20
	/// pauses, and going from 20 to 15 unpauses and sets the award time to now. Going from 15 to 16
	/// changes nothing, and a change of 0 can only pause.
	/// </summary>
	private void HandleEnergyRegen( int change = 0 )
	{
		if ( change == 0 && CurEnergy >= MaxEnergy )
		{
			// at time of login, if energy is already max we need to pause the timer
			WELBEREXGameManager.Instance.regenPaused = true;
		}
		else if ( CurEnergy >= MaxEnergy && CurEnergy - change < MaxEnergy )
		{
			// just reached max energy, need to pause the timer
			WELBEREXGameManager.Instance.regenPaused = true;
		}
		else if ( CurEnergy < MaxEnergy && CurEnergy - change >= MaxEnergy ) 
		{
			// dropped below max, need to unpause timer
			WELBEREXGameManager.Instance.regenPaused = false;
			WELBEREXGameManager.Instance.TimeToAwardEnergy = gtHelpers.GetUTCTime();
		}
	}
	
	/// <summary>
	/// HandleEnergyRegen gets no change here and so can only pause; unpausing after a raise is done
	/// below. At 20 of 20, raising the cap by 5 leaves 20 of 25, which unpauses regen and sets the
	/// award time to now. A negative delta that brings the cap to or below current energy pauses
	/// through HandleEnergyRegen.
	/// </summary>
	public void IncreaseEnergyCap( int energyCapDelta )
	{
		bool wasAtCap = CurEnergy >= MaxEnergy;
		MaxEnergy += energyCapDelta;
		HandleEnergyRegen();		
		if ( wasAtCap && CurEnergy < MaxEnergy )
		{
			WELBEREXGameManager.Instance.regenPaused = false;
			WELBEREXGameManager.Instance.TimeToAwardEnergy = gtHelpers.GetUTCTime();
		}
		HudManager.Instance.ProgressHud.UpdateEnergy();
	}
	
		//	SoftCurrency setter
	public void SetSoftCurrency( long newSoftCurrency )
	{
		// Absolute value; GivePlayerAward adds to the current amount before calling this.
		CurSoftCurrency = newSoftCurrency;
		HudManager.Instance.ProgressHud.UpdateSoftCurrency();
	}

	//	HardCurrency setter
	public void SetHardCurrency( long newHardCurrency )
	{
		CurHardCurrency = newHardCurrency;
		HudManager.Instance.ProgressHud.UpdateHardCurrency();
	}


	public void SetGender( eGender gender )
	{
		// Also written as an int under the player_gender key.
		Gender = gender;
		gtVariableTable.SetValue( "player_gender", (int)gender );
	}

	/// Skills setter
	public void SetSkills( List<UserSkill> skills )
	{
		Skills = skills;
	}

	public void SetUsername( string username )
	{
		Username = username;
		// Also written under PlayerName; CreatePlayerCharacter writes the same key again.
		gtVariableTable.SetString( "PlayerName", Username );
	}

	public void SetHairColor( int color )
	{
		HairColor = color;
	}
	
	public void SetSkinColor( int color )
	{
		SkinColor = color;
	}
	
	public void SetEyeColor( int color )
	{
		EyeColor = color;
	}
	
	public void SetLipColor( int color )
	{
		LipColor = color;
	}
	
	public void SetEyeShadowColor( int color )
	{
		EyeShadowColor = color;
	}

	public void SetProjectPoints( float points )
	{
		// Needs an existing ProjectManager, unlike CurProject; the cast truncates, so 2.9 points
		// award 2.
		gtStaticComponent<ProjectManager>.Instance.RewardCollected( gtStaticComponent<ProjectManager>.Instance.CurrActiveProject, (int)points  );
		HudManager.Instance.ProjectHud.UpdateProgress();
	}

	public void SetOwnedProperties( List<int> newOwnedProperties )
	{
		OwnedProperties = newOwnedProperties;
	}

	public void AddOwnedProperties( int newOwnedProperty )
	{
		// Appends without checking for an existing entry and relies on OwnedProperties having been
		// set from login data.
		OwnedProperties.Add( newOwnedProperty );
	}

	public void UpdatePurchaseScoreTier( PurchaseScoreTierEnum newPurchaseScoreTier )
	{
		PurchaseScoreTier = newPurchaseScoreTier;
	}

	public void UpdatePurchaseScore( int newPurchaseScore )
	{
		PurchaseScore = newPurchaseScore;
	}


	public PlayerInspiration GetPlayerInspiration()
	{
		return PlayerInspiration;
	}

	/// <summary>
	/// Applies server balances as absolute values, unlike GivePlayerAward, which adds. Entries
	/// apply in list order, and an EnergyCap entry reapplies the energy already held. XP goes
	/// through SetExperience and can trigger a level-up; other award types are ignored.
	/// </summary>
	public void SetPlayerBalances( List<global::AppProtos.ItemAwarded> balances )
	{
		for ( int index = 0; index < balances.Count; ++index )
		{
			switch ( balances[index].item.type )
			{
				case AwardableEnum.Cash:	SetSoftCurrency( balances[ index ].item.quantity ); break;
				case AwardableEnum.Energy:			SetEnergy( balances[ index ].item.quantity ); break;
				case AwardableEnum.EnergyCap:		SetEnergyCap( balances[ index ].item.quantity, CurEnergy ); break;
				case AwardableEnum.Gems:	SetHardCurrency( balances[ index ].item.quantity ); break;
				case AwardableEnum.XP:		SetExperience( balances[ index ].item.quantity ); break;
			}
		}
	}

	public void SetInspirationBalances( List<global::AppProtos.UserInspiration> inspirationBalances )
	{
		for ( int index = 0; index < inspirationBalances.Count; ++index )
		{
			// Each entry overwrites one inspiration type's points in PlayerInspiration.
			PlayerInspiration.SetInspiration( inspirationBalances[index].inspirationType, inspirationBalances[index].points );
		}
	}
	
	/// <summary>
	/// Replaces each matching NPC contact's skills with the server list and needs npcContactList to
	/// be loaded. Matching parses every contact's userId as an int, so a non-numeric id throws
	/// FormatException. An unknown npcId is logged and skipped.
	/// </summary>
	public void SetNpcSkillBalances( List<global::AppProtos.NpcSkillBalance> skillBalances )
	{
		for ( int index = 0; index < skillBalances.Count; ++index )
		{
			UserPublicData npcContact = npcContactList.Find( delegate( UserPublicData item )
			{
				if ( skillBalances[index].npcId == int.Parse( item.userId ) )
				{
					return true;
				}
				
				return false;
			} );
			
			if ( npcContact != null )
			{
				// Clear followed by AddRange keeps the same skills list object on the contact.
				npcContact.skills.Clear();
				npcContact.skills.AddRange( skillBalances[index].skills );
			}
			else
			{
				gtLogger.LogError( "Could not find Npc with Id: " + skillBalances[index].npcId );
			}
		}
	}

	public float GetTotalInspirationPercent()
	{
		return PlayerInspiration.GetPercentFilled();
	}
	
    /// <summary>
    /// Returns three inspirations: the top nonzero values in the chosen order, then random non-None
    /// entries to fill the remaining places.
    /// </summary>
    public List<Inspiration> GetTopInspirations( bool sortLargestFirst )
    {
		List<Inspiration> topInspirations = new List<Inspiration>( 3 );
		
		Comparison<Inspiration> inspirationComparisonDelegate = null;
		if ( sortLargestFirst )
		{
			inspirationComparisonDelegate = delegate( Inspiration x, Inspiration y )
			{
				return y.InspirationValue.CompareTo( x.InspirationValue );
			};
		}
		else 
		{
			inspirationComparisonDelegate = delegate(  Inspiration x, Inspiration y )
			{
				return x.InspirationValue.CompareTo( y.InspirationValue );
			};
		}

		// Sorting a copy leaves PlayerInspiration's own list order untouched.
		List<Inspiration> balances = new List<Inspiration>( PlayerInspiration.InspirationValues );

		balances.Sort( inspirationComparisonDelegate );

        for ( int index = 0; index < 3 && index < balances.Count; ++index )
		{
            // Stops at the first zero value. In ascending order, a zero sorted ahead of the
            // nonzero values ends the loop at once and leaves all three places to the random fill.
            if ( balances[ index ].InspirationValue != 0 )
			{
                topInspirations.Add( balances[ index ] );
			}
			else
			{
				break;
			}
		}

        // Draws random entries from the full list, skipping ones already chosen and the None type,
        // until three are held.
        while ( topInspirations.Count < 3 )
		{
            Inspiration inspiration = PlayerInspiration.InspirationValues[ UnityEngine.Random.Range( 0, PlayerInspiration.InspirationValues.Count ) ];
            if ( !topInspirations.Contains( inspiration ) && !inspiration.Type.Equals( InspirationTypeEnum.None ) )
            {
                topInspirations.Add( inspiration );
            }
		}

        return topInspirations;
    }

	public void ResetAnimation()
	{
		// Does nothing when no character exists or it has no GenericCharController among its
		// children.
		if ( PlayerCharacter != null )
		{
			GenericCharController controller = PlayerCharacter.GetComponentInChildren<GenericCharController>();
			if ( controller != null )
			{
				controller.ResetAnimation();
			}
		}
	}

	public void SetPrivomexVision( bool state )
	{
		IsInPrivomexVision = state;
		// Refreshes the vision HUD right after the flag changes.
		HudManager.Instance.PrivomexVisionHud.UpdateHudLook();
	}



	/// <summary>
	/// Builds the avatar from the gender argument, the equipped items and the stored colors. An
	/// existing character is destroyed first only when a gender other than None is passed; with the
	/// default gender the property is just reassigned. On success the scale is recorded, the name
	/// is written to the table again, and the skin applier is cached for later customization calls.
	/// </summary>
	public void CreatePlayerCharacter( eGender argGender = default(eGender), System.Action argFinishCallback = null )
	{
		if ( PlayerCharacter != null && argGender != default(eGender) )
		{
			GameObject.Destroy( PlayerCharacter );
		}

		PlayerCharacter = CharacterSkinApplier.InstantiateMechAnimCharacter( argGender,
		                                                                     EquippedBodyItems,
		                                                                     HairColor,
		                                                                     SkinColor,
		                                                                     EyeColor,
		                                                                     LipColor,
		                                                                     EyeShadowColor,
                                                                             argFinishCallback );

		if ( PlayerCharacter == null )
		{
			gtLogger.LogError( "Unable to instantiate player character!" );
		}
		else
		{
			PlayerOriginalScale = PlayerCharacter.transform.lossyScale;

			gtVariableTable.SetString( "PlayerName", Username );
		
			playerSkinApplier = PlayerCharacter.GetComponent<CharacterSkinApplier>();
		}
	}
	
	public void DestroyPlayerCharacter()
	{
		if ( PlayerCharacter != null )
		{
			// The reference is cleared so later null checks, such as the one in ResetAnimation,
			// see no character.
			GameObject.Destroy( PlayerCharacter );
			PlayerCharacter = null;
		}
	}



	//    Organize the order packages that the player has access to
	private void SetupOrderPackages( List<OrderPackage> incomingOrderPkgs )
	{
		// Builds new dictionaries and assigns both at the end, replacing any earlier ones
		// together.
		Dictionary<uint, OrderPackage> orderPkgs = new Dictionary<uint, OrderPackage>();
		Dictionary<OrderPackageContent.Type, List<OrderPackage>> storePkgs = new Dictionary<OrderPackageContent.Type, List<OrderPackage>>();

		for ( int index = 0; index < incomingOrderPkgs.Count; ++index ) 
		{
			OrderPackage orderPkg = incomingOrderPkgs[index];

			// Empty packages raise a debug assertion and are left out of both maps.
			if ( orderPkg.items.Count == 0 )
			{
				CIEDebug.Assert( false, string.Format( "The OrderPackagae: {0} doesn't containt any contents!", orderPkg.locIdName ) );
				continue;
			}

			// Added to OrderPkgs before the type check, so a mixed-type package is still found by
			// id but never listed in StorePkgs. A repeated package id makes Dictionary.Add throw
			// ArgumentException.
			orderPkgs.Add( orderPkg.id, orderPkg );

            // Orders are singular - one type per package. We use the first piece of content to determine our order package's 'type'.
            OrderPackageContent.Type type = orderPkg.items[0].type;
            
            // If any of the other items are not of our order type, we need to skip this package.
            bool skipOrder = false;
            // Example: contents typed A, A, B mark the package as skipped, while A, A keeps it
            // under A.
            for ( int cIndex = 1; cIndex < orderPkg.items.Count; ++cIndex )
            {
                if ( orderPkg.items[cIndex].type != type )
                {
                    skipOrder = true;
                }
            }
            if ( skipOrder ) 
            {
                continue;
            }
			
			if ( !storePkgs.ContainsKey( type ) )
			{
				List<OrderPackage> orderPkgsPerType = new List<OrderPackage>(){ orderPkg };
				storePkgs.Add( type, orderPkgsPerType );
			}
			else
			{
				storePkgs[type].Add( orderPkg );
			}
		}
		
		OrderPkgs = orderPkgs;
		StorePkgs = storePkgs;
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Newsfeed data setup
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetupNewsFeedData( List<UserNewsfeedData> feedData )
	{        
		// Get my claimed newsfeed publish notifications
		List<UserNewsfeedData> claimedMessages = new List<UserNewsfeedData>();
		// Get my unclaimed newsfeed publish notifications
		List<UserNewsfeedData> unclaimedMessages = new List<UserNewsfeedData>();

		// Each entry goes to exactly one list according to isClaimed.
		for ( int index = 0; index < feedData.Count; ++index )
		{
			UserNewsfeedData currentFeed = feedData[index];

			if( currentFeed.isClaimed == true )
			{
				claimedMessages.Add( currentFeed );
			}
			else
			{
				unclaimedMessages.Add( currentFeed );
			}
		}

        // Both lists are sorted by dateClaimable with the same flag, so they share one ordering.
        claimedMessages = claimedMessages.SortByField( feed => feed.dateClaimable, false );

        unclaimedMessages = unclaimedMessages.SortByField( feed => feed.dateClaimable, false );

		// Claimed entries become NewsfeedHistory; unclaimed ones replace the game manager's
		// pending messages.
		newsfeedHistory = claimedMessages;

        WELBEREXGameManager.Instance.pendingFeedMessages = unclaimedMessages;
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Player award assignment and inventory mutator
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void GivePlayerAward( ItemAwarded argAward )
	{
		// Adds the awarded quantity to the current value through the setters, so HUD and regen
		// handling run. Body items are looked up in static data for their category and added to
		// Inventory. An unknown refId is ignored, as are award types not listed here, including
		// XP.
		switch(argAward.item.type)
		{
			case AwardableEnum.Energy:
				SetEnergy(CurEnergy + argAward.item.quantity);
				break;
			case AwardableEnum.Cash:
				SetSoftCurrency(CurSoftCurrency + argAward.item.quantity);
				break;
			case AwardableEnum.Gems:
				SetHardCurrency(CurHardCurrency + argAward.item.quantity);
				break;
			case AwardableEnum.ItemBody:
				RefItem newBodyItem = new RefItem();
				newBodyItem.referenceId= argAward.item.refId;
				BodyItem bItem = null;
				StaticDataManager.Instance.BodyItem.TryGetValue( newBodyItem.referenceId, out bItem );
				if(bItem != null)
				{
					newBodyItem.itemCategoryId = (int)bItem.itemCategoryId;
					AddToPlayerInventory( new List<RefItem>() { newBodyItem } );
				}
				break;
		}
	}

	/// <summary>
	/// Files each item under its category id, creating the list on first use. Items whose category
	/// is unknown are dropped, and a repeated item is appended again.
	/// </summary>
	public void AddToPlayerInventory( List<RefItem> argNewItems )
	{
		for(int index = 0; index < argNewItems.Count; ++index)
		{
			RefItem item = argNewItems[index];
			ItemCategory itemCategory = null;
			StaticDataManager.Instance.ItemCategory.TryGetValue( item.itemCategoryId, out itemCategory );
			if ( itemCategory != null )
			{
				if ( Inventory.ContainsKey( item.itemCategoryId ) )
				{
					Inventory[item.itemCategoryId].Add(item.referenceId);
				}
				else
				{
					Inventory.Add(item.itemCategoryId, new List<int>() { item.referenceId });
				}
			}
		}
	}

	/// <summary>
	/// Only updates slots already present in EquippedBodyItems; updates for other categories are
	/// ignored. Keys here are the category ids from the update, not parent ids.
	/// </summary>
	public void SetEquippedItems(List<ItemStateUpdateData> argEquip)
	{
		for ( int index = 0; index < argEquip.Count; ++index )
		{
			ItemStateUpdateData item = argEquip[index];
			if(EquippedBodyItems.ContainsKey( item.itemCategoryId ))
			{
				EquippedBodyItems[argEquip[index].itemCategoryId] = item.itemRefId;
			}
		}
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Random Cosmetic Assignment
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void SetRandomCustomization( Action argCallback = null )
	{
		// Remove all the currently applied cosmetics from the player
		List<BodyItem> bodyList = new List<BodyItem>();
		// Collects the currently equipped items that static data knows, so the skin applier can
		// strip them before new ones are chosen.
		foreach ( int itemRefId in EquippedBodyItems.Values )
		{
			BodyItem bodyItem = null;
			StaticDataManager.Instance.BodyItem.TryGetValue( itemRefId, out bodyItem );
			if(bodyItem != null)
			{
				bodyList.Add( bodyItem );
			}
		}
		
		if(bodyList.Count > 0)
		{
			// The applier receives a copy by ref, so changes it makes to that copy do not reach
			// EquippedBodyItems, which is cleared right after.
			Dictionary< int, int > equipTemp = new Dictionary< int, int >( EquippedBodyItems );
			playerSkinApplier.SetItemsToRemove( bodyList, ref equipTemp );
			EquippedBodyItems.Clear();
		}

		// organize inventory map to output item categories that map to accocsiated body items
		Dictionary< int, List< int  > > potentialItemsToEquip = new Dictionary< int, List< int  > >();
		
		// Groups owned items into slots keyed like SetEquippedItems: the own category id for
		// body-equip categories, the parent id otherwise, with lists sharing a parent merged. Each
		// list's category is read from its first item, and the skin category is left out.
		foreach( List< int > inventoryList in Inventory.Values )
		{
			int itemRefId = inventoryList[0];
			BodyItem bodyItem = StaticDataManager.Instance.BodyItem[itemRefId];
			ItemCategory itemCategory = StaticDataManager.Instance.ItemCategory[(int)bodyItem.itemCategoryId];
			if(itemCategory.id == (uint)CustomizationMenu.SubCategories.skin)
			{

			}
			else if(itemCategory.bodyEquipCategory)
			{
				potentialItemsToEquip.Add( (int)itemCategory.id, inventoryList );
			}
			else if(potentialItemsToEquip.ContainsKey((int)itemCategory.parentId))
			{
				potentialItemsToEquip[(int)itemCategory.parentId].AddRange( inventoryList );
			}
			else
			{
				potentialItemsToEquip.Add( (int)itemCategory.parentId, inventoryList );
			}
		}
		
		foreach( List< int > potentialItems in potentialItemsToEquip.Values )
		{
			List< int > refItemId = potentialItems;
			
			// Picks one item per slot matching the player's gender; a slot with no match stays
			// empty.
			BodyItem randomPotentialBodyItem = RandomBodyItem( refItemId, WELBEREXGameManager.Instance.Player.Gender );
			
			if(randomPotentialBodyItem != null)
			{
				ItemCategory itemCategory = StaticDataManager.Instance.ItemCategory[(int)randomPotentialBodyItem.itemCategoryId];
				if( !itemCategory.bodyEquipCategory)
				{
					EquippedBodyItems[(int)itemCategory.parentId] = (int)randomPotentialBodyItem.id;
				}
				else if(itemCategory.bodyEquipCategory)
				{
					EquippedBodyItems[(int)itemCategory.id] = (int)randomPotentialBodyItem.id;
				}
			}
		}

		// Colors are chosen after the items. Lip and eye shadow colors change only for female
		// players; other players keep their existing values.
		SetSkinColor( GetRandomColor( (int)CustomizationMenu.SubCategories.BodyColor ) );
		SetHairColor( GetRandomColor( (int)CustomizationMenu.SubCategories.HairColor ) );
		SetEyeColor( GetRandomColor( (int)CustomizationMenu.SubCategories.EyeColor ) );

		if ( Gender == eGender.Female )
		{
			SetLipColor( GetRandomColor( (int)CustomizationMenu.SubCategories.LipColor ) );
			SetEyeShadowColor( GetRandomColor( (int)CustomizationMenu.SubCategories.EyeShadowColor ) );
		}

		// Applies the new items and colors to the avatar and passes the callback on.
		SetupEquippedItems( argCallback );
	}

	private BodyItem RandomBodyItem( List<int> argInventoryList, eGender argGender )
	{
		BodyItem returnItem = null;
		
		// Works on a copy so the caller's list is not shortened. Each random pick that fails the
		// gender test is removed, so every entry is tried at most once. Only an exact genderId
		// match is accepted, and null is returned when none match.
		List< int > inventoryClone = new List<int>( argInventoryList );
		while( returnItem == null && inventoryClone.Count > 0 )
		{
			int randomIndex = UnityEngine.Random.Range( 0, inventoryClone.Count );
			int refItemId = inventoryClone[randomIndex];
			BodyItem potentialBody = StaticDataManager.Instance.BodyItem[refItemId];
			if(potentialBody != null && potentialBody.genderId == (uint)argGender)
			{
				returnItem = potentialBody;
			}
			else
			{
				inventoryClone.RemoveAt( randomIndex );
			}
		}
		
		return returnItem;
	}
	
	/// <summary>
	/// Returns a packed random color from the first color list stored for the subcategory, or 0
	/// when that map has no lists; since SetupEquippedItems skips 0, that part then stays
	/// uncolored.
	/// </summary>
	private int GetRandomColor( int argSubCategory )
	{
		int returnColor = 0;
		List< Color > colorList = new List<Color>();
		Dictionary< int, List< Color  > > subCategoryToColorMap = new Dictionary<int, List< Color >>();
		StaticDataManager.Instance.SubCatIdToSlotColor.TryGetValue( argSubCategory, out subCategoryToColorMap );
		if( subCategoryToColorMap.Values.Count > 0 )
		{
			// get the first set of colors
			foreach ( List< Color > firstColorList in subCategoryToColorMap.Values )
			{
				// Dictionary enumeration order decides which list counts as first.
				colorList = firstColorList;
				break;
			}
			
			Color randomColor = colorList[UnityEngine.Random.Range( 0,colorList.Count )];
			returnColor = WELBEREXUtilities.ColorToInteger( randomColor );
		}
		
		return returnColor;
	}
	
	/// <summary>
	/// Applies EquippedBodyItems and the stored colors to the avatar through the cached skin
	/// applier, so a character must exist. The callback reaches the applier only when at least one
	/// item is known; with no items it is not called here. Unknown item ids assert and are skipped.
	/// </summary>
	public void SetupEquippedItems(Action argCallback = null)
	{
		List<BodyItem> bodyList = new List<BodyItem>();
		foreach ( int itemRefId in EquippedBodyItems.Values )
		{
			BodyItem bodyItem = null;
			if ( StaticDataManager.Instance.BodyItem.TryGetValue( itemRefId, out bodyItem ) )
			{
				bodyList.Add( bodyItem );
			}
			else
			{
				CIEDebug.Assert( false, string.Format("Unable to load equippedBodyItem index '{0}'", itemRefId ));
			}
		}
		
		// don't do / go through this if there are no customizations
		if ( bodyList.Count > 0 )
		{
			playerSkinApplier.ApplyCustomizationItems( bodyList, argCallback );
		}
		
		// Each color is applied only when nonzero: it is saved for its customization category and
		// then painted onto a numbered avatar slot.
		if ( WELBEREXGameManager.Instance.Player.LipColor != 0 )
		{
			Color lipColor = WELBEREXUtilities.IntegerToColor( LipColor );
			playerSkinApplier.SaveCategoryColor( CustomizationMenu.SubCategories.lips, lipColor );
			playerSkinApplier.ColorAvatarSkin( 19, lipColor, true );
		}
		
		if ( WELBEREXGameManager.Instance.Player.EyeColor != 0 )
		{
			Color eyeColor = WELBEREXUtilities.IntegerToColor( EyeColor );
			playerSkinApplier.SaveCategoryColor( CustomizationMenu.SubCategories.eyeColor, eyeColor );
			playerSkinApplier.ColorAvatarSkin( 47, eyeColor, true );
		}
		
		if ( WELBEREXGameManager.Instance.Player.EyeShadowColor != 0 )
		{
			Color eyeshadowColor = WELBEREXUtilities.IntegerToColor( EyeShadowColor );
			playerSkinApplier.SaveCategoryColor( CustomizationMenu.SubCategories.eyeShadow, eyeshadowColor );
			playerSkinApplier.ColorAvatarSkin( 22, eyeshadowColor, true );
		}
		
		if ( WELBEREXGameManager.Instance.Player.HairColor != 0 )
		{
			Color hairColor = WELBEREXUtilities.IntegerToColor( HairColor );
			playerSkinApplier.SaveCategoryColor( CustomizationMenu.SubCategories.hair, hairColor );
			playerSkinApplier.ColorAvatarSkin( 23, hairColor, true );          
		}
		
		
		if ( WELBEREXGameManager.Instance.Player.SkinColor != 0 )
		{
			Color skinColor = WELBEREXUtilities.IntegerToColor( SkinColor );
			playerSkinApplier.SaveCategoryColor( CustomizationMenu.SubCategories.skin, skinColor );
			playerSkinApplier.ColorAvatarSkin( 45, skinColor, true );
		}
	}


	//	---------------------------------------------------------------------------------------------------------------------------------------------
	//	Friends list Retrieval and Mutators
	//---------------------------------------------------------------------------------------------------------------------------------------------
	public void GetFriends( GetFriendsDel getFriendsCb )
	{	
		// The callback is stored first so the asynchronous success handler can call it.
		pullFriendsCb = getFriendsCb;
		PullFriendsList();
	}
	
	public void UpdateSocialFriendsList( List<AppProtos.UserPublicData> socialFriends )
	{
		// Replaces the cache; once both lists are set, GetFriends answers from them without a
		// request.
		friendContactList = socialFriends;
	}
	
	public void UpdateNpcFriendsList( List<AppProtos.UserPublicData> npcfriends )
	{
		npcContactList = npcfriends;
	}

	public bool NPCIsFriend( string npcId )
	{
		// Needs npcContactList to be loaded; ids are compared as strings.
		for ( int index = 0; index < npcContactList.Count; ++index )
		{
			if ( ( npcContactList[index].userId ) == npcId )
			{
				return true;
			}
		}
		
		return false;
	}
	
	private void PullFriendsList()
	{
		// A missing list triggers a fresh request for both; the callback then runs from
		// RestGetSocialDataResponseSuccess.
		if ( friendContactList == null || npcContactList == null )
		{
			RestSocialFriends rest = new RestSocialFriends( RestGetSocialDataResponseSuccess, RestGetSocialDataResponseFailure );
			NetworkRestCenter.Instance.Execute( rest );	
		}
		else if( pullFriendsCb != null )
		{
            pullFriendsCb( friendContactList, npcContactList );
		}
	}
	
	public int GetFriendCount()
	{
		int count;
		// Reports 0 before friends are loaded.
		if( friendContactList != null )
		{
			count = friendContactList.Count;
		}
		else
		{
			count = 0;
		}

		return count;
	}
	
	public UserPublicData GetFriendByContactId( string contactId )
	{
		// Returns null before loading or when no contact has that userId.
		if( friendContactList != null )
		{
			for(int index = 0; index < friendContactList.Count; ++index)
			{
				if( ( friendContactList[index].userId ) == contactId )
				{
					return friendContactList[index];
				}
			}
		}
		
		return null;
	}
	
	private void RestGetSocialDataResponseSuccess( global::AppProtos.GetSocialDataResponse response )
	{
		// Only a Success status fills the caches and calls the stored callback; other statuses
		// leave the caches as they were and do not call back.
		switch( response.status )
		{
		case global::AppProtos.GetSocialDataResponse.Status.Success:
			// Fresh lists are built, so lists handed to earlier callbacks are not changed.
			friendContactList = new List<global::AppProtos.UserPublicData>();
			for ( int index = 0; index < response.friends.Count; ++index )
			{
				friendContactList.Add( response.friends[index] );
			}

			npcContactList = new List<global::AppProtos.UserPublicData>();
            for ( int index = 0; index < response.npcContacts.Count; ++index )
			{
				npcContactList.Add( response.npcContacts[index] );
			}
			
			if ( pullFriendsCb != null )
			{
                pullFriendsCb( friendContactList, npcContactList );
			}
			break;
		case global::AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError:
			break;
		}
	}
	
	/// <summary>
	/// No callback is made on failure, so the GetFriends caller receives nothing.
	/// </summary>
	private void RestGetSocialDataResponseFailure( global::AppProtos.Error error )
	{
	}

	/// <summary>
	/// Console handler that parses the first argument as an int and sets fame through SetFame, so
	/// leagues, achievements and HUD update as in normal play. A non-numeric argument makes
	/// Int32.Parse throw FormatException.
	/// </summary>
	private string DebugSetPlayerFame( int commandName, string[] args )
    {
        if ( args.Length < 1 )
        {
            return "Error. Need argument.";
        }

        int fame = System.Int32.Parse( args[0] );
        SetFame( fame );

        return "player fame set to " + fame;
    }

	
	// -------------------
	// Self data
	// -------------------
    private AppProtos.PlayerLevel curPlayerLevelProto;
    /// <summary>
    /// Row for the next level; null at max level, which stops CheckForPotentialLevelUp.
    /// </summary>
    private AppProtos.PlayerLevel nextPlayerLevelProto;
	/// <summary>
	/// Backs IsFinalized; set from login data in the constructor.
	/// </summary>
	private bool _isFinalized;

}
