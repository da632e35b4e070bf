/*
 * Shows one chat message row with an optional avatar, a text bubble and a waiting animation.
 * SetData chooses the path: player text appears at once, while NPC text is held in txt with its
 * bubble hidden, and StartWait plays the waiting animation before ShowTextMsg reveals it. Either
 * path ends in OnDisplayed, which fires Displayed at most once. SetChatLeftAnchor mirrors the row
 * to the left side, and SetImageTexture sizes the avatar for the current pivot.
 */
using UnityEngine;
using System.Collections;
using System;

public class PhoneCallTextMsg : MonoBehaviour
{
    [SerializeField]
    private UITexture userImgTxtr;

    [SerializeField]
    private UIWidget msgContainer;

    [SerializeField]
    private UILabel textBodyLbl;

    [SerializeField]
    private UISprite textBodyBgImg;

    [SerializeField]
    private UISprite textBodyBgImgShadow;

    [SerializeField]
    private UISprite textBodyBgPointerImg;

    [SerializeField]
    private GameObject waitingRootGo;

    [SerializeField]
    private AnimSequence animSequence;

    /// <summary>
    /// Widest label before the text is held at a fixed width and grows in height instead.
    /// </summary>
    private const int MAX_MESSAGE_WIDTH = 660;
    /// <summary>
    /// Avatar width and its gap from the row edge, giving avatar spans such as 35 to 179.
    /// </summary>
    private const int AVATAR_SIZE = 144;
    private const int AVATAR_BUFFER = 35;

    private int displayWaitTime;

    private System.Random rand = new System.Random();
    private string txt = string.Empty;
    public DisplayEventHandler Displayed;

    public void SetData(Texture userTexture, string dialogueText, bool isNpc)
    {
        SetImageTexture(userTexture);
        
        if (isNpc)
        {
            SetText(string.Empty);
            txt = dialogueText;
            // hide the text bg
            textBodyBgImgShadow.enabled = textBodyBgImg.enabled = false;
            textBodyBgPointerImg.enabled = false;
            // start the waiting anim
            displayWaitTime = rand.Next(1, 3);
            StartCoroutine(StartWait());
        }
        else
        {
            SetText(dialogueText);
            waitingRootGo.SetActive(false);
            OnDisplayed();
        }
    }

    /// <summary>
    /// Each call negates the pointer, label and waiting-child x positions, so a second call would
    /// mirror them back; call it once per message.
    /// </summary>
    public void SetChatLeftAnchor()
    {
        Vector3 localPos = userImgTxtr.cachedTransform.localPosition;

        // fix the overall node pivot
        userImgTxtr.pivot = UIWidget.Pivot.Left;
        userImgTxtr.rightAnchor.relative = userImgTxtr.leftAnchor.relative = 0f;
        userImgTxtr.leftAnchor.absolute = AVATAR_BUFFER;
        userImgTxtr.rightAnchor.absolute = AVATAR_BUFFER + AVATAR_SIZE;
        userImgTxtr.ResetAndUpdateAnchors();

        msgContainer.pivot = UIWidget.Pivot.Left;
        msgContainer.leftAnchor.relative = msgContainer.rightAnchor.relative = 1f;
        msgContainer.ResetAndUpdateAnchors();


        textBodyBgImg.pivot = UIWidget.Pivot.Left;
        Vector3 pointerLocalPos = textBodyBgPointerImg.transform.localPosition;
        pointerLocalPos.x *= -1;

        textBodyBgPointerImg.flip = UIBasicSprite.Flip.Horizontally;
        textBodyBgPointerImg.pivot = UIWidget.Pivot.Right;
        textBodyBgPointerImg.transform.localPosition = pointerLocalPos;

        float localX = textBodyLbl.cachedTransform.localPosition.x;

        textBodyLbl.pivot = UIWidget.Pivot.Left;
        textBodyLbl.cachedTransform.localPosition = new Vector3(-localX, textBodyLbl.cachedTransform.localPosition.y, textBodyLbl.cachedTransform.localPosition.z);
        
        // walk through all children of wait root flip them
        for (int i = 0; i < waitingRootGo.transform.childCount; i++)
        {
            waitingRootGo.transform.GetChild(i).localPosition = new Vector3(waitingRootGo.transform.GetChild(i).localPosition.x * -1,
                waitingRootGo.transform.GetChild(i).localPosition.y, waitingRootGo.transform.GetChild(i).localPosition.z);
        }
    }

    public void SetImageTexture(Texture t)
    {
        if (t != null)
        {
            userImgTxtr.mainTexture = t;

            // A right pivot places the avatar left of the edge, spanning -179 to -35; otherwise it
            // spans 35 to 179.
            if (userImgTxtr.pivot == UIWidget.Pivot.Right)
            {
                userImgTxtr.leftAnchor.absolute = -(AVATAR_SIZE + AVATAR_BUFFER);
                userImgTxtr.rightAnchor.absolute = -AVATAR_BUFFER;
            }
            else
            {
                userImgTxtr.leftAnchor.absolute = AVATAR_BUFFER;
                userImgTxtr.rightAnchor.absolute = AVATAR_BUFFER + AVATAR_SIZE;
            }
        }
        else
        {
            // Without a texture both anchors are 0, collapsing the avatar to zero width.
            userImgTxtr.rightAnchor.absolute = userImgTxtr.leftAnchor.absolute = 0;
        }
        // reset the image anchors
        userImgTxtr.ResetAndUpdateAnchors();

        if (msgContainer.panel != null)
        {
            msgContainer.panel.RebuildAllDrawCalls();
        }
    }

    private void ShowTextMsg()
    {
        SetText(txt);
        textBodyBgImgShadow.enabled = textBodyBgImg.enabled = true;
        textBodyBgPointerImg.enabled = true;
        waitingRootGo.SetActive(false);
    }

    private IEnumerator StartWait()
    {
        // Without an animation sequence the text is revealed at once, with no wait.
        if (animSequence != null)
        {
            animSequence.Play(true, false, 1, 0.8f, true);
            yield return new WaitForSeconds(displayWaitTime);
            animSequence.Stop();
        }

        ShowTextMsg();
        OnDisplayed();
    }

    private void OnDisplayed()
    {
        if (Displayed != null)
        {
            Displayed();
            // Clearing the handler keeps it to one call; for player text OnDisplayed runs inside
            // SetData, so a handler set afterwards is never called.
            Displayed = null;
        }
    }

    private void SetText(string argText)
    {
        textBodyLbl.text = argText;
        // For example, a label 700.2 wide rounds up to 701, reaches the limit and is clamped to
        // 660 wide, with its height growing to fit the wrapped lines.
        if (Mathf.CeilToInt(textBodyLbl.width) >= MAX_MESSAGE_WIDTH)
        {
            textBodyLbl.overflowMethod = UILabel.Overflow.ResizeHeight;
            textBodyLbl.width = MAX_MESSAGE_WIDTH;
        }
    }

    public delegate void DisplayEventHandler();
}
