/*
 * Requests the payout for a watched video of the given reward type and passes the whole
 * GetVideoPayoutResponse to the success delegate. Send adds fresh payload security, serializes,
 * hashes and posts to the video payout endpoint. NetworkDone either schedules another attempt and
 * returns early, or reports the error or verifies the reply and then releases the worker.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;

sealed class RestAwardVideo : NetworkRestCall
{
    public delegate void Success( GetVideoPayoutResponse reply );
    public delegate void Failure( Error error );

    private GetVideoPayoutRequest _payloadSent = null;
    private GetVideoPayoutResponse _payloadReply = null;
    private Success _success = null;
    private Failure _failure = null;

    public RestAwardVideo( GetVideoPayoutRequest.Type argRewardType, Success successDelegate, Failure failureDelegate )
    {
        _payloadSent = new GetVideoPayoutRequest();
        _payloadSent.type = argRewardType;
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();

		MemoryStream stream = new MemoryStream();
		StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);
		CreateHTTPHeader(ref stream);
		_wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/video/payout", stream.ToArray(), _httpHeader);
		return _wwwRequest;
    }

    public override void NetworkDone( NetworkRestWorker worker )
    {
        // If the server returns a 500 or other internal server error, www returns error not null
        if( !String.IsNullOrEmpty( _wwwRequest.error))
        {
            // A retry returns before Release, so the worker stays busy and reruns Send on this
            // same request object.
            if(_retries > 0)
            {
                _retries--;
                worker.Retry(2);
                return;
            } 
            else if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
            {
                // -1 makes the worker show the connection error window and resend once it is gone;
                // this path does not use up a retry.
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
            _payloadReply = (GetVideoPayoutResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(GetVideoPayoutResponse));
            // A hash mismatch skips both the security update and the success delegate, but the
            // worker is still released below.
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
