/*
 * Tells the server that a quest project, given by id, is finished and passes the
 * ProjectCompleteResponse to the success delegate. Send creates new payload security, serializes,
 * sets the hash header and posts to the project finish endpoint. NetworkDone then retries, waits
 * on the connection error, reports the error, or accepts a hash-verified reply whose payload
 * security replaces the current one.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

sealed class RestCompleteProject : NetworkRestCall
{
    public delegate void Success( ProjectCompleteResponse status );
    public delegate void Failure( Error error );

    private ProjectCompleteRequest _payloadSent = null;
    private ProjectCompleteResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestCompleteProject( int projectId, Success successDelegate, Failure failureDelegate )
    {
        _payloadSent = new ProjectCompleteRequest();
        _payloadSent.projectId = projectId;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        // The header hash must be taken from the same bytes that stream.ToArray() posts next, so
        // serialization has to finish first.
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/quest/project/finish", stream.ToArray(), _httpHeader);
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
                // HandleError does not end the method, so the worker is still released after the
                // error is reported.
                HandleError();
            }
        }
        else
        {
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
            _payloadReply = (ProjectCompleteResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(ProjectCompleteResponse));
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);

                if (_success != null)
                {
                    _success(_payloadReply);
                }
            }
        }
        // Release runs after an error report, a failed hash check or a success, but not after
        // either Retry call, since both return early.
        worker.Release();
     
    }

}
