/*
 * Sends the player's chosen response on a dialogue node, or a cancel, to the server. Once the
 * reply verifies, it refreshes the player's NPC friends list from the reply and then calls
 * success. The caller-supplied rewards and the node and response indexes are kept on the object.
 * Success passes the object itself so the caller can read them alongside PayloadReply. PayloadSent
 * can be swapped before Send, which then stamps security on whichever request is current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AppProtos;
using System.IO;
using pellaNo.Manager;

public class RestDialogueConfirm : NetworkRestCall
{
    public delegate void Success( RestDialogueConfirm restDialogueConfirm );
    public delegate void Failure( Error error );
    public delegate void VerifiedDialogueOptionSelected( DialogueOptionData dialogueOption, DialogueNodeData nextNode );
    public VerifiedDialogueOptionSelected OnVerifiedDialogueOptionSelected;

    private ChooseDialogueNodeUserResponseRequest _payloadSent = null;
    public ChooseDialogueNodeUserResponseResponse PayloadReply { get { return _payloadReply; } }
    private ChooseDialogueNodeUserResponseResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;
    public   bool HasBeenResent = false;
    public   ChooseDialogueNodeUserResponseRequest PayloadSent { get { return _payloadSent; } set { _payloadSent = value;} }
    public   List<QuestRewardData> outcomeRewards = new List<QuestRewardData>();
    public   DialogueNodeData nextNode = new DialogueNodeData();
    public   DialogueOptionData dialogueOption = new DialogueOptionData();
    private List<QuestRewardData> clientRewards = new List<QuestRewardData>();
    public   List<QuestRewardData> ClientRewards { get { return clientRewards; } }
    /// <summary>
    /// Both ids start at -1 and the only constructor sets them to the node id and response index,
    /// so they mirror the request fields.
    /// </summary>
    private int _id = -1;
    public int id
    {
        get { return _id;}
    }
    private int _responseId = -1;
    public int responseId
    {
        get { return _responseId;}
    }
    public RestDialogueConfirm( int dialogueNodeId, int responseIndex, List<QuestRewardData> rewards,  bool cancelDialogue, Success successDelegate, Failure failureDelegate )
    {
        _payloadSent = new ChooseDialogueNodeUserResponseRequest();
        _payloadSent.dialogueNodeId = dialogueNodeId;
        _payloadSent.responseIndex = responseIndex;
        _payloadSent.cancelDialogue = cancelDialogue;
        _success = successDelegate;
        _failure = failureDelegate;
        // Replaces the empty list from the field initializer with the caller's list, kept as
        // given, so ClientRewards can be null if null was passed.
        clientRewards = rewards;

        _id = dialogueNodeId;
        _responseId = responseIndex;
    }

    public override WWW Send()
    {
        // Because the security block is written onto the current PayloadSent, a request assigned
        // through the setter is stamped here too.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();

        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/quest/dialogue/response", stream.ToArray(), _httpHeader);
        return _wwwRequest;
    }

    public override void NetworkDone( NetworkRestWorker worker )
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if( !String.IsNullOrEmpty( _wwwRequest.error))
        {
            if(_retries > 0)
            {
                _retries--;
                worker.Retry(2);
                return;
            } 
            else if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
            {
                worker.Retry(-1);
                return;
            }
            else
            {
                HandleError();
            }
        }

        else
        {
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
            _payloadReply = (ChooseDialogueNodeUserResponseResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(ChooseDialogueNodeUserResponseResponse));
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);

                // Only a non-empty npcContacts list updates the friends list, so a reply with no
                // contacts leaves the list unchanged.
                if (_payloadReply != null && _payloadReply.npcContacts.Count > 0)
                {
                    WELBEREXGameManager.Instance.Player.UpdateNpcFriendsList(_payloadReply.npcContacts);
                }

                if (_success != null)
                {
                    // The friends list is already updated when the success delegate runs.
                    _success(this);
                }
            }
        }
        worker.Release();
    }
}
