/*
 * Shows one active quest. AssignQuest sets the header, the countdown, one goal row per active goal
 * and one reward row per success-outcome reward. A remaining time of uint.MaxValue from
 * QuestDataManager means the quest has no timer: the timer object is hidden and Update stops
 * refreshing the label. Any other value is re-read every frame. Goal and reward rows are cloned
 * from serialized templates into their grids, and each grid is repositioned once after all its
 * rows are added.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using System;

public class QuestInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel headerLbl;
    [SerializeField]
    private UITexture npcPicTxtr;
    [SerializeField]
    private UILabel rewardsLbl;
    [SerializeField]
    private UILabel timeRemainingLbl;
    [SerializeField]
    private GameObject goal;
    [SerializeField]
    private GameObject reward;
    [SerializeField]
    private UIGrid goalGrid;
    [SerializeField]
    private UIGrid rewardGrid;
    [SerializeField]
    private GameObject timeRemainingGo;

    private uint timeRemaining = 0;
    private ActiveQuest quest;

    // Update is called once per frame
    void Update()
    {
        // Re-reads the remaining time each frame; once uint.MaxValue comes back, this check fails
        // and the label keeps its last text.
        if(quest != null && timeRemaining != uint.MaxValue)
        {
            timeRemaining = gtSingleton<QuestDataManager>.Instance.GetQuestTimeRemaining(quest);
            timeRemainingLbl.text = WELBEREXUtilities.PrintTimeSpan(timeRemaining); 
        }
    }

    public void AssignQuest(ActiveQuest quest)
    {
        this.quest = quest;
        headerLbl.text = quest.linkedQuest.localizedName;
        SetQuestTimer(quest);
        SetQuestGoals(quest.activeGoals);
        SetQuestRewards(quest.linkedQuest.successOutcome.outcomeRewards);
        NGUITools.UpdateWidgetCollider(gameObject);    
    }

    private void SetQuestTimer(ActiveQuest quest)
    {
        timeRemaining = pellaNo.Objects.gtSingleton<pellaNo.Manager.QuestDataManager>.Instance.GetQuestTimeRemaining(quest);
        // Covers three cases: uint.MaxValue hides the timer object, 0 shows "???", and any other
        // value is formatted by PrintTimeSpan. The "???" lasts only until the next Update, which
        // formats whatever time is read then.
        if(timeRemaining == uint.MaxValue)
        {
            timeRemainingGo.SetActive(false);
        }
        else if(timeRemaining == 0)
        {
            timeRemainingLbl.text = "???";
        }
        else
        {
            timeRemainingLbl.text = WELBEREXUtilities.PrintTimeSpan(timeRemaining);    
        }
    }

    private void SetQuestGoals(List<ActiveGoal> goals)
    {
        if(goals.Count > 0)
        {
            GoalInfo goalInfo = null;
            for(int i = 0; i < goals.Count; ++i)
            {
                // Each goal gets its own clone of the goal template; a clone without a GoalInfo is
                // still added to the grid, just without goal data.
                GameObject go = Instantiate(goal);
                goalInfo = go.GetComponentInChildren<GoalInfo>();
                if(goalInfo != null)
                {
                    goalInfo.SetQuestGoalInfo(goals[i]);
                }
                goalGrid.AddChild(go.transform);
                // Position and scale are reset after AddChild, so the clone sits at the grid's
                // local origin at unit scale until Reposition lays out the rows.
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                goalInfo = null;
            }

            goalGrid.Reposition();
        }
    }

    // SetQuestRewards
    //
    private void SetQuestRewards(List<QuestRewardData> rewards)
    {
        if (rewards.Count > 0)
        {
            for (int i = 0; i < rewards.Count; ++i)
            {
                GameObject go = Instantiate(reward);
                SetRewardInfo(rewards[i], go);
                rewardGrid.AddChild(go.transform);
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }

            rewardGrid.Reposition();
        }
        else
        {
            // With no rewards, the rewards label is hidden rather than shown over an empty grid.
            rewardsLbl.cachedGameObject.SetActive(false);
        }
    }

    // SetRewardInfo
    //
    // Gets the sprite from the reward string and assigns it to itself.
    private void SetRewardInfo(QuestRewardData reward, GameObject rewardGo)
    {
        string imageName = null;

        // An unknown reward type triggers an assertion naming the type and the quest; the sprite
        // name is still set from whatever imageName holds afterwards.
        if(!WELBEREXUtilities.GetRewardSprite(reward.rewardType, out imageName))
        {
            CIEDebug.Assert(false, String.Format("Unrecognized quest reward '{0}' in quest '{1}'", reward.rewardType, quest.linkedQuest.questName));
        }

        // Look up data via type name
        rewardGo.GetComponentInChildren<UISprite>().spriteName = imageName;
        // The amount goes to the first UILabel found under the clone, just as the icon name went
        // to the first UISprite.
        rewardGo.GetComponentInChildren<UILabel>().text = reward.rewardAmount.ToString();
    }
}
