/*
 * Sends the player's id, name and sync type to the server's Game Center update endpoint as a
 * protobuf body, then handles the reply. The constructor fills the request once. Send stamps the
 * current security payload, serializes the request and posts it. NetworkDone is then called with
 * the worker: it parses the reply, checks its hash, stores the returned security payload and calls
 * the success delegate. Failed requests are retried or handed to HandleError.
 */
using System.IO;
using AppProtos;
using UnityEngine;
using ZenmetorLBCore;

internal sealed class RestGameCenterUpdate : NetworkRestCall
{
	// Delegates
	public delegate void Success(RestGameCenterUpdate restGameCenterUpdate);
   	public delegate void Failure(AppProtos.Error error);

	// Member Variables
   	private UpdateSocialNetworkOauthRequest _payloadSent = null;
   	private UpdateSocialNetworkResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null; 
	
	// Default constructor
   	public RestGameCenterUpdate(
		string userId, 
		string userName,
		UpdateSocialNetworkOauthRequest.UserSyncType userSyncType,
		Success successDelegate, 
		Failure failureDelegate)
	{
		_payloadSent = new UpdateSocialNetworkOauthRequest();
		_payloadSent.id = userId;
		_payloadSent.name = userName;
		_payloadSent.syncType = userSyncType;
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public UpdateSocialNetworkResponse PayloadReply
	{
		get { return _payloadReply; }
	}

	public override WWW Send()
	{
		// Construct the security field
        _payloadSent.payloadSecurity = NetworkPayloadUtils.ConstructPayload();

		// Serialize the protobuf request request
		MemoryStream payload = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(payload, _payloadSent);
		// CreateHTTPHeader gets the stream only after serialization, so the security field set
		// above is inside the serialized bytes. The WWW built just below then uses _httpHeader as
		// its headers.
		CreateHTTPHeader(ref payload);

		// Set up payload
		string productionRoot = NetworkPayloadUtils.ProductionRoot;
		string path = productionRoot + "/api/social/gamecenter/update";
		_wwwRequest = new WWW(path, payload.ToArray(), _httpHeader);
		return _wwwRequest;

	}
	

	public override void NetworkDone(NetworkRestWorker worker)
	{
		if (string.IsNullOrEmpty (_wwwRequest.error))
		{
            // Parse protobuf message
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
            _payloadReply = (UpdateSocialNetworkResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(UpdateSocialNetworkResponse));
            if (VerifyHash(ref stream))
            {
                // Update player authentication payload
                                NetworkPayloadUtils.UpdatePayload(_payloadReply.payloadSecurity);
                
                if(_success != null)
                    _success(this);
            }
		}
		// Web request failed
		else
		{
			// _retries is used up first, with a two-second delay each time. For example, with
			// _retries at 2, the first two failures retry after two seconds, and the third falls
			// through to the connection-error check, whose immediate retry does not lower the
			// count.
			if(_retries > 0)
			{
				_retries--;
				worker.Retry(2.0f); // retry after two seconds.
				return;
			}
			else if(NetworkErrorHandler.Instance.IsConnectionError (_wwwRequest))
			{
				worker.Retry (-1f); // retry immediately.
				return;
			}
			else
			{
				HandleError();
			}
		}
		worker.Release();
		return;
	}
}
