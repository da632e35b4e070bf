/*
 * Sends lists of social network ids to the server and returns its GetSocialDataResponse to the
 * success delegate, also exposed as PayloadReply. The constructor copies whichever id lists are
 * given into the request, and Send then only adds payload security before hashing and posting to
 * the friends add endpoint. NetworkDone retries, waits on the connection error, or reports the
 * error; otherwise it verifies the reply hash, adopts its payload security and calls success,
 * releasing the worker on every path that does not retry.
 */
using System;
using UnityEngine;
using AppProtos;
using System.IO;
using System.Collections.Generic;

sealed class RestFriendsSocialNetworkAdd : NetworkRestCall
{
    public delegate void Success( GetSocialDataResponse socialDataResponse );
    public delegate void Failure( Error error );

    private InGameIdsFromSocialNetworkFriendsRequest _payloadSent = null;
    private GetSocialDataResponse _payloadReply = null;
    public  GetSocialDataResponse PayloadReply { get { return _payloadReply; } }
    private Success _success = null;
    private Failure _failure = null;

    public RestFriendsSocialNetworkAdd( List<string> socialIds, List<string> facebookIds, Success successDelegate, Failure failureDelegate )
    {
        _payloadSent = new InGameIdsFromSocialNetworkFriendsRequest();
        
        // Null lists are skipped, so passing null for both sends a request with no ids added.
        if(socialIds != null)
        {
            // The socialIds argument fills the googlePlayIds field.
            _payloadSent.googlePlayIds.AddRange( socialIds );
        }

        if(facebookIds != null)
        {
            _payloadSent.facebookIds.AddRange( facebookIds );
        }
 
        _success = successDelegate;
        _failure = failureDelegate;
    }

    public override WWW Send()
    {
        _payloadSent.payloadSecurity = HashManager.Instance.CreateNewPayloadSecurity();

        MemoryStream stream = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);

        CreateHTTPHeader(ref stream);

        _wwwRequest = new WWW(HashManager.Instance.SERVER_URL + "/api/social/friends/socialnetwork/add", stream.ToArray(), _httpHeader);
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
            // PayloadReply is set here even when the hash check below fails.
            _payloadReply = (GetSocialDataResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(GetSocialDataResponse));
            if (VerifyHash(ref stream))
            {
                // Adopted only after the hash matches, so later requests use the security data
                // from this reply.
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
