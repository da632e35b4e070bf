using AppProtos;
using pellaNo;
using pellaNo.Manager;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Texture = UnityEngine.Texture;
using pellaNo.Objects;

/// <summary>
/// Represents the call menu shown when the player receives a phone call. Phone and dialogue calls are similar only
/// with a phone call there is a call sequence and a response message is played.
/// </summary>
public class PhoneCallMenu : Menu
{
    /// <summary>
    /// Der guid des Menüs.
    /// </summary>
    public static readonly Guid Guid = Guid.NewGuid();

    /// <summary>
    /// Pfad des Menüssprefabs.
    /// </summary>
    private static readonly string prefabPath = "Prefabs/UI/Menus/PhoneCallMenu";

    [SerializeField]
    private UILabel phoneCallSubHeaderLbl;

    [SerializeField]
    private PhoneCallTextMsg textMsgPrefab;

    [SerializeField]
    private UITable msgTable;

    [SerializeField]
    private DialogueBox dialogueBox;

    /// <summary>
    /// Erstelle und initialisiere das Menü.
    /// </summary>
    ///
    /// <returns>
    /// Eine Referenz auf das Menü.
    /// </returns>
    public static PhoneCallMenu Create()
    {
        // A menu already registered under this Guid is reused and cleared, so only one call menu
        // exists at a time.
        PhoneCallMenu phoneCallMenu = (PhoneCallMenu)gtSingleton<MenuManager>.Instance.GetMenu(Guid);
        if (phoneCallMenu != null)
        {
            phoneCallMenu.Reset();
        }
        else
        {
            // This point is reached only on first use. The new instance registers itself in Init.
            PhoneCallMenu prefab = (PhoneCallMenu)Resources.Load(prefabPath, typeof(PhoneCallMenu));

            if (prefab == null)
            {
                gtLogger.LogError("Could not find menu prefab at path: " + prefabPath);
                return null;
            }

            // instantiate prefab
            phoneCallMenu = (PhoneCallMenu)Instantiate(prefab);

            // wähle phone als parent
            PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
            // Parent under the phone panel and reset the local transform so the menu sits inside
            // the phone at unit scale. Without the phone it stays at the scene root.
            if (phone != null)
            {
                phoneCallMenu.transform.parent = phone.MenuPanel.cachedTransform;
                phoneCallMenu.transform.localScale = Vector3.one;
                phoneCallMenu.transform.localPosition = Vector3.zero;
                phoneCallMenu.transform.localRotation = Quaternion.identity;
            }
            else
            {
                gtLogger.LogError("Couldn't find phone menu. It should exist!");
            }
            // Init leaves the object inactive. It becomes visible only in Open.
            phoneCallMenu.Init();
        }

        return phoneCallMenu;
    }

    private Texture npcTxtr;
    private bool repositionTable = false;
    private List<PhoneCallTextMsg> npcTextLogs = new List<PhoneCallTextMsg>();

    /// <summary>
    /// Initialisiert das Menü.
    /// </summary>
    private void Init()
    {
        // Guarded so the manager registration and the dialogue callbacks are set up only once per
        // instance.
        if (!IsInitialized)
        {
            // register this menu
            gtSingleton<MenuManager>.Instance.RegisterMenu(this);

            dialogueBox.OnOptionSelected = HandleOptionSelected;
            dialogueBox.OnNewDialogue = HandleNewNodeData;
            // Keeps the table's collider in step with its contents after each reposition, so
            // dragging covers all bubbles.
            msgTable.onReposition = RepostitionCb;

            gameObject.SetActive(false);

            IsInitialized = true;
        }
    }

    /// <summary>
    /// Setzt das Menü auf seinen Ursprungszustand zurück.
    /// </summary>
    private void Reset()
    {
        npcTxtr = null;
        // A new list is needed because GetImageCb sets the list to null once the avatar has
        // arrived.
        npcTextLogs = new List<PhoneCallTextMsg>();
        // Removes the previous call's bubbles. The table is repositioned later through the
        // repositionTable flag.
        NGUITools.DestroyChildren(msgTable.transform);
    }

