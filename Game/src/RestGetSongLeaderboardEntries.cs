using System.IO;
using AppProtos;
using UnityEngine;
using ZenmetorLBCore;
   
public class RestGetSongLeaderboardEntries : NetworkRestCall
{
	// Delegates
	public delegate void Success(RestGetSongLeaderboardEntries restFame);
   	public delegate void Failure(AppProtos.Error error);

	// Member Variables
   	private SecuredNoParameterRequest _payloadSent = null;
   	private GetSongLeaderboardResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null; 
	
	// Default constructor
   	public RestGetSongLeaderboardEntries(
		Success successDelegate, 
		Failure failureDelegate)
	{
		_payloadSent = new SecuredNoParameterRequest();
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public GetSongLeaderboardResponse PayloadReply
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
		// ProductionRoot supplies the host part. Only this path suffix differs from the fame
		// leaderboard request, which posts the same SecuredNoParameterRequest type.
		string path = productionRoot + "/api/social/leaderboard/song";
		_wwwRequest = new WWW(path, payload.ToArray(), _httpHeader);
		return _wwwRequest;
	}

	
	public override void NetworkDone(NetworkRestWorker worker)
	{
		if (string.IsNullOrEmpty (_wwwRequest.error))
		{
			// Parse protobuf message
			MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
			_payloadReply = (GetSongLeaderboardResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(GetSongLeaderboardResponse));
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
				return;
			}
			else if(NetworkErrorHandler.Instance.IsConnectionError (_wwwRequest))
			{
				// This branch is reached only when _retries is already zero and
				// NetworkErrorHandler classifies the failure as a connection error. _retries is
				// not lowered here.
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
