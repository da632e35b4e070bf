/*
 * Places a contact into a task of a quest project on the server. The contact is named by a string
 * id, and isNpc tells the server whether it is an NPC. The request is built once in the
 * constructor, and Send only adds payload security before hashing and posting it to the costar
 * endpoint. NetworkDone retries, waits on the connection error, or reports the error; otherwise it
 * verifies the reply and gives the PlaceContactResponse to the success delegate before releasing
 * the worker.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

sealed class RestContactPlace : NetworkRestCall
{
    public delegate void Success( PlaceContactResponse response );
    public delegate void Failure( Error error );


    private PlaceContactRequest _payloadSent = null;
    private PlaceContactResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestContactPlace( string contactId, int projectId, int taskId, bool isNpc, Success successDelegate, Failure failureDelegate )
    {
        // All four request fields are fixed here, so every retry posts the same contact, project
        // and task.
        _payloadSent = new PlaceContactRequest();
        _payloadSent.contactId = contactId;
        _payloadSent.isNpc = isNpc;
        _payloadSent.projectId = projectId;
        _payloadSent.taskId = taskId;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/quest/project/costar", stream.ToArray(), _httpHeader);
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
                // A connection error waits for the player to close the error window and then
                // resends, as many times as it recurs.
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
            _payloadReply = (PlaceContactResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(PlaceContactResponse));
            // The reply's payload security is adopted only after its hash matches, so a mismatched
            // reply leaves the current security state unchanged.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);

                if (_success != null)
                {
                    _success(_payloadReply);
                }
            }
        }
        worker.Release();
     
    }

}