    /// <summary>
    /// Öffne das Menü.
    /// </summary>
    ///
    /// <returns>
    /// true = Erfolg. false = fehlgeschlagen.
    /// </returns>
    public override bool Open()
    {
        // The phone is assumed to exist here. A null phone throws at the IsCallInProgress check.
        base.Open();

        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);

        gameObject.SetActive(true);

        // The call is set up only when no call is running. Reopening during a call keeps the
        // existing dialogue and does not add a second completion handler.
        if (!phone.IsCallInProgress)
        {
            // find the assoc npc
            Npc otherNpc = null;
            // An unknown npc id still lets the call run, using a placeholder Npc named after the
            // call entity. Its bubbles get no avatar.
            if (!StaticDataManager.Instance.NpcById.TryGetValue(gtSingleton<HudManager>.Instance.PhoneHud.CurrentCall.npcId, out otherNpc))
            {
                gtLogger.LogError("Could not find an Npc with the id: " + gtSingleton<HudManager>.Instance.PhoneHud.CurrentCall.npcId +
                    ". Continuing by force creating an npc....");
                otherNpc = new Npc();
                otherNpc.displayName = gtSingleton<HudManager>.Instance.PhoneHud.CurrentCall.entityName;
            }
            else
            {
                // load the NPC image
                ImageCacheManager.Instance.GetImage(otherNpc.imageUrl, (int)otherNpc.version, StaticDataManager.Instance.AssetBaseUrl + otherNpc.imageUrl, GetImageCb);
            }

            headerLabel.text = otherNpc.displayName;

            // The call data must be set before the option buttons exist with their final rotation.
            dialogueBox.SetData(gtSingleton<HudManager>.Instance.PhoneHud.CurrentCall, otherNpc);

            // zero out the buttons rotation because of the weird way the options are rotated
            for (int i = 0; i < dialogueBox.OptionBtns.Count; i++)
            {
                dialogueBox.OptionBtns[i].transform.localRotation = Quaternion.identity;
            }

            // set the dialgue box to close the menu after its done
            EventDelegate.Add(dialogueBox.onDialogueBoxComplete, ForcePhoneCallDisconnect);
        }

        // UnPause also pushes this submenu, so it is pushed again on every resume.
        SetAsPhonesActiveSubMenu();

