/*
 * Shows a reward popup. A static Create loads the prefab from Resources, parents it under the UI
 * manager's window root and calls the matching Init, which fills the labels and reward icon,
 * stores the callbacks and leaves the object inactive. Open turns it back on before base.Open
 * runs. The stored callbacks are attached to the buttons as one-shot handlers only once opening
 * completes. Awake registers Destroy to run on close completion, and Back is routed through the
 * close button's click list.
 */
using UnityEngine;
using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Objects;
using System.Collections.Generic;

public class AwardVideoBox : Window
{
    /// <summary>
    /// Resources-relative path of the prefab; both Create overloads return null when it fails to
    /// load.
    /// </summary>
    private static readonly string prefabPath = "Prefabs/UI/Windows/VideoAwardBox";
    [SerializeField]
    private UIButton confirmBtn;
    public UIButton btnClose;
    public UISprite sprRewardIcon;
    public UILabel lblRewardValue;
    [SerializeField]
    private UILabel lblButtonText;

    private EventDelegate btnCallback;
    private EventDelegate closeCallback;

    /// <summary>
    /// Single-reward variant: it uses fixed localized video-reward texts and keeps the close
    /// button, which is wired to closeCallback only if one is given.
    /// </summary>
    public static AwardVideoBox Create(ItemAwarded argReward, EventDelegate btnCallback, EventDelegate closeCallback)
    {
        AwardVideoBox prefab = (AwardVideoBox) Resources.Load(prefabPath, typeof(AwardVideoBox));

        if (!prefab)
        {
            return null;
        }

        AwardVideoBox window = Instantiate(prefab);

        window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
        window.transform.localScale = Vector3.one;
        window.transform.localPosition = Vector3.zero;

        window.Init(argReward, btnCallback, closeCallback);

        return window;
    }

    /// <summary>
    /// Multi-reward variant: header and body are localization keys, the close button is hidden and
    /// only btnCallback is stored.
    /// </summary>
    public static AwardVideoBox Create(List<ItemAwarded> argRewardList, string header, string body, EventDelegate btnCallback)
    {
        AwardVideoBox prefab = (AwardVideoBox) Resources.Load(prefabPath, typeof(AwardVideoBox));
        if (!prefab)
        {
            return null;
        }

        AwardVideoBox window = Instantiate(prefab);

        window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
        window.transform.localScale = Vector3.one;
        window.transform.localPosition = Vector3.zero;

        window.Init(argRewardList, header, body, btnCallback);

        return window;
    }

    /// <summary>
    /// argAward must hold at least one entry, since the icon is taken from the first item's type.
    /// </summary>
    public void Init(List<ItemAwarded> argAward, string argHeader, string argBody, EventDelegate btnCallback)
    {
        headerLabel.text = Localization.Get(argHeader);
        bodyLabel.text = Localization.Get(argBody);
        btnClose.gameObject.SetActive(false);
        lblButtonText.text = Localization.Get("LOC_UI_REWARD_COLLECT");

        string spriteName = string.Empty;
        WELBEREXUtilities.GetRewardSprite(argAward[0].item.type, out spriteName);
        sprRewardIcon.spriteName = spriteName;
        // Quantities are summed over all entries whatever their type, so rewards of 50 and 25 show
        // 75 beside the first item's icon.
        int totalAwardAmount = 0;
        for(int i = 0; i < argAward.Count; ++i)
        {
            totalAwardAmount = totalAwardAmount + argAward[i].item.quantity;
        }
        lblRewardValue.text = totalAwardAmount.ToString();
        this.btnCallback = btnCallback;

        // The true flag makes this a one-shot NGUI handler. The buttons get their callbacks only
        // after opening finishes, so a click during opening does not reach btnCallback.
        EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);

        // Init leaves the window hidden; Open reactivates it before base.Open.
        gameObject.SetActive(false);
        IsInitialized = true;
    }

    public void Init(ItemAwarded argAward, EventDelegate btnCallback, EventDelegate closeCallback)
    {
        headerLabel.text = Localization.Get("LOC_UI_VIDEO_REWARD_HEADER");
        bodyLabel.text = Localization.Get("LOC_UI_VIDEO_REWARD_BODY");
        lblButtonText.text = Localization.Get("UI_LOC_VIDEO_AWARD_BTN");

        string spriteName = string.Empty;
        WELBEREXUtilities.GetRewardSprite(argAward.item.type, out spriteName);
        sprRewardIcon.spriteName = spriteName;
        lblRewardValue.text = argAward.item.quantity.ToString();

        this.btnCallback = btnCallback;
        this.closeCallback = closeCallback;

        EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);
        gameObject.SetActive(false);
        IsInitialized = true;
    }

    override protected void Awake()
    {
        base.Awake();

        EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
    }

    override protected void Start()
    {
        base.Start();
    }

    override protected void Update()
    {
        base.Update();
    }

    /// <summary>
    /// The true flag makes each callback fire at most once, so repeated clicks do not repeat the
    /// action.
    /// </summary>
    protected void OnOpenCompleted()
    {
        EventDelegate.Add(confirmBtn.onClick, btnCallback, true);
        if (closeCallback != null)
        {
            EventDelegate.Add(btnClose.onClick, closeCallback, true);
        }
    }

    public override bool Open()
    {
        gameObject.SetActive(true);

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
    /// Always reports the back action as handled and acts as a press of the close button.
    /// </summary>
    public override bool Back()
    {
        EventDelegate.Execute(btnClose.onClick);
        return true;
    }
}
