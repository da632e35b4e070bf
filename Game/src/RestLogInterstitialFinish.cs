/*
 * Reports a finished interstitial ad to the server as a network call that a worker drives. The
 * constructor fixes the timestamp once. Send stamps fresh payload security, serializes the request
 * and posts it. NetworkDone parses the reply, checks its hash and passes the reply status to the
 * success delegate. An error goes back to the worker for another attempt while retries remain or
 * when it is a connection error; any other error goes to HandleError. Every path that does not
 * retry ends in worker.Release.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using UnityEngine;

/// <summary>
/// Tells the server an interstitial ad was watched to the end, and when (milliseconds since 1970,
/// UTC).
/// </summary>
public sealed class RestLogInterstitialFinish : NetworkRestCall
{
    public delegate void Success( SecuredNoParameterResponse.Status status );
    public delegate void Failure( Error error );

    private LogInterstitialRequest _payloadSent = null;
    private SecuredNoParameterResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestLogInterstitialFinish(DateTime date, Success successDelegate, Failure failureDelegate)
    {
        _payloadSent = new LogInterstitialRequest();
        // Gives Unix epoch milliseconds. ToUniversalTime shifts a Local or Unspecified value to
        // UTC first, and the cast drops any fraction, so 1970-01-01 00:00:01.0009 UTC becomes
        // 1000. Dates before 1970 give negative values.
        _payloadSent.date = (long)(date.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();
        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/ad/interstitial/finish", stream.ToArray(), _httpHeader);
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
                // Once the retry budget is spent, connection errors are still retried through
                // Retry(-1), which leaves _retries unchanged, so only other errors reach
                // HandleError.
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
            _payloadReply = (SecuredNoParameterResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(SecuredNoParameterResponse));

            if (VerifyHash(ref stream))
            {
                HashManager.Instance.UpdatePayloadSecurity(_payloadReply.payloadSecurity);
                if (_success != null)
                {
                    _success(_payloadReply.status);
                }
            }
        }
        // Reached on every path that does not retry, so the worker is released once per finished
        // call.
        worker.Release();
    }
}