        // Opening the dialogue box starts the node flow, which calls HandleNewNodeData.
        dialogueBox.Open();
        if (WELBEREXTutorialManager.Instance.IsExpectingCall())
            WELBEREXTutorialManager.Instance.MakeCall();
        return true;
    }

    /// <summary>
    /// Schließt das Menü.
    /// </summary>
    ///
    /// <returns>
    /// true = Erfolg. false = fehlgeschlagen.
    /// </returns>
    public override bool Close()
    {
        if (dialogueBox.IsOpen)
        {
            dialogueBox.Close();
        }

        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        // Pop only when this menu is on top, so another submenu is not removed by mistake.
        if (phone.TopSubMenu == this)
        {
            phone.PopSubMenu(this);
        }

        gameObject.SetActive(false);

        // release image request
        ImageCacheManager.Instance.RemoveRequest(GetImageCb);
        return base.Close();
    }

    /// <summary>
    /// Pausiert das Menü.
    /// </summary>
    ///
    /// <returns>
    /// true = Erfolg. false = fehlgeschlagen.
    /// </returns>
    public override bool Pause()
    {
        base.Pause();

        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        // Hides the whole phone, not only this menu, while something else is on top.
        phone.Root.SetActive(false);

        return true;
    }

    /// <summary>
    /// Pausierung des Menü auf. Nimmt das Menü wieder auf, wenn es pausiert war.
    /// </summary>
    ///
    /// <returns>
    /// true = Erfolg. false = fehlgeschlagen.
    /// </returns>
    public override bool UnPause()
    {
        base.UnPause();

        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        phone.Root.SetActive(true);

        SetAsPhonesActiveSubMenu();

        return true;
    }

    /// <summary>
    /// Ruft die Guid zurück.
    /// </summary>
    ///
    /// <returns>
    /// Guid.
    /// </returns>
    public override Guid GetGuid()
    {
        return Guid;
    }

    /// <summary>
    /// Aktualisiert das Menü per Frame.
    /// </summary>
    protected override void Update()
    {
        // Repositioning is deferred to Update through this flag, so several requests in one frame
        // cause only one Reposition call.
        if (repositionTable)
        {
            msgTable.Reposition();
            repositionTable = false;
        }

        // Pressing the A key forces a manual reposition of the table.
        if (Input.GetKeyUp(KeyCode.A))
        {
            repositionTable = true;
        }
    }

    private void GetImageCb(ImageCacheManager.ImageCacheData data)
    {
        // On a failed download, handling is passed on with this same callback so a later result
        // can still arrive here.
        if (data.texture == null)
        {
            gtLogger.LogError("Could not download image [" + data.cacheID + "] from [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + data.error);
            ImageErrorHandler.Instance.HandleError(data, GetImageCb);
        }
        else
        {
            data.texture.wrapMode = TextureWrapMode.Clamp;
            npcTxtr = data.texture;
            // Bubbles created before the texture arrived get it now. After that the list is set to
            // null, because later bubbles read npcTxtr directly.
            if (npcTextLogs != null)
            {
                for (int i = 0; i < npcTextLogs.Count; ++i)
                {
                    npcTextLogs[i].SetImageTexture(npcTxtr);
                }
                npcTextLogs = null;
            }
            else
            {
                CIEDebug.Assert(npcTextLogs != null, "PhoneCallMenu in a invalid state. Try calling Reset() before using.");
            }
        }
    }

    public void ForcePhoneCallDisconnect()
    {
        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        // Guarded so that completion and a manual disconnect together tear the call down only
        // once.
        if(phone.IsCallInProgress)
        {
            dialogueBox.Close();
            phone.IsCallInProgress = false;
            gtSingleton<HudManager>.Instance.PhoneHud.PhoneCallDisconnect();
            gtSingleton<MenuManager>.Instance.CloseMenu(this);
        }
    }

    private void SetAsPhonesActiveSubMenu()
    {
        PhoneMenu phone = (PhoneMenu)gtSingleton<MenuManager>.Instance.GetMenu(PhoneMenu.Guid);
        if (phone != null)
        {
            phone.PushSubMenu(this);
        }
    }
    
    private void HandleOptionSelected(DialogueOptionData optionData)
    {
        PhoneCallTextMsg textMsg = CreateTextMsg();
        // A player reply has no avatar and is shown immediately, not after the typing animation.
        textMsg.SetData(null, optionData.text, false);
        repositionTable = true;
    }

    private void HandleNewNodeData(DialogueNodeData nodeData)
    {
        // Options stay hidden until the contact's bubble has finished its typing wait. Displayed
        // then shows them.
        dialogueBox.showOptionsImmediate = false;
        PhoneCallTextMsg textMsg = CreateTextMsg();
        // While the avatar is still loading, the bubble is queued so GetImageCb can fill it in
        // later.
        if (npcTxtr == null)
        {
            npcTextLogs.Add(textMsg);
        }

        // Only the first text entry of the node is shown, after variable substitution.
        textMsg.SetData(npcTxtr, gtVariableTable.FillInString(nodeData.text[0]), true);
        textMsg.SetChatLeftAnchor();
        textMsg.Displayed = () =>
        {
            repositionTable = true;
            dialogueBox.ShowOptions();
        };

        // The new bubble's size is not final in this frame, so reposition again after a short
        // delay.
        StartCoroutine(RepositionHack());
        NGUITools.UpdateWidgetCollider(msgTable.gameObject);
    }

    private PhoneCallTextMsg CreateTextMsg()
    {
        PhoneCallTextMsg textMsg = Instantiate(textMsgPrefab);
        textMsg.transform.SetParent(msgTable.transform);
        // Local transforms are reset because SetParent keeps the world position and scale.
        textMsg.transform.localPosition = Vector3.zero;
        textMsg.transform.localScale = Vector3.one;
        textMsg.transform.localRotation = Quaternion.identity;
        
        return textMsg;
    }

    private void RepostitionCb()
    {
        NGUITools.UpdateWidgetCollider(msgTable.gameObject);
    }

    private IEnumerator RepositionHack()
    {
        yield return new WaitForSeconds(0.05f);
        repositionTable = true;
    }
}
