/*
 * Shows one chat message as a coloured bubble with nickname, text and timestamp. SetMessage fills
 * the labels and keeps the sender's id and type, which the click handlers later read. Clicking a
 * stranger's message hides the three labels and shows mute and cancel buttons, centred vertically
 * on the bubble. Mute passes the stored player id to ChatManager, and both buttons hide themselves
 * and bring the labels back. ReposCollider fits the item's BoxCollider to the background's drawn
 * rectangle.
 */
using pellaNo;
using UnityEngine;

public class ChatItemInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel nickNameLbl;
    [SerializeField]
    private UILabel msgLbl;
    [SerializeField]
    private UILabel timeStampLbl;
    [SerializeField]
    private UISprite background;
    [SerializeField]
    private UISprite pointerLeft;
    [SerializeField]
    private UISprite pointerRight;
    [SerializeField]
    private UIButton btnMute;
    [SerializeField]
    private UIButton btnCancel;
    /// <summary>
    /// One colour per user type, indexed by the enum's integer value, so it needs an entry for
    /// every EChatUserType value passed to SetBubble.
    /// </summary>
    private static readonly Color[] bubbleColors;
    private string playerId;
    private EChatUserType playerType;

    static ChatItemInfo()
    {
        Color[] colorArray1 = new Color[] { new Color(0.4823529f, 0.9647059f, 0.9058824f), new Color(0.9294118f, 0.7921569f, 0.9176471f), new Color(0.9686275f, 0.9686275f, 0.9686275f) };
        bubbleColors = colorArray1;
    }

    /// <summary>
    /// Only strangers get the mute prompt; clicks on other user types do nothing.
    /// </summary>
    private void OnClick()
    {
        if (this.playerType == EChatUserType.Stranger)
        {
            this.btnMute.gameObject.SetActive(true);
            this.btnCancel.gameObject.SetActive(true);
            this.msgLbl.enabled = false;
            this.nickNameLbl.enabled = false;
            this.timeStampLbl.enabled = false;
            UIWidget component = this.background.gameObject.GetComponent<UIWidget>();
            Vector4 drawingDimensions = component.drawingDimensions;
            // Finds the vertical middle of the background in the item's space: its local y plus
            // the midpoint of its bottom (y) and top (w) edges. For example, local y -30 with
            // edges -20 and 40 gives -30 + 10 = -20.
            float num = component.transform.localPosition.y + ((drawingDimensions.y + drawingDimensions.w) * 0.5f);
            Vector3 localPosition = this.btnMute.transform.localPosition;
            localPosition.y = num;
            this.btnMute.transform.localPosition = localPosition;
            localPosition = this.btnCancel.transform.localPosition;
            localPosition.y = num;
            this.btnCancel.transform.localPosition = localPosition;
        }
    }

    /// <summary>
    /// Call this after the bubble's size changes, so the click area matches what is drawn.
    /// </summary>
    public void ReposCollider()
    {
        UIWidget component = this.background.gameObject.GetComponent<UIWidget>();
        BoxCollider collider = base.gameObject.GetComponent<BoxCollider>();
        Vector4 drawingDimensions = component.drawingDimensions;
        // Centre and size come from the widget's left, bottom, right and top edges: edges (-100,
        // -20, 100, 20) give centre (0, 0) and size (200, 40).
        collider.center = new Vector3((drawingDimensions.x + drawingDimensions.z) * 0.5f, (drawingDimensions.y + drawingDimensions.w) * 0.5f);
        collider.size = new Vector3(drawingDimensions.z - drawingDimensions.x, drawingDimensions.w - drawingDimensions.y);
    }

    private void SetBubble(EChatUserType userType)
    {
        // The enum value is used directly as the array index, so a value past the table's end
        // throws.
        int index = (int)userType;
        this.background.color = bubbleColors[index];
        this.pointerLeft.color = bubbleColors[index];
        this.pointerRight.color = bubbleColors[index];
        // CSR messages point from the right side and every other type from the left, so exactly
        // one pointer is visible.
        if (userType == EChatUserType.CSR)
        {
            this.pointerLeft.enabled = false;
            this.pointerRight.enabled = true;
        }
        else
        {
            this.pointerLeft.enabled = true;
            this.pointerRight.enabled = false;
        }
    }

    public void SetMessage(ChatMessage message)
    {
        this.nickNameLbl.text = message.nickname;
        this.msgLbl.text = message.message;
        // Only the time of day is shown, for example "[14:05:09]".
        this.timeStampLbl.text = message.timeStamp.ToString("[HH:mm:ss]");
        this.SetBubble(message.userType);
        // OnClick and the mute handler rely on these two fields, so SetMessage must run before the
        // item is clicked.
        this.playerId = message.playerId;
        this.playerType = message.userType;
    }

    /// <summary>
    /// The buttons start hidden and only appear through OnClick.
    /// </summary>
    private void Start()
    {
        this.btnMute.gameObject.SetActive(false);
        this.btnCancel.gameObject.SetActive(false);
        EventDelegate.Add(this.btnMute.onClick, new EventDelegate(delegate {
            this.btnMute.gameObject.SetActive(false);
            this.btnCancel.gameObject.SetActive(false);
            // Mutes whichever sender SetMessage stored last, not a value captured when the handler
            // was added.
            ChatManager.Instance.MutePlayer(this.playerId);
            this.msgLbl.enabled = true;
            this.nickNameLbl.enabled = true;
            this.timeStampLbl.enabled = true;
        }));
        // Cancel undoes the OnClick layout without muting anyone.
        EventDelegate.Add(this.btnCancel.onClick, new EventDelegate(delegate {
            this.btnMute.gameObject.SetActive(false);
            this.btnCancel.gameObject.SetActive(false);
            this.msgLbl.enabled = true;
            this.nickNameLbl.enabled = true;
            this.timeStampLbl.enabled = true;
        }));
    }

    private void Update()
    {
    }
}
