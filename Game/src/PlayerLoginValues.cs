/*
 * Holds the signed-in player's state in one shared instance, filled from server user data.
 * ProcessLoginRespone copies the login response as well as the user record. SetUser copies only
 * the user record and leaves order packages, server energy, offer-wall rewards, newsfeeds, league
 * awards, video counts, interstitial and reset flags and ranking as they were. Both methods
 * compare the user id with the id saved in PlayerPrefs under "playerId" to set CreateNewUser, save
 * the id when they differ, and then load every user variable into pellaNo.gtVariableTable. Until
 * one of them runs, properties hold the constructor's defaults.
 */
using AppProtos;
using System.Collections.Generic;
using UnityEngine;

public class PlayerLoginValues
{
    #region Variables
    /// <summary>
    /// Created when the class is first used; the private constructor stops code outside the class
    /// from making more instances.
    /// </summary>
    public static PlayerLoginValues Instance = new PlayerLoginValues();

    /// <summary>
    /// Rebuilt on each login, with energy floored: a server value of 12.7 becomes 12 here, while
    /// ServerEnergy keeps 12.7.
    /// </summary>
    public UserMetrics_DTO LoginMetrics { get; private set; }

    public AppProtos.User User { get; private set; }

    /// <summary>
    /// True if there was no stored user in PlayerPrefs, false otherwise.
    /// </summary>
    public bool CreateNewUser { get; private set; }

    public List<OrderPackage> OrderPackages { get; private set; }

    public string UserId { get; private set; }
    public string UserName { get; private set; }
    public string ThirdPartyKey { get; private set; }
    public ThirdPartyType ThirdPartyType { get; private set; }

    public Dictionary<int, List<int>> Inventory { get; private set; }
    public List<SinglePlaceableItemSet> Instruments { get; private set; }

    public int HairColor { get; private set; }
    public int SkinColor { get; private set; }
    public int EyeColor { get; private set; }
    public int LipColor { get; private set; }
    public int EyeShadowColor { get; private set; }

    public int FriendCap { get; private set; }
    public int EnergyCap { get; private set; }

    public List<UserSkill> UserSkills { get; private set; }
    public List<UserInspiration> UserInspirations { get; private set; }

    public bool isFinalized { get; private set; }
    public int Gender { get; private set; }

    public Dictionary<int, int> EquippedBodyItems { get; private set; }
    public List<int> OwnedProperties { get; private set; }

    public long ArtistLeaderboardRanking { get; private set; }

	/// <summary>
	/// Set only by ProcessLoginRespone, from the same unfloored user energy.
	/// </summary>
	public float ServerEnergy { get; private set; }
    public List<ItemAwarded> OfferWallRewards { get; private set; }
	/// <summary>
	/// Assumes ProcessLoginRespone has already assigned OfferWallRewards, because the constructor
	/// never creates this list.
	/// </summary>
	public void ClearOfferWallRewards() { OfferWallRewards.Clear(); }

    public List<UserNewsfeedData> NewsfeedsToShow { get; private set; }

    public int VideosWatchedToday { get; private set; }

    public bool AllowInterstitials { get; private set; }

    /// <summary>
    /// This property and isProgressReset have public setters, so other code can change them after
    /// login.
    /// </summary>
    public LeagueAward LeagueAwardsToShow { get; set; }

    public bool isProgressReset { get; set; }
    #endregion

