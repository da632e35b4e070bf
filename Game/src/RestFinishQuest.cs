/*
 * Marks a quest complete on the server, sending its id and a filename as the quest context. It
 * hands the verified QuestCompleteResponse to the success delegate together with the client-side
 * award list given at construction. The award list is not part of the request; it is only carried
 * through to the callback. Send stamps payload security, hashes and posts. NetworkDone retries,
 * waits on the connection error, reports the error, or verifies the reply, then releases the
 * worker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AppProtos;
using System.IO;
using pellaNo.Manager;

sealed class RestFinishQuest : NetworkRestCall
{
    public delegate void Success( QuestCompleteResponse status, List<QuestRewardData> clientAwards );
    public delegate void Failure( Error error );

    private QuestCompleteRequest _payloadSent = null;
    private QuestCompleteResponse _payloadReply = null;
    private Success _success = null;

    private Failure _failure = null;
    private List<QuestRewardData> _clientAwards;

    public RestFinishQuest(int questId, string filename, List<QuestRewardData> clientAwards, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new QuestCompleteRequest();
        _payloadSent.questId = questId;
        _payloadSent.questContext = filename;
        // Held only for the success callback; the request carries just the quest id and context.
        _clientAwards = clientAwards;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/quest/finish", stream.ToArray(), _httpHeader);
        return _wwwRequest;
    }

    public override void NetworkDone( NetworkRestWorker worker )
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if( !String.IsNullOrEmpty( _wwwRequest.error))
        {
            if(_retries > 0)
            {
                // Each retry reruns Send, so the quest finish is posted again with new payload
                // security.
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
            _payloadReply = (QuestCompleteResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(QuestCompleteResponse));

            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_success != null)
                {
                    // The awards are passed back exactly as given at construction, whatever the
                    // server's response contains.
                    _success(_payloadReply, _clientAwards);
                }
            }
        }
        worker.Release();
    }

}
