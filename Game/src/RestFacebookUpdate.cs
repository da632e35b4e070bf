/*
 * Sends a Facebook auth token and a sync type to the server's social update endpoint. Send stamps
 * new payload security, serializes, hashes and posts the request. NetworkDone retries, waits on
 * the connection error, or reports the error; a reply that passes the hash check updates the
 * payload security and reaches the success delegate as this object. The caller reads the response
 * through PayloadReply, and the worker is released on every path that does not retry.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

sealed class RestFacebookUpdate : NetworkRestCall
{
    public delegate void Success( RestFacebookUpdate restFacebookUpdate );
    public delegate void Failure( Error error );

    private UpdateSocialNetworkOauthRequest _payloadSent = null;
    private UpdateSocialNetworkResponse _payloadReply = null;
    public UpdateSocialNetworkResponse PayloadReply { get { return _payloadReply; } }
    private Success _success = null;
    private Failure _failure = null;

    public RestFacebookUpdate( string authToken, UpdateSocialNetworkOauthRequest.UserSyncType userSyncType, Success successDelegate, Failure failureDelegate )
    {
        _payloadSent = new UpdateSocialNetworkOauthRequest();
        // The token and sync type are fixed here, so a retry resends the same token with only the
        // security data renewed.
        _payloadSent.authToken = authToken;
        _payloadSent.syncType = userSyncType;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/social/facebook/update", stream.ToArray(), _httpHeader);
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
            _payloadReply = (UpdateSocialNetworkResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(UpdateSocialNetworkResponse));

            // If the hash fails, PayloadReply still holds the deserialized reply, but success is
            // not called.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);

                if (_success != null)
                {
                    // The call itself is passed, so the response is read through PayloadReply.
                    _success(this);
                }
            }
        }
        worker.Release();
    }
}
