/*
 * A popup announcing a new player level and its rewards. Create reports the level-up to analytics,
 * builds the popup from the prefab, and calls Init. Init updates the player's level value, fills
 * the text, lays out rewards in fixed slots, and hides the popup. The confirm button is wired only
 * after opening completes. Open plays the popup and firework animations and triggers pending
 * rewards. Close plays the popup animation again and destroys the popup when it finishes, and
 * Destroy waits for any running popup animation.
 */
using System.Collections.Generic;
using AppProtos;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using UnityEngine;


public class LevelUpBox : Window 
{
    [SerializeField]
    private UIGrid rewardGrid;
    [SerializeField]
    private List<GameObject> rewards;
	[SerializeField]
	private UIButton confirmBtn;
    [SerializeField]
    private AnimSequence popupAnimSeq;
    [SerializeField]
    private AnimSequence fireworkAnimSeq;

	private LevelAward award;
    private EventDelegate btnCallback;

    private static readonly string prefabPath = "Prefabs/UI/Windows/LevelUpBox";
    
    public static LevelUpBox Create(LevelAward levelAward, EventDelegate btnCallback)
    {
        LevelUpBox prefab = Resources.Load(prefabPath, typeof(LevelUpBox)) as LevelUpBox;

        if (levelAward != null)
        {
            // The analytics call runs before the prefab check, so the level-up is reported even if
            // no popup can be shown.
            WELBEREXAnalyticsManager.Instance.PlayerLevelUp(levelAward.level);
        }

        if(!prefab)
        {
            return null;
        }

        LevelUpBox instance = Instantiate(prefab) as LevelUpBox;
        instance.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
        instance.transform.localScale = Vector3.one;
        instance.transform.localPosition = Vector3.zero;
        instance.Init(levelAward, btnCallback);
        return instance;
    }

