/*
 * Single-button confirmation popup. The two shorter Create overloads default the parent to the UI
 * manager's window root and the blocker to hidden, and every overload ends in the full one, which
 * loads the prefab, attaches it and calls Init. Init shows the strings as given, without
 * localization, and keeps the window inactive until Open. The callback reaches the confirm button
 * only once opening completes, and Back presses that button.
 */
using UnityEngine;
using pellaNo.Objects;

public class ConfirmationBox : Window
{
    private static readonly string prefabPath = "Prefabs/UI/Windows/ConfirmationBox";
    [SerializeField]
    private UIButton confirmBtn;
    [SerializeField]
    private UILabel lblButtonText;
    [SerializeField]
    private UISprite sprBlocker;

    private EventDelegate btnCallback;

    public static ConfirmationBox Create(string header, string body, string btnText, EventDelegate btnCallback)
    {
        return Create(header, body, btnText, gtSingleton<UiManager>.Instance.WindowRoot, btnCallback, false);
    }

    public static ConfirmationBox Create(string header, string body, string btnText, Transform parent, EventDelegate btnCallback)
    {
        return Create(header, body, btnText, parent, btnCallback, false);
    }

    /// <summary>
    /// Returns null if the prefab at prefabPath cannot be loaded.
    /// </summary>
    public static ConfirmationBox Create(string header, string body, string btnText, Transform parent, EventDelegate btnCallback, bool showBlocker)
    {
        ConfirmationBox prefab = (ConfirmationBox)Resources.Load(prefabPath, typeof(ConfirmationBox));

        if (!prefab)
            return null;

        ConfirmationBox window = GameObject.Instantiate(prefab);

        window.transform.parent = parent;
        window.transform.localScale = Vector3.one;
        window.transform.localPosition = Vector3.zero;

        window.Init(header, body, btnText, btnCallback, showBlocker);

        return window;
    }

    public void Init(string header, string body, string btnText, EventDelegate btnCallback, bool showBlocker)
    {
        headerLabel.text = header;
        bodyLabel.text = body;
        lblButtonText.text = btnText;
        sprBlocker.gameObject.SetActive(showBlocker);

        this.btnCallback = btnCallback;

        EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);

        gameObject.SetActive(false);
        IsInitialized = true;
    }

    protected void OnOpenCompleted()
    {
        // Added as one-shot, so btnCallback runs at most once from the confirm button.
        EventDelegate.Add(confirmBtn.onClick, btnCallback, true);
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

    public override bool Back()
    {
        // Until OnOpenCompleted adds btnCallback the list may be empty; in that case Back returns
        // false instead of executing nothing.
        if ((confirmBtn.onClick != null) && (confirmBtn.onClick.Count > 0))
        {
            EventDelegate.Execute(confirmBtn.onClick);
            return true;
        }

        return false;
    }
}
