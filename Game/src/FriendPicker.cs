/*
 * Shows a window listing up to five contacts, friends and NPCs, ranked by their points in one
 * skill, and reports the chosen contact through an event callback. Create instantiates the prefab,
 * and Init stores the callback, the skill and the ids to exclude, then asks the player for
 * friends. The asynchronous result starts BuildFriendList only while the window is open. That
 * coroutine builds buttons through GetSortedBtnList, swaps them in as the options and selects the
 * first. The gettingContacts flag keeps Open from starting a second request while one is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AppProtos;
using UnityEngine;

public class FriendPicker : Picker
{
    private static readonly string prefabPath = "Prefabs/UI/Windows/FriendPicker";

    private const int numItemsAllowed = 5;

    [SerializeField] BtnAddFriend friendPrefab;
    [SerializeField] UIPanel gridPanel;
    [SerializeField] UIGrid grid;

    [SerializeField] UILabel skillLbl;

    /// <summary>
    /// Looked up from static data in Init; its display name fills skillLbl and its id picks which
    /// skill points are ranked.
    /// </summary>
    private Skill associatedSkill;
    private bool gettingContacts = false;

    /// <summary>
    /// Users whose ids are in this list are left out of the ranking; Init replaces this empty
    /// default with the list given to Create.
    /// </summary>
    private List<string> _spawnedCostarsIds = new List<string>();

    public static FriendPicker Create(EventDelegate friendChosenCB, int associatedSkillId, Transform parent, List<string> spawnedCostarsIds)
    {
        FriendPicker prefab = (FriendPicker)Resources.Load(prefabPath, typeof(FriendPicker));
		if (prefab == null)
        {
            gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
            return null;
        }


        FriendPicker q = (FriendPicker)UnityEngine.Object.Instantiate(prefab);
        q.transform.SetParent(parent);
        q.transform.localScale = Vector3.one;
        q.transform.localPosition = Vector2.zero;
        q.Init(associatedSkillId, friendChosenCB, spawnedCostarsIds);
        return q;
    }

    private void Init(int associatedSkillId, EventDelegate friendChosenCB, List<string> spawnedCostarsIds)
    {
        if (!IsInitialized)
        {
            IsInitialized = true;
            callback = friendChosenCB;
            _spawnedCostarsIds = spawnedCostarsIds;

            gameObject.SetActive(false);
            // Hidden at start; BuildFriendList shows it again only when the friend list is empty.
            bodyLabel.cachedGameObject.SetActive(false);

            if (StaticDataManager.Instance.Skills.TryGetValue(associatedSkillId, out associatedSkill))
            {
                skillLbl.text = Localization.Get(associatedSkill.displayName);
            }

            SetupFriendList();
            Init();
        }
    }

    void SetupFriendList()
    {
        // Set before the request and cleared in the callback, so Open and BuildFriendList can tell
        // a fetch is still in flight.
        gettingContacts = true;
        WELBEREXGameManager.Instance.Player.GetFriends((friends, npcs) =>
        {
            // make sure we haven't closed the window while getting contacts
            if (IsOpen)
            {
                StartCoroutine(BuildFriendList(friends, npcs));
            }
            gettingContacts = false;
        });
    }

    IEnumerator BuildFriendList(List<UserPublicData> friendList, List<UserPublicData> npcList)
    {
        yield return new WaitForEndOfFrame();

        if (friendList == null)
        {
            gtLogger.LogError("contactList is null. Not sure how.");
        }
        else
        {
            // Holds the build until no fetch is marked pending.
            while(gettingContacts)
            {
                yield return null;
            }
            
            if (friendList.Count == 0)
            {
                bodyLabel.cachedGameObject.SetActive(true);
            }
            else
            {
                bodyLabel.cachedGameObject.SetActive(false);
            }

            // Buttons come back ordered from highest to lowest skill points, capped at five.
            List<BtnItem> items = GetSortedBtnList(friendList, npcList, (int)associatedSkill.id);

            // The generated buttons replace btnOptions, so selection and the base picker work on
            // these from now on.
            btnOptions = items.ToArray();
            items.Clear();

            // Default select first character
            if (btnOptions != null && btnOptions.Length > 0)
            {
                ItemSelected(btnOptions[0]);
            }
            else
            {
                gtLogger.Log("Friend list is empty, can't select a default one");
            }

            grid.Reposition();
        }
    }

    /// <summary>
    /// Fills the list in descending tiers. Each pass finds the highest score strictly below the
    /// previous tier. Example: friends with points 5, 8, 8 and NPCs with 8, 3. Pass one yields NPC
    /// 8, then both friends at 8. Pass two yields the friend at 5. Pass three yields the NPC at 3,
    /// reaching five buttons.
    /// </summary>
    private List<BtnItem> GetSortedBtnList(List<UserPublicData> friendLst, List<UserPublicData> npcLst, int skillId)
    {
        List<BtnItem> resLst = new List<BtnItem>();
        int skillIdIdx = FindSkillIdIdxFromSkillId(skillId);
        int bestBufferSkill = int.MaxValue;
        int count = 0;

        while(count < numItemsAllowed)
        {
            // Reset each pass; int.MinValue here means no friend was found in this tier.
            int bestSkill = int.MinValue;
            List<int> friendsIdxs = GetBestSkillIdxs(friendLst, bestSkill, bestBufferSkill, skillIdIdx);
            if(friendsIdxs.Count > 0)
            {
                bestSkill = friendLst[friendsIdxs[0]].skills[skillIdIdx].points;
            }
            List<int> npcsIdxs = GetBestSkillIdxs(npcLst, bestSkill, bestBufferSkill, skillIdIdx);
            if(npcsIdxs.Count > 0)
            {
                // An NPC tier above the best friend score adds only NPCs; those friends are found
                // again next pass, because the buffer becomes the NPC score.
                if(npcLst[npcsIdxs[0]].skills[skillIdIdx].points > bestSkill)
                {
                    resLst = AddFriendBtns(npcsIdxs, npcLst, true, resLst);
                    count += npcsIdxs.Count;
                    bestSkill = npcLst[npcsIdxs[0]].skills[skillIdIdx].points;
                }
                else if (npcLst[npcsIdxs[0]].skills[skillIdIdx].points == bestSkill)
                {
                    // On a tie, the NPCs are added ahead of the friends with the same score.
                    resLst = AddFriendBtns(npcsIdxs, npcLst, true, resLst);
                    count += npcsIdxs.Count;
                    resLst = AddFriendBtns(friendsIdxs, friendLst, false, resLst);
                    count += friendsIdxs.Count;
                }
            }
            else if(bestSkill > int.MinValue)
            {
                resLst = AddFriendBtns(friendsIdxs, friendLst, false, resLst);
                count += friendsIdxs.Count;
            }

            // Stops once neither list has anyone left below the buffer, even if fewer than five
            // were found.
            if (friendsIdxs.Count + npcsIdxs.Count == 0)
            {
                break;
            }

            // The next pass only considers scores strictly below this tier.
            bestBufferSkill = bestSkill;
        }

        return resLst;
    }

    /// <summary>
    /// Returns the indices of all non-excluded users sharing the highest score that is at least
    /// currBest and below currMax. currBest is a local copy that rises as higher scores appear, and
    /// each rise clears the earlier ties. Users with no entry at skillIdIdx are skipped.
    /// </summary>
    private List<int> GetBestSkillIdxs(List<UserPublicData> usersLst, int currBest, int currMax, int skillIdIdx)
    {
        List<int> resIdxs = new List<int>();
        for (int i = 0; i < usersLst.Count; ++i)
        {
            if (usersLst[i].skills != null && usersLst[i].skills.Count > skillIdIdx)
            {
                int userSkill = usersLst[i].skills[skillIdIdx].points;
                if (userSkill == currBest && !IsAlreadySpawned(usersLst[i].userId))
                {
                    resIdxs.Add(i);
                }
                else if (userSkill > currBest && userSkill < currMax && !IsAlreadySpawned(usersLst[i].userId))
                {
                    resIdxs.Clear();
                    (currBest) = userSkill;
                    resIdxs.Add(i);
                }
			}
        }

        return resIdxs;
    }

    private List<BtnItem> AddFriendBtns(List<int> idxs, List<UserPublicData> userLst, bool isNPC, List<BtnItem> currLst)
    {
        List<BtnItem> resLst = currLst;
        // currLst is the same list object as resLst, so the cap stops additions at five buttons in
        // total across all calls.
        for(int i = 0; i < idxs.Count && currLst.Count < numItemsAllowed; ++i)
        {
            BtnAddFriend item = CreateContactBtn(userLst[idxs[i]], associatedSkill, isNPC);
            if (!resLst.Contains(item))
            {
                resLst.Add(item);
                grid.AddChild(item.transform);
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
            }
        }
        return resLst;
    }

    private bool IsAlreadySpawned(string userId)
    {
        for(int i = 0; i < _spawnedCostarsIds.Count; ++i)
        {
            if(_spawnedCostarsIds[i] == userId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Skill ids 1 to 4 map to indices 0 to 3 in each user's skills list; for example, id 3 reads
    /// skills[2].
    /// </summary>
    private int FindSkillIdIdxFromSkillId(int skillId)
    {
        CIEDebug.Assert(skillId >= 1 && skillId <= 4, "there is something wrong with the skillid");
        return skillId - 1;
    }

    #region implemented abstract members of Window

    public override bool Open()
    {
        base.Open();

        gameObject.SetActive(true);

        // Refetches on every open unless a fetch is pending, since the result is only built while
        // the window is open.
        if (!gettingContacts)
        {
            SetupFriendList();
        }

        return true;
    }

    #endregion

    protected override void ItemSelected(BtnItem itemOption)
    {
        base.ItemSelected(itemOption);

        // update the callback to contain the current selection
        if (null != this.callback)
        {
            // Parameter 0 receives the contact data and parameter 1 whether that contact is an
            // NPC.
            callback.parameters[0].value = ((BtnAddFriend)itemOption).Friend;
            callback.parameters[1].value = ((BtnAddFriend)itemOption).IsNpc;
        }
    }

    private BtnAddFriend CreateContactBtn(UserPublicData contact, Skill skill, bool isNpc)
    {
        // Each button is a fresh prefab instance; AddFriendBtns then parents it into the grid and
        // resets its position and scale.
        BtnAddFriend btn = (BtnAddFriend)UnityEngine.Object.Instantiate(friendPrefab);

        btn.AssignFriend(contact, isNpc, skill, CreateBtnDel(btn));

        return btn;
    }
}
