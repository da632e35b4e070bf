/*
 * Asks the server to add an NPC, by id, to the player's contacts and reports the returned status.
 * Send stamps new payload security on the request before serializing and hashing it. NetworkDone
 * then retries, waits on a connection error, reports the error, or deserializes and verifies the
 * reply. Every path that does not retry ends in worker.Release.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

sealed class RestAddNpcContact : NetworkRestCall
{
    public delegate void Success(AddNpcContactResponse.Status status);
    public delegate void Failure(Error error);

    private AddNpcContactRequest _payloadSent = null;
    private AddNpcContactResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestAddNpcContact(int npcId, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new AddNpcContactRequest();
        _payloadSent.npcId = npcId;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        // Set on every Send, so a retry posts fresh security data under a fresh hash header.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();

        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);
        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/npc/contacts/add", stream.ToArray(), _httpHeader);
        return _wwwRequest;
    }

    public override void NetworkDone(NetworkRestWorker worker)
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if (!String.IsNullOrEmpty(_wwwRequest.error))
        {
            // With _retries at 2, the first two failures each retry after 2 seconds, and the third
            // falls through to the connection check.
            if (_retries > 0)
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
            // The reply is deserialized before its hash is checked, and its payload security is
            // adopted only once the check passes.
            _payloadReply = (AddNpcContactResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(AddNpcContactResponse));
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);

                if (_success != null)
                {
                    // Only the status value reaches the caller, not the whole response.
                    _success(_payloadReply.status);
                }
            }
        }
        worker.Release();
    }

}