    /// <summary>
    /// Called with null, it loads no data: CreateNewUser stays true, the null id is saved to
    /// PlayerPrefs, and the method returns before any other property changes.
    /// </summary>
    public void SetUser(AppProtos.User user)
    {
        // Starts true and turns false only when a non-empty id matches the saved one, for example
        // saved "abc" and user id "abc".
        CreateNewUser = true;
        User = user;
        UserId = user != null ? user.id : null;
        if (string.IsNullOrEmpty(UserId) == false)
        {
            if(PlayerPrefs.GetString("playerId").Equals(UserId))
            {
                CreateNewUser = false;
            }
        }
        if (CreateNewUser)
        {
            PlayerPrefs.SetString("playerId", UserId);
        }

        if (user == null)
        {
            return;
        }

        // Each proto instrument set is wrapped in the game's SinglePlaceableItemSet type; a null
        // list gives an empty one.
        List<SinglePlaceableItemSet> singleItems = new List<SinglePlaceableItemSet>();

        List<AppProtos.SinglePlaceableItemSet> instruments = user.instruments;
        if (instruments != null)
        {
            for (int i = 0; i < instruments.Count; ++i)
            {
                singleItems.Add(new SinglePlaceableItemSet(instruments[i]));
            }
        }

        // With no login response available, the last metric is 0 rather than the fan count that
        // ProcessLoginRespone uses.
        LoginMetrics = new UserMetrics_DTO((long)user.xp, Mathf.FloorToInt(user.energy), (long)user.softCurrency, user.hardCurrency, (long)user.fame, 0);

        UserId = user.id;
        UserName = user.username;
        FriendCap = user.friendCap;
        EnergyCap = user.energyCap;
        Gender = user.gender;
        isFinalized = user.finalized;
        Inventory = InventoryProtoToDictionary(user.inventory);
        Instruments = singleItems;
        HairColor = user.hairColor;
        SkinColor = user.skinColor;
        EyeColor = user.eyeColor;
        LipColor = user.lipColor;
        EyeShadowColor = user.eyeShadowColor;
        UserSkills = user.skills;
        UserInspirations = user.inspiration;

        EquippedBodyItems = EquippedBodyItemProtoToDictionary(user.equippedBodyItems);
        OwnedProperties = user.ownedProperties;

        // The variable table is created before the loop writes to it. An entry with a non-empty
        // stringValue is stored as a string, and any other entry as its integerValue.
        pellaNo.gtVariableTable.Create(new pellaNo.VariableTableInfo());
        for (int i = 0; i < user.userVariables.Count; ++i)
        {

            if (string.IsNullOrEmpty(user.userVariables[i].stringValue))
            {
                pellaNo.gtVariableTable.SetValue(user.userVariables[i].key, user.userVariables[i].integerValue);
            }
            else
            {
                pellaNo.gtVariableTable.SetString(user.userVariables[i].key, user.userVariables[i].stringValue);
            }
        }
    }

    #region UserLoginResponse
    public void ProcessLoginRespone(AppProtos.UserLoginResponse loginResponse, AppProtos.User user)
    {
        CreateNewUser = true;
        User = user;
        UserId = user != null ? user.id : null;

        // Check if its debug mode, if is dont't store the userId in player prefs
        string idOverride = PlayerPrefs.GetString("DEBUG_USERID", string.Empty);

        // When a debug id override is present, the match check is skipped, CreateNewUser stays
        // true, and the saved id is left as it is.
        if (string.IsNullOrEmpty(UserId) == false && string.IsNullOrEmpty(idOverride))
        {
            if (PlayerPrefs.GetString("playerId").Equals(UserId))
            {
                CreateNewUser = false;
            }
        }
        if (CreateNewUser == true && string.IsNullOrEmpty(idOverride) == true)
        {
            PlayerPrefs.SetString("playerId", UserId);
        }

        // Order packages are replaced only when the response carries a list, so a null list keeps
        // the previous or default one; this step runs even when user is null.
        if (loginResponse.orderPackages != null)
        {
            OrderPackages = loginResponse.orderPackages;
        }

        if (user == null)
        {
            return;
        }

        List<SinglePlaceableItemSet> singleItems = new List<SinglePlaceableItemSet>();

        List<AppProtos.SinglePlaceableItemSet> instruments = user.instruments;
        if (instruments != null)
        {
            for (int i = 0; i < instruments.Count; ++i)
            {
                singleItems.Add(new SinglePlaceableItemSet(instruments[i]));
            }
        }

        // The sixth value is the fan count from the response's fame leaderboard position, cast to
        // int.
        LoginMetrics = new UserMetrics_DTO((long)user.xp, Mathf.FloorToInt(user.energy), (long)user.softCurrency, user.hardCurrency, (long)user.fame, (int)loginResponse.fameLeaderboardPosition.fanCount);

        UserId = user.id;
        UserName = user.username;
        FriendCap = user.friendCap;
        EnergyCap = user.energyCap;
        Gender = user.gender;
        isFinalized = user.finalized;
        Inventory = InventoryProtoToDictionary(user.inventory);
        Instruments = singleItems;
        HairColor = user.hairColor;
        SkinColor = user.skinColor;
        EyeColor = user.eyeColor;
        LipColor = user.lipColor;
        EyeShadowColor = user.eyeShadowColor;
        UserSkills = user.skills;
        UserInspirations = user.inspiration;

        EquippedBodyItems = EquippedBodyItemProtoToDictionary(user.equippedBodyItems);

	    ServerEnergy = user.energy;
        OfferWallRewards = loginResponse.offerWallPayments;
	    NewsfeedsToShow = loginResponse.newsfeedsToShow;
	    LeagueAwardsToShow = loginResponse.leagueAward;
	    VideosWatchedToday = loginResponse.videosWatchedToday;
        AllowInterstitials = loginResponse.allowInterstitials;
        isProgressReset = loginResponse.progressReset;
        OwnedProperties = user.ownedProperties;

        ArtistLeaderboardRanking = loginResponse.fameRank;

        // store the user id in the error handling system.
        ErrorPlatform.SharedInstance.SetAccountID(user.id);

        // store the user variables for the game.
        pellaNo.gtVariableTable.Create(new pellaNo.VariableTableInfo());
        for (int i = 0; i < user.userVariables.Count; ++i)
        {

            if (string.IsNullOrEmpty(user.userVariables[i].stringValue))
            {
                pellaNo.gtVariableTable.SetValue(user.userVariables[i].key, user.userVariables[i].integerValue);
            }
            else
            {
                pellaNo.gtVariableTable.SetString(user.userVariables[i].key, user.userVariables[i].stringValue);
            }
        }
    }

