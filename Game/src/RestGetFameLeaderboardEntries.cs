/*
 * Requests fame leaderboard entries with a body that carries only the security payload, and
 * exposes the parsed response through PayloadReply. Send must run before NetworkDone, because
 * NetworkDone reads the _wwwRequest that Send assigns. A verified reply refreshes the shared
 * authentication payload before the success delegate runs.
 */
using System.IO;
using AppProtos;
using UnityEngine;
using ZenmetorLBCore;
   
public class RestGetFameLeaderboardEntries : NetworkRestCall
{
	// Delegates
	public delegate void Success(RestGetFameLeaderboardEntries restFame);
   	public delegate void Failure(AppProtos.Error error);

	// Member Variables
   	private SecuredNoParameterRequest _payloadSent = null;
   	private GetFameLeaderboardResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null; 
	
	// Default constructor
   	public RestGetFameLeaderboardEntries(
		Success successDelegate, 
		Failure failureDelegate)
	{
		_payloadSent = new SecuredNoParameterRequest();
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public GetFameLeaderboardResponse PayloadReply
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
		CreateHTTPHeader(ref payload);

		// Set up payload
		string productionRoot = NetworkPayloadUtils.ProductionRoot;
		string path = productionRoot + "/api/social/leaderboard/fame";
		_wwwRequest = new WWW(path, payload.ToArray(), _httpHeader);


		return _wwwRequest;
	}

	
	public override void NetworkDone(NetworkRestWorker worker)
	{
		if (string.IsNullOrEmpty (_wwwRequest.error))
		{
			// Parse protobuf message
			MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
			_payloadReply = (GetFameLeaderboardResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(GetFameLeaderboardResponse));
			// The reply is deserialized before the hash check, so PayloadReply is set even when
			// VerifyHash fails. In that case neither delegate runs and the worker is simply
			// released.
			if (VerifyHash(ref stream))
			{			
				// Update player authentication payload
				NetworkPayloadUtils.UpdatePayload (_payloadReply.payloadSecurity);
                
							if(_success != null)
								_success(this);
			}
		}
		// Web request failed
		else
		{
			if(_retries > 0)
			{
				_retries--;
				worker.Retry(2.0f); // retry after two seconds.
				// Returning here skips worker.Release below. Release runs only on the paths that
				// do not retry: after a reply has been parsed, or after HandleError.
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