    private void Init(LevelAward levelAward, EventDelegate btnCallback)
    {
        if (!IsInitialized)
        {
            // Replaces the serialized popup sequence with the AnimSequence on this same object.
            popupAnimSeq = GetComponent<AnimSequence>();

            award = levelAward;

            // Since Level Up is not specifically checked for by a level based criteria, we do have to update it like this    
            WELBEREXGameManager.Instance.Player.UpdatePlayerLevelTableValue((uint)levelAward.level);

            string bodyText = gtVariableTable.FillInString(Localization.Get("LOC_LEVEL_UP"));
            bodyLabel.text = bodyText;
            bodyLabel.cachedTransform.localPosition = Vector3.zero;

            SetRewards(levelAward.awards);

            this.btnCallback = btnCallback;
           
			// One-shot: the confirm button is bound once, after the open transition finishes, so
			// pressing it earlier does nothing.
			EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);
            
            // Close all children
            gameObject.SetActive(false);
            
            popupAnimSeq.Init();
            fireworkAnimSeq.Init();

            IsInitialized = true;
        }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
    }
    
	private void OnOpenCompleted()
	{
        // Also one-shot, so the callback leaves the button's list after its first run.
        EventDelegate.Add(confirmBtn.onClick, btnCallback, true);
	}

    public override bool Open()
    {
        gameObject.SetActive(true);
        popupAnimSeq.Play(true);
        fireworkAnimSeq.Play(true);

        if (base.Open())
        {
            // give the player xp.  score manager is triggered first.  we wait for this 
            // status callback from the server before importing the player progress
            if (gtRewardManager.Exists())
            {
                // Rewards are triggered only when the base open succeeds and a reward manager
                // exists.
                gtRewardManager.Instance.TriggerAllRewards();
            }
            return true;
        }

        return false;
    }

    public override bool Close()
    {
        if (base.Close())
        {            
            popupAnimSeq.Play(false, true, 1f, 0.5f);
            // The done callback clears itself before destroying, so it cannot run twice.
            popupAnimSeq.RegisterDoneCb(()=>
                {
                    popupAnimSeq.RegisterDoneCb(null);
                    Destroy();
                });

            return true;
        }

        return false;
    }

    public override void Destroy()
    {
        // If the popup animation is still running, base destruction waits until it is done.
        if (popupAnimSeq.IsPlaying)
        {
            popupAnimSeq.RegisterDoneCb(base.Destroy);
        }
        else
        {
            base.Destroy();
        }
    }

    private void SetRewards(List<ItemAwarded> itemsAwarded)
    {
        // Two cursors walk the fixed slots and the awards. Each slot takes the next award that has
        // a sprite and skips those without one. Slots left over are hidden and their animations
        // removed from the popup sequence. Example: slots 3, awards Cash, ItemBody, XP gives slot
        // 0 Cash, slot 1 XP (ItemBody skipped), slot 2 hidden. Awards beyond the last slot are not
        // shown.
        int currItemAwarded = 0;
        int currReward = 0;

        for (; currReward < rewards.Count; ++currReward)
        {
            GameObject rewardGo = rewards[currReward];
            bool rewardFound = false;

            // Find next valid reward
            for (; currItemAwarded < itemsAwarded.Count; ++currItemAwarded)
            {
                string spriteName = GetSpriteName(itemsAwarded[currItemAwarded].item.type);

                if (string.IsNullOrEmpty(spriteName) == false)
                {
                    SetRewardInfo(itemsAwarded[currItemAwarded], rewards[currReward]);

                    ++currItemAwarded;
                    rewardFound = true;
                    break;
                }
            }

            if (rewardFound == false)
            {
                // Didn't find any reward for that element
                rewardGo.SetActive(false);
                Animation anim = rewardGo.GetComponent<Animation>();
                popupAnimSeq.RemoveAnimation(anim);
            }
        }

        // Runs only for an empty award list; awards that all lack sprites still hide every slot
        // but keep the button's anchors.
        if (itemsAwarded.Count == 0)
        {
            // There are no items, anchor to the main text box 
            UIWidget widget = confirmBtn.GetComponent<UIWidget>();
            if (widget != null)
            {
                // The current offsets are kept while the anchors are retargeted to the body label,
                // so the button sits at the same distances from the text.
                int topOffset = widget.topAnchor.absolute;
                int bottomOffset = widget.bottomAnchor.absolute;
                widget.topAnchor.target = bodyLabel.cachedTransform;
                widget.topAnchor.absolute = topOffset;
                widget.bottomAnchor.target = bodyLabel.cachedTransform;
                widget.bottomAnchor.absolute = bottomOffset;
            }
        }

        // update the grid
        rewardGrid.hideInactive = true;
        // hideInactive keeps hidden slots from leaving gaps when the grid repositions.
        rewardGrid.Reposition();   
    }

    private void SetRewardInfo(ItemAwarded reward, GameObject rewardGo)
    {
        // get the sprite based on the xp award
        string spriteName = GetSpriteName(reward.item.type);

        //Set the item image based on the string
        rewardGo.GetComponentInChildren<UISprite>().spriteName = spriteName;
        
        //Set the item's quantity
		if(reward.item.type == AwardableEnum.Energy )
		{
			// Energy shows the quantity plus the player's MaxEnergy; quantity 5 with MaxEnergy 30
			// shows "35".
			rewardGo.GetComponentInChildren<UILabel>().text = (reward.item.quantity+WELBEREXGameManager.Instance.Player.MaxEnergy).ToString();
		}
		else
		{
        	rewardGo.GetComponentInChildren<UILabel>().text = reward.item.quantity.ToString();
		}
    }

    /// <summary>
    /// By default, unknown types return an empty name without asserting, which SetRewards treats as
    /// "no sprite".
    /// </summary>
    private string GetSpriteName(AwardableEnum val, bool showAssert = false)
    {
        switch (val)
        {
            case AwardableEnum.Cash:
                return "icn_SoftCurrency";

            case AwardableEnum.Gems:
                return "icn_HardCurrency";

			case AwardableEnum.Energy:
				return "icn_Energy";

            case AwardableEnum.XP:
                return "icn_XP";

            default:
                if (showAssert)
                {
                    CIEDebug.Assert(false, string.Format("Unable to get sprite name for reward '{0}'", val.ToString()));
                }

                return string.Empty;
        }
    }

    public override bool Back()
    {
		// Back acts as a confirm press only once the open transition has bound the callback;
		// before that it returns false.
		if(confirmBtn.onClick != null && confirmBtn.onClick.Count > 0)
		{
			EventDelegate.Execute(confirmBtn.onClick);
			return true;
		}
		return false;
    }
}
