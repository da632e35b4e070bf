/*
 * Turns league, level, skill and quest reward data into queued UI notifications and spawned reward
 * pickups. Each public HandleRewards overload takes one kind of award. The level and skill paths
 * first remove body and furniture items from the award lists, announcing each one in its own item
 * notification, so a notification's callback later spawns only the awards that remain. League
 * awards are matched to leagues in static data order, and each match gets a rank-up box that also
 * shows the following league's award. Every queued notification's callback closes it through the
 * NotificationManager singleton.
 */
using System.Collections.Generic;
using AppProtos;
using pellaNo.Objects;
using pellaNo.Manager;
using UnityEngine;

public class AwardHandler
{
    /// <summary>
    /// Backing field for Instance. It stays null until first access and is never reset.
    /// </summary>
    private static AwardHandler _instance = null;

    public static AwardHandler Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = new AwardHandler();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Queues one rank-up box per league that has an award, in league order. Each box gets that
    /// league's award plus the award of the next league in the table. If no awards remain after it,
    /// or it is the last league, it gets leagueAward.nextAward instead. A null argument or an empty
    /// award list queues nothing.
    /// </summary>
    public void HandleRewards(LeagueAward leagueAward)
    {
        if(leagueAward != null
          && leagueAward.awards.Count > 0)
        {
            List<LevelAward> awardList = leagueAward.awards;

            LeaderboardLeague curLeague = null;
            LevelAward resetAward = null;
            LevelAward nextAward = null;

            // i walks the static league table and j counts matched awards, and the loop stops when
            // either runs out. An award whose level matches no league id is never counted, so in
            // that case the loop only ends when i passes the last league.
            for(int i = 0, j = 0; i < StaticDataManager.Instance.LeaderboardLeague.Count
                && j < awardList.Count;)
            {
                curLeague = null;
                resetAward = null;
                nextAward = null;

                // This predicate has side effects. On the first award whose level equals league
                // i's id, it records that league and advances both i and j. Find stops at that
                // match, so a second award with the same level is ignored.
                resetAward = awardList.Find(award =>
                {
                    if(award.level == StaticDataManager.Instance.LeaderboardLeague[i].id)
                    {
                        ++j;
                        curLeague = StaticDataManager.Instance.LeaderboardLeague[i];
                        ++i;
                        return true;
                    }
                    return false;
                });

                // League i has no award, so the loop moves to the next league without queuing
                // anything.
                if(resetAward == null)
                {
                    ++i;
                    continue;
                }

                // While awards remain and a league follows curLeague, nextAward is the one for that
                // league, or null if that league has none. Otherwise it falls back to
                // leagueAward.nextAward.
                if(j < awardList.Count && i < StaticDataManager.Instance.LeaderboardLeague.Count)
                {
                    // i already points past curLeague here. Example with league ids [1,2,3] and
                    // award levels [2,3]: league 1 is skipped. Level 2 matches, leaving i=2 and
                    // j=1, so nextAward is the level-3 award. On the next pass level 3 matches,
                    // leaving j=2, so the else branches supply leagueAward.nextAward.
                    nextAward = awardList.Find(award =>
                    {
                        if(award.level == StaticDataManager.Instance.LeaderboardLeague[i].id)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                else if(leagueAward.nextAward == null)
                {
                    nextAward = null;
                }
                else
                {
                    nextAward = leagueAward.nextAward;
                }
                // The nextAward found for one league is looked up again as that league's
                // resetAward on the following pass.
                Instance.HandleRewards(resetAward, nextAward, curLeague);

            }
        }
    }

    public void HandleRewards(LevelAward levelAwards, LevelAward nextAwards,
                              LeaderboardLeague newLeague)
    {
        // levelAwards or nextAwards may be null. QueueRankUpBox then passes null award lists to
        // the box.
        QueueRankUpBox(levelAwards, nextAwards, newLeague);
    }

    public void HandleRewards(List<LevelAward> levelAwards)
    {
        if(levelAwards.Count > 0)
        {
            for(int i = 0; i < levelAwards.Count; i++)
            {
                // This must run before the dialog is queued. It removes durables from the same
                // levelAwards[i].awards list that the dialog callback later spawns from, so body
                // and furniture items are announced once as item notifications and are not spawned
                // as pickups.
                RemoveDurables(levelAwards[i].awards);
                QueueLevelUpDialog(levelAwards[i]);
            }
        }
    }

    public void HandleRewards(List<SkillAward> skillAwards)
    {
        UserSkill curSkill = null;

        if(skillAwards.Count > 0)
        {
            for(int i = 0; i < skillAwards.Count; i++)
            {
                //Find the skill that the player has
                curSkill = WELBEREXGameManager.Instance.Player.Skills.Find(skill => 
                {
                    if(skill.skillId == skillAwards[i].skillId)
                    {
                        return true;
                    }
                    return false;
                });

                // A skill award is handled only if the player already has a skill with that id.
                // Otherwise it is logged and skipped, and its durables stay in its list.
                if(curSkill != null)
                {
                    RemoveDurables(skillAwards[i].levelAward.awards);
                    QueueSkillUpNotification(skillAwards[i], curSkill);
                }
                else
                {
                    gtLogger.LogError("Could not find a skill belonging to the player with the skill Id: " +
                                 skillAwards[i].skillId);
                }
            }
        }
    }

    /// <summary>
    /// Handles the durable rewards from quests
    /// </summary>
    /// <param name='questRewardData'>
    /// The quest rewards; handled durables are removed from the list
    /// </param>
    public void HandleRewards(List<QuestRewardData> questRewardData)
    {       
        // The loop runs backwards so that RemoveAt only shifts entries that have already been
        // visited.
        for(int i = (questRewardData.Count - 1); i >= 0; i--)
        {
            // Only body, furniture and energy rewards are taken out. Entries of any other type
            // stay in the list for the caller's window.
            if(questRewardData[i].rewardType == AwardableEnum.ItemBody ||
               questRewardData[i].rewardType == AwardableEnum.ItemFurniture ||
               questRewardData[i].rewardType == AwardableEnum.Energy)
            {
                if(questRewardData[i].rewardType == AwardableEnum.Energy)
                {
                    gtLogger.LogError("Trying to spawn an energy reward. This is not currently supported!");
                    questRewardData.RemoveAt(i);
                }
                else
                {
                    QueueItemReceivedNotification(questRewardData[i]);
                    // Spawns the reward at the mouse position, mapped into the main camera's
                    // world. It passes the quest's refId, whereas GenerateAwards always passes -1.
                    gtStaticComponent<gtRewardManager>.Instance.GenerateReward(
                        Camera.main.ScreenToWorldPoint(Input.mousePosition), questRewardData[i].rewardType,
                        questRewardData[i].rewardAmount,
                        questRewardData[i].refId, string.Empty);
                    //Remove the durables so we can still use remainder for the window
                    questRewardData.RemoveAt(i);
                }
            }
        }
    }

    private void QueueLevelUpDialog(LevelAward levelAward)
    {
        LevelUpBox levelBox = null;

        // The lambda captures the levelBox variable itself, so when the callback runs it sees the
        // instance that Create returned.
        levelBox = LevelUpBox.Create(levelAward, new EventDelegate(() => 
                                     {
                                         WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>().TriggerFistPump();
                                         // Spawns the non-durable awards left after RemoveDurables
                                         // at the dialog's position, then triggers every pending
                                         // reward at once. The player level is set and the box is
                                         // closed only after this.
                                         GenerateAwards(levelAward.awards, levelBox.transform.position, "level up");
                                         gtStaticComponent<gtRewardManager>.Instance.TriggerAllRewards();
                                         Sound levelUpSound = gtStaticComponent<AudioManager>.Instance.GetSoundFromName("Player_LevelUp");
                                         gtStaticComponent<AudioManager>.Instance.Play(levelUpSound, Vector3.zero, AudioResource.MusicType.Stinger, false);
                                         WELBEREXGameManager.Instance.Player.SetPlayerLevel(levelAward);
                                         gtSingleton<NotificationManager>.Instance.CloseNotification(levelBox);
                                         WELBEREXGameManager.Instance.LogLevelUp("LEVEL UP", levelAward.level);
                                         
                                         // Test if this level up opens 1 or more new locations in transit
                                         int numNewLocationsUnlocked = WELBEREXUtilities.GetNumNewLocationsUnlocked();
                                         // Phone badges are added only for positive counts. The
                                         // counts are taken after SetPlayerLevel has run in this
                                         // callback.
                                         if (numNewLocationsUnlocked > 0)
                                         {
                                             PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.Travel, numNewLocationsUnlocked);
                                         }

                                         // Test if this level up opens 1 or more new apartments for rent/purchase
                                         int numNewAptsUnlocked = WELBEREXUtilities.GetNumNewAptsUnlocked();
                                         if (numNewAptsUnlocked > 0)
                                         {
                                             PhoneNotificationManager.Instance.AddNotification(PhoneNotificationManager.AppType.RealEstate, numNewAptsUnlocked);
                                         }

                                         //Test if any new body item types were unlocked
                                         WELBEREXUtilities.ProcessNewBodyItemsUnlocked();
                                     }));
                                     gtSingleton<NotificationManager>.Instance.QueueNotification(levelBox);
    }

    private void QueueRankUpBox(LevelAward levelAward, LevelAward nextAward, 
                                LeaderboardLeague newLeague)
    {
        List<ItemAwarded> medallionItem;
        List<ItemAwarded> medallionProgressItem;
        // A null award passes a null list to the box, not an empty one.
        medallionItem = levelAward != null ? levelAward.awards : null;
        medallionProgressItem = nextAward != null ? nextAward.awards : null;

        RankUpBox box = null;
        // The callback makes the character react, plays the rank-up stinger, then closes and
        // destroys its own box.
        box = RankUpBox.Create(medallionItem, medallionProgressItem, newLeague, new EventDelegate(() =>
                                                     {
                                                         WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<GenericCharController>().TriggerExcited();
                                                         Sound rankUpSound = gtStaticComponent<AudioManager>.Instance.GetSoundFromName("Player_RankUp");
                                                         gtStaticComponent<AudioManager>.Instance.Play(rankUpSound, Vector3.zero, AudioResource.MusicType.Stinger, false);
                                                         gtSingleton<NotificationManager>.Instance.CloseNotification(box);
                                                         box.Destroy();
                                                     }));
                                                     gtSingleton<NotificationManager>.Instance.QueueNotification(box);
    }

    private void QueueSkillUpNotification(SkillAward skillAward, UserSkill userSkill)
    {
        SkillLevelUpNotify notify = null;


        // The spawn position comes from the notification's transform, read when the callback runs.
        // Durables were already removed from skillAward.levelAward.awards by HandleRewards.
        notify = SkillLevelUpNotify.Create(skillAward, userSkill, new EventDelegate(() =>
                                           {
                                               GenerateAwards(skillAward.levelAward.awards, notify.transform.position, "skill up");
                                               gtSingleton<NotificationManager>.Instance.CloseNotification(notify);
                                           }));
        gtSingleton<NotificationManager>.Instance.QueueNotification(notify);
    }

    private void QueueItemReceivedNotification(ItemAwarded item)
    {
        ItemReceivedNotify notify = null;

        notify = ItemReceivedNotify.Create(item, new EventDelegate(() =>
                                           {
                                               // Closes the notification and destroys it at once,
                                               // in the same callback.
                                               gtSingleton<NotificationManager>.Instance.CloseNotification(notify);
                                               notify.Destroy();
                                           }));
        gtSingleton<NotificationManager>.Instance.QueueNotification(notify);
    }

    private void QueueItemReceivedNotification(QuestRewardData item)
    {
        ItemReceivedNotify notify = null;

        notify = ItemReceivedNotify.Create(item, new EventDelegate(() =>
        {
            gtSingleton<NotificationManager>.Instance.CloseNotification(notify);
            // Unlike the ItemAwarded overload, this one does not destroy at once. It adds Destroy
            // to onCloseComplete, so destruction waits until closing has finished.
            EventDelegate.Add(notify.onCloseComplete, notify.Destroy);
        }));
        gtSingleton<NotificationManager>.Instance.QueueNotification(notify);
    }

    /// <summary>
    /// Removes the durables from the list and displays notify
    /// </summary>
    /// <param name='awards'>
    /// The Items Awarded
    /// </param>
    private void RemoveDurables(List<ItemAwarded> awards)
    {
        // The loop runs backwards so that RemoveAt does not skip entries. It changes the caller's
        // list in place, and later spawning depends on that.
        for(int i = awards.Count - 1; i >= 0; i--)
        {
            if(awards[i].item.type == AwardableEnum.ItemBody ||
               awards[i].item.type == AwardableEnum.ItemFurniture)
            {
                QueueItemReceivedNotification(awards[i]);
                awards.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Generates the awards.
    /// </summary>
    /// <param name='awards'>
    /// List of ItemAwarded
    /// </param>
    /// <param name='spawnPos'>
    /// The spawn location for the items
    /// </param>
    private void GenerateAwards(List<ItemAwarded> awards, Vector3 spawnPos, string source)
    {
        // The UI element's world position is mapped to screen space through the UI camera, then
        // back into the main camera's world. This makes rewards appear under the dialog in the
        // game scene.
        Vector3 temp = UICamera.currentCamera.WorldToScreenPoint(spawnPos);
        Vector3 rewardPos = Camera.main.ScreenToWorldPoint(temp);

        // Each remaining award spawns with refId -1, tagged with the caller's source label.
        for(int i = 0; i < awards.Count; i++)
        {
            gtStaticComponent<gtRewardManager>.Instance.GenerateReward(
                rewardPos, awards[i].item.type, awards[i].item.quantity, -1, source);
        }
    }
}
