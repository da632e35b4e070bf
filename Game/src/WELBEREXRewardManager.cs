using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;

/// <summary>
/// Class that manages all changes that happen to player state as a result of rewards in quest. 
/// You will need to add some custom logic to handle special events that happen somewhere in your game at the completion of a quest,
/// and connect that to this class.
/// </summary>
public class WELBEREXRewardManager : gtRewardManager
{

    void Start()
    {
        if (QuestDataManager.Exists())
        {
            QuestDataManager.Instance.AddRewardCallback(GenerateQuestReward);
        }
    }

    /// <summary>
    /// Quest specific rewards handling. For random generation, it's a good idea to generate random rewards at locations where the player will discover them in a
    /// pleasant way. Don't spawn many rewards in the player's hub.
    /// </summary>
    public void GenerateQuestReward(QuestRewardData reward)
    {
        // Rewards spawn at a point 200 pixels left of the right edge and 200 pixels up from the
        // bottom; the depth of 0 is passed to the main camera as is.
        Vector3 toss = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 200, 200, 0));

        // The -1 and label are passed straight through to GenerateReward.
        GenerateReward(toss, reward.rewardType, reward.rewardAmount, -1, "quest reward");
    }
}
