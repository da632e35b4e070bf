/*
 * Builds and drives the popup shown when a quest is completed. Create loads the prefab, parents it
 * under the window root at the phone HUD's local position, and calls Init. Init fills the labels,
 * lays out the rewards, hooks the caller's callback to the confirm button and hides the window.
 * Open shows it and plays a stinger sound and the phone notification animation. Awake chains
 * Destroy onto close completion, so a closed popup removes itself. Back presses the confirm
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using pellaNo.Manager;

public class QuestCompletedNotify : Window
{
    [SerializeField] private UITable rewardGrid;
    [SerializeField] private GameObject reward;
    [SerializeField] private UILabel rewardsLbl;
    [SerializeField] private UIButton confirmBtn;
    [SerializeField] private UILabel confirmBtnLbl;

    private static readonly string prefabPath = "Prefabs/UI/Windows/QuestCompletedNotify";
    /// <summary>
    /// Returns null when the prefab cannot be loaded. The callback runs when the confirm button is
    /// clicked or Back is pressed.
    /// </summary>
    public static QuestCompletedNotify Create(ActiveQuest completedQuest, EventDelegate btnCallback)
    {
        QuestCompletedNotify prefab = Resources.Load(prefabPath, typeof(QuestCompletedNotify)) as QuestCompletedNotify;
        if (prefab == null)
        {
            return null;
        }

        QuestCompletedNotify instance = GameObject.Instantiate(prefab) as QuestCompletedNotify;

        instance.transform.parent = UiManager.Instance.WindowRoot;
        instance.transform.localScale = Vector3.one;
        instance.transform.localPosition = HudManager.Instance.PhoneHud.transform.localPosition;

        instance.Init(completedQuest, btnCallback);

        return instance;
    }

    void Init(ActiveQuest completedQuest, EventDelegate btnCallback)
    {
        // The IsInitialized guard keeps a second call from cloning the rewards again or adding the
        // callback twice.
        if (!IsInitialized)
        {
            // Runs before the labels are set. It may hide the rewards label's object, and it
            // chooses the confirm button text.
            SetQuestRewards(completedQuest.linkedQuest.successOutcome.outcomeRewards);

            string header = Localization.Get("LOC_UI_SOCIAL_QUESTCOMPLETE");
            string body = completedQuest.linkedQuest.localizedName;
            string rewards = Localization.Get("LOC_UI_QUESTLOG_REWARDS") + ":";
            headerLabel.text = header;
            bodyLabel.text = body;
            rewardsLbl.text = rewards;

            EventDelegate.Add(confirmBtn.onClick, btnCallback);
            // Stays hidden until Open is called.
            gameObject.SetActive(false);

            IsInitialized = true;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // Destroy is added to onCloseComplete, so the instance is removed once closing finishes.
        EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy));
    }

    public override bool Open()
    {
        gameObject.SetActive(true);
        rewardGrid.enabled = false;
        AppProtos.Sound sound = pellaNo.Objects.gtStaticComponent<AudioManager>.Instance.GetSoundFromName("Player_Completes_Quest");
        pellaNo.Objects.gtStaticComponent<AudioManager>.Instance.Play(sound, Vector3.zero, AudioResource.MusicType.Stinger);
        HudManager.Instance.PhoneHud.PlayPhoneNotificationAnim();

        // The sound and the phone animation have already started even when base.Open refuses and
        // false is returned.
        if (base.Open())
        {
            return true;
        }
        return false;
    }

    public override bool Close()
    {
        if (base.Close())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The template object `reward` shows rewards[0]. Each later non-fame reward gets a clone of
    /// the template, parented to the grid. Example: [Cash, Fame, Gems] shows Cash on the template
    /// and Gems on one clone, and Fame only logs a warning.
    /// </summary>
    void SetQuestRewards(List<QuestRewardData> rewards)
    {
        if (rewards.Count > 0)
        {
            confirmBtnLbl.text = Localization.Get("LOC_COLLECT");

            if (rewards.Count > 1)
            {
                // Starts at 1 because index 0 reuses the template rather than a clone.
                for (int i = 1; i < rewards.Count; i++)
                {
                    if (rewards[i].rewardType == AppProtos.AwardableEnum.Fame)
                    {
                        gtLogger.LogWarning("fame is trying to be awarded in the quest completion area. This should be done via a delayed feed message.");
                    }
                    else
                    {
                        GameObject extraRewardGo = Instantiate(reward);
                        SetRewardInfo(rewards[i], extraRewardGo);
                        extraRewardGo.transform.SetParent(rewardGrid.transform);
                        extraRewardGo.transform.localPosition = Vector3.zero;
                        extraRewardGo.transform.localScale = Vector3.one;
                    }
                }
            }

            // The template is filled only after the clones are made, so the clones start from the
            // prefab's template state and not from rewards[0].
            reward.SetActive(true);
            SetRewardInfo(rewards[0], reward);
            rewardGrid.Reposition();
        }
        else
        {
            // With an empty list the reward area is hidden and the button reads as close.
            rewardsLbl.cachedGameObject.SetActive(false);
            reward.SetActive(false);

            confirmBtnLbl.text = Localization.Get("LOC_CLOSE");
        }
    }

    /// <summary>
    /// An unknown reward type asserts and leaves the sprite name null. The label is expected to
    /// exist on the reward object.
    /// </summary>
    void SetRewardInfo(QuestRewardData reward, GameObject rewardGo)
    {
        string rewardSprite = null;
        if (!WELBEREXUtilities.GetRewardSprite(reward.rewardType, out rewardSprite))
        {
            CIEDebug.Assert(false, string.Format("Unrecognized quest reward '{0}'", reward.rewardType));
        }

        UISprite sprite = rewardGo.GetComponentInChildren<UISprite>();
        if (sprite != null)
        {
            sprite.spriteName = rewardSprite;
            // Free aspect lets MakePixelPerfect apply the sprite's native size. Locking to width
            // then makes setting width 80 rescale the height, for example a native 40x20 sprite
            // becomes 80x40.
            sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;

            sprite.MakePixelPerfect();
            sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;

            sprite.width = 80;
        }

        rewardGo.GetComponentInChildren<UILabel>().text = reward.rewardAmount.ToString();
    }

    /// <summary>
    /// Hides the window and detaches itself from the grid's reposition event.
    /// </summary>
    void RepositionCb()
    {
        gameObject.SetActive(false);
        rewardGrid.onReposition = null;
    }

    /// <summary>
    /// Runs the confirm handlers, including the caller's callback, and always reports Back as
    /// handled.
    /// </summary>
    public override bool Back()
    {
        EventDelegate.Execute(confirmBtn.onClick);
        return true;
    }
}
