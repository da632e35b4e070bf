/*
 * Fills a BtnItem row with a friend's username and user id at price 0, and shows that friend's
 * entry for the given skill.
 */
using UnityEngine;
using AppProtos;

public class BtnAddFriend : BtnItem
{
    [SerializeField]
    SkillInfo skillInfo;

    public UserPublicData Friend { get; private set; }
    public bool IsNpc { get; private set; }

    public void AssignFriend(UserPublicData friend, bool isNpc, Skill skill, EventDelegate callback)
    {
        this.Friend = friend;

        // Convert fame to current rank
        var rank = WELBEREXUtilities.GetRankFromFame((int)friend.fame);

        // Show and set skill info
        if (skill != null)
        {
            // Find gives null when the friend has no entry for this skill, and that null is passed
            // on to AssignSkill.
            var friendSkill = friend.skills.Find(incoming => incoming.skillId == skill.id);
            skillInfo.AssignSkill(friendSkill);
        }

        this.IsNpc = isNpc;

        SetData(friend.username, 0, callback, false);
        this.ItemId = friend.userId;
    }
}
