/*
 * A popup with header and body text whose only control is a close button wired to the caller's
 * callback; it destroys itself once a close completes. Create parents the instance under the UI
 * manager's window root, and Init fills it while keeping it hidden until Open.
 */
using System;
using Fabric;
using UnityEngine;

public class NoButtonPopup : Window
{
    [SerializeField]
    private UIButton closeBtn;

    private static readonly string prefabPath = "Prefabs/UI/Windows/NoButtonPopup";

    public static NoButtonPopup Create(string header, string body, EventDelegate argCloseCallback)
    {
        NoButtonPopup prefab = (NoButtonPopup)Resources.Load(prefabPath, typeof(NoButtonPopup));
        if (!prefab)
        {
            return null;
        }

        NoButtonPopup instance = (NoButtonPopup)UnityEngine.Object.Instantiate(prefab);
        instance.transform.parent = pellaNo.Objects.gtSingleton<UiManager>.Instance.WindowRoot;
        instance.transform.localScale = Vector3.one;
        instance.transform.localPosition = Vector3.zero;
        instance.Init(header, body, argCloseCallback);
        return instance;
    }

    public void Init(string header, string body, EventDelegate btnCallback)
    {
        headerLabel.text = header;
        bodyLabel.text = body;

        // The caller's callback is added to the button's click list; nothing else in this class
        // listens to that button.
        EventDelegate.Add(closeBtn.onClick, btnCallback);

        gameObject.SetActive(false);
        IsInitialized = true;
    }

	protected override void Awake()
    {
        base.Awake();
        // Destroy is queued on onCloseComplete, so every completed close removes the popup and it
        // cannot be reopened afterwards.
        EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy));
    }

	protected override void Start()
    {
        base.Start();
	}

    protected override void Update()
    {
        base.Update();
    }

    #region implemented abstract members of Window

    public override bool Open()
    {
        // Activated before base.Open because Init left the object inactive.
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

    #endregion
}
