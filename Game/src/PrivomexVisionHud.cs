/*
 * A hud with one button that toggles Privomex Vision through the game manager, first handing the
 * click to the tutorial when the tutorial is explaining that mode. Enable and Disable also switch
 * the hud's own game object on or off, and Start registers a debug console command for it.
 */
using pellaNo;
using pellaNo.gtDebug;
using UnityEngine;

public class PrivomexVisionHud : Hud
{
    [SerializeField]
    private UIButton privomexVisionBtn;
    [SerializeField]
    private UISprite circleImg;
    [SerializeField]
    private UISprite glassesImg;

    public static PrivomexVisionHud Instance { get; set; }

    protected override void Awake()
    {
        base.Awake();
        // At most one tutorial call runs per click, and it runs before the toggle;
        // TogglePrivomexVision runs on every click, whatever the tutorial state.
        EventDelegate.Add(this.privomexVisionBtn.onClick, new EventDelegate(delegate {
            if (WELBEREXTutorialManager.Instance.IsExplainingPrivomexVision())
                WELBEREXTutorialManager.Instance.ActivatePrivomexVision();
            else if (WELBEREXTutorialManager.Instance.IsExplainingDisablePrivomexVision())
                WELBEREXTutorialManager.Instance.ReturnToNormal();
            WELBEREXGameManager.Instance.TogglePrivomexVision();
        }));
        // The first instance to wake keeps the static reference; later instances do not replace
        // it.
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// The base call runs before the game object is deactivated.
    /// </summary>
    public override bool Disable()
    {
        base.Disable();
        base.gameObject.SetActive(false);
        return true;
    }

    public override bool Enable()
    {
        base.Enable();
        base.gameObject.SetActive(true);
        return true;
    }

    protected override void Start()
    {
        base.Start();
        this.UpdateHudLook();
        // Registers the console command that toggles this hud through Hud.DebugToggleHud.
        gtDebugConsole.AddCommand("toggleKVHud", "toggle Privomex Vision hud.", new gtCommandInterpreter.DebugCommandCallback(this.DebugToggleHud));
    }

    public void UpdateHudLook()
    {
        if ((WELBEREXGameManager.Instance.Player != null) && WELBEREXGameManager.Instance.Player.IsInPrivomexVision)
        {
        }
    }
}