    /// <summary>
    /// Updates both the cached name and the User record, so a user must already have been set.
    /// </summary>
    public void SetUsername(string name)
    {
        UserName = name;
        User.username = name;
    }

    /// <summary>
    /// Maps each category id to its list of item ref ids; the lists are stored by reference, not
    /// copied. A repeated category id makes Dictionary.Add throw, and a null argument fails on
    /// Count.
    /// </summary>
    public Dictionary<int, List<int>> InventoryProtoToDictionary(List<InventoryCategory> inventoryProto)
    {
        Dictionary<int, List<int>> newDic = new Dictionary<int, List<int>>();
        for (int i = 0; i < inventoryProto.Count; i++)
        {
            newDic.Add(inventoryProto[i].categoryId, inventoryProto[i].itemRefIds);
        }

        return newDic;
    }

    /// <summary>
    /// Maps each body equip category to the ref id of its equipped item; a repeated category makes
    /// Add throw.
    /// </summary>
    public Dictionary<int, int> EquippedBodyItemProtoToDictionary(List<EquippedBodyItem> equippedBodyItemsProto)
    {
        Dictionary<int, int> newDic = new Dictionary<int, int>();
        for (int i = 0; i < equippedBodyItemsProto.Count; ++i)
        {
            newDic.Add(equippedBodyItemsProto[i].bodyEquipCategoryId, equippedBodyItemsProto[i].refId);
        }

        return newDic;
    }
    #endregion

    /// <summary>
    /// Callers see these empty collections, the "New Player" name and a gender of 1 before any
    /// login data arrives; User, OfferWallRewards, NewsfeedsToShow and OwnedProperties stay null.
    /// </summary>
    private PlayerLoginValues()
    {
        OrderPackages = new List<OrderPackage>();

        Inventory = new Dictionary<int, List<int>>();

        OrderPackages = new List<OrderPackage>();
		UserSkills = new List<UserSkill>();
	    UserInspirations = new List<UserInspiration>();

        EquippedBodyItems = new Dictionary<int, int>();

        UserName = "New Player";

        Gender = 1;

        Instruments = new List<SinglePlaceableItemSet>();
    }

    /// <summary>
    /// Reads the id saved under "playerId", which SetUser and ProcessLoginRespone write.
    /// </summary>
    public string StoredLoginId
    {
        get
        {
            string id = PlayerPrefs.GetString("playerId");

            return id;
        }
    }
}
