using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using UnityEngine;

/// <summary>
/// Asks the server for its static-data version and time when the app comes back to the front.
/// </summary>
public sealed class RestUserRefresh : NetworkRestCall
{
    public delegate void Success( UserRefreshResponse response );
    public delegate void Failure( Error error );

    private UserRefreshRequest _payloadSent = null;
    private UserRefreshResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestUserRefresh(Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new UserRefreshRequest();
        _payloadSent.gameVersion = "1.1.0";
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        // A new payload security is made on every send, including retries, before serializing, so
        // the hash covers it.
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/user/refresh", stream.ToArray(), _httpHeader);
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
            _payloadReply = (UserRefreshResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(UserRefreshResponse));

            // Only a reply with a matching hash updates the payload security
            // and reaches the success delegate.
            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_success != null)
                {
                    _success(_payloadReply);
                }
            }
        }
        // Reached on every path that does not retry, so the worker is released once per finished
        // call.
        worker.Release();
    }
}
