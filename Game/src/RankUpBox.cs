/*
 * Builds and drives the rank-up popup. Create reports the rank-up to analytics, parents the
 * instance under the window root and calls Init. Init sets the text and record icon, stores the
 * callback and fills the current and next reward tables. Tables lay out asynchronously, so each
 * one raises a flag. While either flag is set, Open only records the request. The reposition
 * callback that clears the last flag resets both animation sequences, hides the object and opens
 * it if asked. The confirm callback is attached only after opening completes. Close reverses into
 * Destroy, which waits for the popup animation to finish.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using pellaNo.Manager;
using pellaNo;
using pellaNo.Objects;

public class RankUpBox : Window
{
    [SerializeField] private UILabel nextRankLbl;
    [SerializeField] private UISprite boxBgImg;
    [SerializeField] private UISprite recordImg;
    [SerializeField] private UIButton confirmBtn;

    [SerializeField] private AnimSequence popupAnimSeq;
    [SerializeField] private AnimSequence fireworkAnimSeq;

    [SerializeField] private UITable rewardsTable;
    [SerializeField] private UITable whatsNextTable;
    [SerializeField] private GameObject rewardInfoPrefab;
    [SerializeField] private GameObject nextRootGo;

    [SerializeField] private Animation curRewardsAnim;
    [SerializeField] private Animation nextAnim;

    /// <summary>
    /// Held until OnOpenCompleted attaches it to the confirm button.
    /// </summary>
    private EventDelegate btnCallback;
    /// <summary>
    /// True while the matching table has a layout pending. Open is deferred while either flag is
    /// set.
    /// </summary>
    private bool repositioningRewards = false;
    private bool repositioningNext = false;
    /// <summary>
    /// Set when Open is called during layout, so the last reposition callback opens the window.
    /// </summary>
    private bool openMenuAfterReposition = false;

    private static readonly string prefabPath = "Prefabs/UI/Windows/RankUpBox";
    /// <summary>
    /// Returns null when the prefab cannot be loaded. Analytics is skipped when newLeague is null.
    /// </summary>
    public static RankUpBox Create(List<ItemAwarded> rankUpRewards, List<ItemAwarded> nextAwards, LeaderboardLeague newLeague, EventDelegate btnCallback)
    {
        RankUpBox prefab = Resources.Load(prefabPath, typeof(RankUpBox)) as RankUpBox;
        if (prefab == null)
        {
            return null;
        }

        if(newLeague != null)
        {
            WELBEREXAnalyticsManager.Instance.PlayerRankUp((int)newLeague.id);
        }

        RankUpBox instance = GameObject.Instantiate(prefab) as RankUpBox;

        instance.transform.parent = UiManager.Instance.WindowRoot;
        instance.transform.localScale = Vector3.one;
        instance.transform.localPosition = Vector3.zero;

        instance.Init(rankUpRewards, nextAwards, newLeague, btnCallback);

        return instance;
    }

    void Init(List<ItemAwarded> rankUpRewards, List<ItemAwarded> nextAwards, LeaderboardLeague newLeague, EventDelegate btnCallback)
    {
        if (!IsInitialized)
        {
            string header = string.Empty;
            string body = string.Empty;
            string nextRank = string.Empty;
            
            // The league type's enum name fills {0} of the localized header.
            header = string.Format(Localization.Get("LOC_RANK_UP_HEADER"), newLeague.type.ToString());
            body = Localization.Get("LOC_RANK_UP_BODY");
            nextRank = Localization.Get("LOC_UI_RANKUP_REWARDS");

            // "next_rank" is set only when a next league exists. FillInString below substitutes it
            // into the rewards label text.
            if(WELBEREXUtilities.GetNextLeague(newLeague) != null)
            {
                gtVariableTable.SetString("next_rank", WELBEREXUtilities.GetNextLeague(newLeague).type.ToString());
            }

            DisplayRecord(newLeague.type);

            headerLabel.text = header;
            bodyLabel.text = body;
            nextRankLbl.text = gtVariableTable.FillInString(nextRank);
            this.btnCallback = btnCallback;

            // Added as one-shot, so the callback is attached only once, on the first open
            // completion. Until then the button has no handlers and Back returns false.
            EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);

            // Both setups run before IsInitialized is set and may raise the repositioning flags.
            SetupRewardsTable(rankUpRewards);
            SetupNextRewardsTable(nextAwards);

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
    
    protected void OnOpenCompleted()
    {
        // One-shot, so the caller's callback runs on the first click and is then removed.
        EventDelegate.Add(confirmBtn.onClick, btnCallback, true);
    }

    public override bool Open()
    {
        // Returns true without showing anything. The last reposition callback calls Open again
        // once layout is done.
        if(repositioningRewards || repositioningNext)
        {
            openMenuAfterReposition = true;
            return true;
        }

        gameObject.SetActive(true);

        popupAnimSeq.Play(true);
        fireworkAnimSeq.Play(true);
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
            popupAnimSeq.Play(false, true, 1f, 0.5f);
            // The done callback clears itself first, so it cannot fire again, and then destroys
            // the window.
            popupAnimSeq.RegisterDoneCb(() =>
                                            {
                                                popupAnimSeq.RegisterDoneCb(null);
                                                Destroy();
                                            });
            return true;
        }
        return false;
    }

    /// <summary>
    /// When the popup sequence is still playing, base.Destroy is deferred to its done callback
    /// instead of cutting the animation off.
    /// </summary>
    public override void Destroy()
    {
        if(popupAnimSeq.IsPlaying)
        {
            popupAnimSeq.RegisterDoneCb(base.Destroy);
        }
        else
        {
            base.Destroy();    
        }
    }

    /// <summary>
    /// Items whose type has no sprite are skipped. Only Cash, Gems, Energy and XP have one, so
    /// [Cash 100, Fame 5] yields a single entry. The table is repositioned even when no entry is
    /// added.
    /// </summary>
    void SetRewards(List<ItemAwarded> itemsAwarded, UITable targTable)
    {
        for (int i = 0; i < itemsAwarded.Count; i++)
        {
            if (!string.IsNullOrEmpty(GetSpriteName(itemsAwarded[i].item.type)))
            {
                GameObject go = SetRewardInfo(itemsAwarded[i]);
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;

                // Passing false keeps the local position, rotation and scale set just above
                // instead of converting world space.
                go.transform.SetParent(targTable.transform, false);
            }
        }

        RepositionTable(targTable);
    }

    /// <summary>
    /// Only requests layout. Callers assign onReposition right after SetRewards returns, which
    /// relies on the table laying out on a later update.
    /// </summary>
    void RepositionTable(UITable targTable)
    {
        targTable.gameObject.SetActive(true);
        targTable.enabled = true;
        targTable.repositionNow = true;
    }

    GameObject SetRewardInfo(ItemAwarded reward)
    {
        GameObject instance = Instantiate(rewardInfoPrefab) as GameObject;

        string sprite = GetSpriteName(reward.item.type);
        instance.GetComponentInChildren<UISprite>().spriteName = sprite;
        if(reward.item.type == AwardableEnum.Energy)
        {
            // Energy shows the quantity added to the player's current max energy, for example
            // quantity 5 with MaxEnergy 20 shows "25".
            instance.GetComponentInChildren<UILabel>().text = (reward.item.quantity + WELBEREXGameManager.Instance.Player.MaxEnergy).ToString();
        }
        else
        {
            instance.GetComponentInChildren<UILabel>().text = reward.item.quantity.ToString();
        }

        return instance;    
    }

    /// <summary>
    /// A null list leaves repositioningRewards false, so only the next table can hold up opening.
    /// </summary>
    void SetupRewardsTable(List<ItemAwarded> rewards)
    {
        if(rewards != null)
        {
            repositioningRewards = true;
            SetRewards(rewards, rewardsTable);

            // Registers RewardTableAnimDoneCb for curRewardsAnim in the popup sequence.
            popupAnimSeq.RegisterAnimDoneCb(RewardTableAnimDoneCb, curRewardsAnim);

            rewardsTable.onReposition = RewardTableRepositionDoneCb;
        }
    }

    void SetupNextRewardsTable(List<ItemAwarded> rewards)
    {
        if(rewards != null)
        {
            repositioningNext = true;
            SetRewards(rewards, whatsNextTable);

            popupAnimSeq.RegisterAnimDoneCb(NextRewardTableAnimDoneCb, nextAnim);

            whatsNextTable.onReposition = NextRewardTableRepositionDoneCb;
        }
        else
        {
            // With no next rewards, the "what's next" section is removed instead of laid out.
            SetAnchorsNoNextRewards();
        }
    }

    /// <summary>
    /// Mirrors NextRewardTableRepositionDoneCb. Whichever finishes second does the final work. For
    /// example, if rewards finish first, only their flag clears; when the next table finishes, it
    /// sees repositioningRewards false and completes.
    /// </summary>
    void RewardTableRepositionDoneCb()
    {
        rewardsTable.onReposition = null;
        repositioningRewards = false;

        if(!repositioningNext)
        {
            // Both sequences are reset and the object is hidden, so a later Open starts them from
            // their initial state.
            popupAnimSeq.Init();
            fireworkAnimSeq.Init();
            gameObject.SetActive(false);
            if(openMenuAfterReposition)
            {
                Open();
            }
        }
    }

    void NextRewardTableRepositionDoneCb()
    {
        whatsNextTable.onReposition = null;
        repositioningNext = false;

        if(!repositioningRewards)
        {
            popupAnimSeq.Init();
            fireworkAnimSeq.Init();
            gameObject.SetActive(false);
            if (openMenuAfterReposition)
            {
                Open();
            }
        }
    }

    /// <summary>
    /// Once the current-rewards animation has played, the parent's UIStretch is disabled so it
    /// stops resizing that area. A parent without one is tolerated.
    /// </summary>
    void RewardTableAnimDoneCb()
    {
        UIStretch stretch = rewardsTable.transform.parent.GetComponent<UIStretch>();
        if(stretch != null)
        {
            stretch.enabled = false;
        }
    }

    void NextRewardTableAnimDoneCb()
    {
        UIStretch stretch = whatsNextTable.transform.parent.GetComponent<UIStretch>();
        if(stretch != null)
        {
            stretch.enabled = false;
        }
    }

    void SetAnchorsNoRewards()
    {

    }

    void SetAnchorsNoCurRewards()
    {

    }

    /// <summary>
    /// Hides the next-rewards root and drops its Animation from the popup sequence. It then
    /// re-anchors the background's bottom edge to the confirm button, keeping the same absolute
    /// offset.
    /// </summary>
    void SetAnchorsNoNextRewards()
    {
        nextRootGo.SetActive(false);
        Animation anim = nextRootGo.GetComponent<Animation>();
        if(anim != null)
        {
            popupAnimSeq.RemoveAnimation(anim);
        }

        UIWidget boxBgWidget = boxBgImg.GetComponent<UIWidget>();
        if(boxBgWidget != null)
        {
            int absoluteOffset = boxBgWidget.bottomAnchor.absolute;
            boxBgWidget.bottomAnchor.target = confirmBtn.transform;
            boxBgWidget.bottomAnchor.absolute = absoluteOffset;
        }
    }

    /// <summary>
    /// Unmapped types return an empty name, which makes SetRewards skip them. showAssert defaults
    /// to false, and every call in this class uses the default.
    /// </summary>
    string GetSpriteName(AwardableEnum val, bool showAssert = false)
    {
        switch (val)
        {
            case AwardableEnum.Cash:
                {
                    return "icn_SoftCurrency";
                }

            case AwardableEnum.Gems:
                {
                    return "icn_HardCurrency";
                }

            case AwardableEnum.Energy:
                {
                    return "icn_Energy";
                }

            case AwardableEnum.XP:
                {
                    return "icn_XP";
                }

            default:
                {
                    if (showAssert)
                    {
                        CIEDebug.Assert(false, string.Format("Unable to get sprite name for reward '{0}'", val.ToString()));
                    }
                    return string.Empty;
                }
        }
    }

    void DisplayRecord(FameLeague leagueType)
    {
        string record = string.Empty;

        // Any league value not listed leaves the record sprite name empty.
        switch (leagueType)
        {
            case FameLeague.Bronze:
                {
                    record = "icn_RecordBronze";
                } break;

            case FameLeague.Silver:
                {
                    record = "icn_RecordSilver";
                } break;

            case FameLeague.Gold:
                {
                    record = "icn_RecordGold";
                } break;

            case FameLeague.Platinum:
                {
                    record = "icn_RecordPlatinum";
                } break;

            case FameLeague.Diamond:
                {
                    record = "icn_RecordDiamond";
                } break;

            case FameLeague.Unranked:
                {
                    record = "icn_RecordNone";
                } break;
        }

        if(recordImg != null)
        {
            recordImg.spriteName = record;
        }
        
    }
    
    /// <summary>
    /// Reports Back as handled only when the confirm button has handlers to run.
    /// </summary>
    public override bool Back()
    {
        if(confirmBtn.onClick != null && confirmBtn.onClick.Count > 0)
        {
            EventDelegate.Execute(confirmBtn.onClick);
            return true;
        }

        return false;
    }
}
