/*
 * Spawns a clickable speech bubble above a character from a Resources prefab and opens it as a
 * window. Create places it from the character's NPC component offsets, or at a fixed fallback spot
 * when the expected child or component is missing. Init then moves it under the UI root found by
 * name, wires the click, picks a background and hides it. Random-NPC bubbles open at once. While a
 * modal menu, modal notification or constrained camera is up, Update turns off the bubble's
 * collider so it cannot swallow clicks, and turns it back on afterwards.
 */
using pellaNo.GameSystems;
using pellaNo.Objects;
using UnityEngine;

public class DialogueBubble : Window
{
    private const string _projectBgName = "btn_ChatBubbleRainbow";
    private const string _regularBgName = "btn_ChatBubbleGreen";

    [SerializeField]
    private UIButton dialogueBtn;
    [SerializeField]
    private UISprite backgroundImg;
    private Collider clickCollider;

    static EventDelegate.Callback sd = null;

    private static readonly string prefabPath = "Prefabs/UI/Windows/DialogueBubble";

    public static DialogueBubble Create(EventDelegate btnCallback, Transform parent, bool isProjectDialogue, bool isRandomNpcDialogue = false)
    {

        // Returns null when the prefab cannot be loaded, so callers must check the result.
        DialogueBubble prefab = Resources.Load(prefabPath, typeof(DialogueBubble)) as DialogueBubble;
        if(!prefab)
        {
            return null;
        }

        DialogueBubble instance = Instantiate(prefab) as DialogueBubble;
        instance.transform.SetParent(parent);
        instance.transform.localScale = Vector3.one;
        instance.name = "DialogueBubble_" + parent.name;
        // Looks for a direct child with the same name as the character, used only to confirm the
        // character's model is present.
        Transform spawnPosition = parent.FindChild(parent.name);
        CharacterFactoryComponent charFactory = parent.GetComponent<CharacterFactoryComponent>();
        if (spawnPosition == null || charFactory == null)
        {
            gtLogger.LogWarning("Dialogue box for character, " + parent.name +
                ",is missing either KPPNPCComponent, or a child anim/model object of same name");
            // Fallback position when the child or factory component is missing: fixed offsets from
            // the parent's origin.
            instance.transform.localPosition = new Vector2(-140f, 700f); // Try to spawn near speaker if possible
        }
        else
        {
            // Characters standing on the right get the bubble turned 180 degrees about Y, so it
            // points the other way.
            if (charFactory.onRight)
            {
                instance.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            }

            float yOffset = 0f;
            float xOffset = 0f;

            // Only KPPNPCComponent also records this bubble as its current dialogue box; generic
            // NPCs just supply offsets.
            if (typeof(KPPNPCComponent).IsAssignableFrom(charFactory.GetType()))
            {
                yOffset = ((KPPNPCComponent)charFactory).Y_Dialogue_Offset;
                xOffset = ((KPPNPCComponent)charFactory).X_Dialogue_Offset;
                ((KPPNPCComponent)charFactory).currDBox = instance;
            }
            else if (typeof(KPPNPCGenericComponent).IsAssignableFrom(charFactory.GetType()))
            {
                yOffset = ((KPPNPCGenericComponent)charFactory).Y_Dialogue_Offset;
                xOffset = ((KPPNPCGenericComponent)charFactory).X_Dialogue_Offset;
            }
            else
            {
                gtLogger.LogError("Have a dialogue bubble with no WELBEREX NPC type script attached! parent gameobject Name: " + parent.gameObject.name);
            }

            // If the factory is neither NPC type, both offsets stay 0 and the bubble sits at the
            // parent's origin.
            instance.transform.localPosition = new Vector2(xOffset, yOffset);
        }
        // SetParent with a single argument keeps world position, so the spot chosen under the
        // speaker carries over when Init moves the bubble under the UI root.
        instance.Init(btnCallback, isProjectDialogue, isRandomNpcDialogue);

        return instance;
    }

    public void Init(EventDelegate btnCallback, bool isProjectDialogue, bool isRandomNpcDialogue = false)
    {
        // A second Init call does nothing, so a later callback or background choice is ignored.
        if (!IsInitialized)
        {
            IsInitialized = true;

            // Add the enter animation to the stack
            GameObject parent = GameObject.Find(UiManager.uiParentGameObjectName);
            CIEDebug.Assert(parent != null, string.Format("Level '{0}' :: Missing game object '{1}' :: Error creating DialogueBubble", Application.loadedLevelName, UiManager.uiParentGameObjectName));
            if (parent)
            {
                transform.SetParent(parent.transform);
                gameObject.layer = transform.parent.gameObject.layer;
                transform.localScale = Vector3.one;
            }

            // Register a click event for the main button
            EventDelegate.Add(dialogueBtn.onClick, btnCallback);

            EventDelegate.Add(onOpenComplete, new EventDelegate(()=> { }));

            if (isProjectDialogue)
            {
                backgroundImg.spriteName = _projectBgName;
            }
            else
            {
                backgroundImg.spriteName = _regularBgName;
            }
            
            // Hide all child GameObjects to start
            gameObject.SetActive(false);

            if (isRandomNpcDialogue)
            {
                // Open reactivates the object that was just hidden above before running the base
                // window's open.
                Open();
            }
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
        // Disable (and re-enabling) the collider is to fix an issue where clicking
        // on a 3D collider object blocks ALL button click events, even for screen space UI
        // and buttons in a separate panel...this fix helps solve that problem

        if (clickCollider != null)
        {
            // The field is non-null only while this code has the collider disabled. Once no modal
            // remains, the collider is re-enabled and the field cleared, so it is re-enabled only
            // once.
            if (!modalWindowOpen())
            {
                clickCollider.enabled = true;
                clickCollider = null;
            }
        } else 
        {
            if (modalWindowOpen())
            {
                clickCollider = GetComponent<Collider>();
                if (clickCollider != null)
                {
                    clickCollider.enabled = false;
                }
            }
        }
        
        base.Update();
    }

    // Check if there is a modal window open
    bool modalWindowOpen()
    {
        bool menuModal = MenuManager.Instance != null && MenuManager.Instance.GetTopMenu() != null && MenuManager.Instance.GetTopMenu().IsModal;
        bool notificationModal = NotificationManager.Instance != null && NotificationManager.Instance.GetTopNotification() != null && NotificationManager.Instance.GetTopNotification().IsModal;
        // A camera with constrainX set also counts as modal here, even when no menu or
        // notification is open.
        return menuModal || notificationModal || WELBEREXGameManager.Instance.SceneCamera.constrainX;
    }

    public override bool Open()
    {
        // The bubble is inactive after Init, so it must be activated before the base window can
        // open it.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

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
            // The object is hidden only when the base close succeeds; a refused close leaves it
            // visible.
            gameObject.SetActive(false);
            return true;
        }

        return false;
    }
}
