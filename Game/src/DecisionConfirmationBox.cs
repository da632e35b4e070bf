/*
 * Two-button yes/no popup. Create loads the prefab, parents it under the window root and colors
 * confirm green and cancel red. Init then sets the texts and stores both callbacks. CreateAlert
 * reuses Create and recolors the buttons red and yellow. Callbacks reach the buttons only when
 * opening completes, and Back acts as the cancel button.
 */
using UnityEngine;
using pellaNo.Objects;

public class DecisionConfirmationBox : Window
{
    /// <summary>
    /// Sprite names used as button backgrounds on the UISprite components.
    /// </summary>
    private const string greenBtnImgName = "Btn_CircleGreen";
    private const string redBtnImgName = "Btn_CircleRed";
    private const string yellowBtnImgName = "Btn_CircleYellow";

    private static readonly string prefabPath = "Prefabs/UI/Windows/DecisionConfirmationBox";

    public UIButton btnConfirm;
    public UIButton btnCancel;
    public UILabel lblConfirmText;
    public UILabel lblCancelText;

    [SerializeField]private UISprite	btnConfirmBgImg;
    [SerializeField]private UISprite	btnCancelBgImg;

    private EventDelegate confirmCb;
    private EventDelegate cancelCb;

    public static DecisionConfirmationBox Create(string header, string body, EventDelegate confirmCB, EventDelegate cancelCB, string argConfirmText, string argCancelText)
    {
        DecisionConfirmationBox prefab = (DecisionConfirmationBox)Resources.Load(prefabPath, typeof(DecisionConfirmationBox));

        if (!prefab)
        {
            return null;
        }

        DecisionConfirmationBox window = GameObject.Instantiate(prefab);

        window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
        window.transform.localScale = Vector3.one;
        window.btnConfirmBgImg.spriteName = greenBtnImgName;
        window.btnCancelBgImg.spriteName = redBtnImgName;


        window.Init(header, body, confirmCB, cancelCB, argConfirmText, argCancelText);

        return window;
    }

    /// <summary>
    /// The colors are set after Create, overriding its green and red, so the alert shows confirm in
    /// red and cancel in yellow.
    /// </summary>
    public static DecisionConfirmationBox CreateAlert(string header, string body, EventDelegate confirmCB, EventDelegate cancelCB, string argConfirmText, string argCancelText)
    {
        DecisionConfirmationBox l_alertPanel = Create(header, body, confirmCB, cancelCB, argConfirmText, argCancelText);
        l_alertPanel.btnConfirmBgImg.spriteName = redBtnImgName;
        l_alertPanel.btnCancelBgImg.spriteName = yellowBtnImgName;
        return l_alertPanel;
    }

    public void Init(string header, string body, EventDelegate confirmCB, EventDelegate cancelCB, string argConfirmText, string argCancelText)
    {
        headerLabel.text = header;
        bodyLabel.text = body;
        // Null or empty texts leave the label showing whatever the prefab holds.
        if(string.IsNullOrEmpty(argConfirmText) == false)
            lblConfirmText.text = argConfirmText;
        if(string.IsNullOrEmpty(argCancelText) == false)
            lblCancelText.text = argCancelText;

        confirmCb = confirmCB;
        cancelCb  = cancelCB;

        EventDelegate.Add(onOpenComplete, OnOpenCompleted);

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
    /// The confirm callback is always attached as one-shot. The cancel one is attached only when
    /// provided, so a box without cancelCb has nothing from Init on its cancel button.
    /// </summary>
    protected void OnOpenCompleted()
    {
        EventDelegate.Add(btnConfirm.onClick, confirmCb, true);
        if (cancelCb != null)
        {
            EventDelegate.Add(btnCancel.onClick, cancelCb, true);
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
    /// Runs whatever the cancel button holds, including anything added by SetCancelCallback, and
    /// always reports the back action as handled.
    /// </summary>
    public override bool Back()
    {
        EventDelegate.Execute(btnCancel.onClick);
        return true;
    }

    /// <summary>
    /// Adds straight to the cancel click list, so unlike cancelCb it is in place before opening
    /// completes, and it runs together with it.
    /// </summary>
    public void SetCancelCallback(EventDelegate argDelegate)
    {
        btnCancel.onClick.Add(argDelegate);
    }
}
