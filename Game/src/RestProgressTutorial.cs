using System;
using System.IO;
using AppProtos;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Sends a signed request that advances the player's tutorial to the given id. The reply is acted
/// on only when its payload hash verifies.
/// </summary>
public class RestProgressTutorial : NetworkRestCall
{
	private ProgressTutorialRequest _payloadSent;
	private ProgressTutorialResponse _payloadReply;
	private Success _success;
	private Failure _failure;

	/// <summary>
	///  myDelegate myInstance = delegate (AppProtos item) { ... } ;
	/// </summary>
	public delegate void Success (RestProgressTutorial restProgressTutorial);
	/// <summary>
	///  myDelegate myInstance = delegate (AppProtos.Error error) { ... } ;
	/// </summary>
	public delegate void Failure (AppProtos.Error error);

	public RestProgressTutorial (int tutorialId,	Success successDelegate, Failure failureDelegate)
	{
		_payloadSent = new ProgressTutorialRequest();

		_payloadSent.tutorialId = tutorialId;
		
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public ProgressTutorialResponse PayloadReply {
		get {
			return _payloadReply;
		}
	}

	public override WWW Send()
	{
		// Payload security is created on every Send, so a retried request carries fresh values
		// rather than those of the failed attempt.
		_payloadSent.payloadSecurity = WELBEREXNetworkClient.Instance.CreatePayloadSecurity();

		MemoryStream stream = new MemoryStream();
		StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);

		CreateHTTPHeader(ref stream);
		_wwwRequest = new WWW (WELBEREXNetworkClient.Instance.ServerApiURL + "/api/quest/tutorial/progress", stream.ToArray(), _httpHeader);
		
		return _wwwRequest;
	}
	
	public override void NetworkDone(NetworkRestWorker worker) 
	{
		// Automatic retries are used up first. After that, a connection error hands control to the
		// user and any other error goes to HandleError.
		if (!String.IsNullOrEmpty(_wwwRequest.error))
		{
            // If more retries are still available, retry this request
            if (_retries > 0)
            {
                _retries--;
                worker.Retry(2f);
                return;
            }
			// Certain errors do not warrant a retry. 
			if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
			{
				worker.Retry(-1f); // Never retry automatically, it needs to prompt the user instead.
				return;
			}
			HandleError();
		}
		else
		{
			MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
			
			_payloadReply = StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(ProgressTutorialResponse)) as ProgressTutorialResponse;
			
			// The reply is deserialized before the hash check. The stored payload security and the
			// success delegate change only when the hash verifies.
			if (VerifyHash(ref stream))
			{
				// Response from server has proper payload hash
                WELBEREXNetworkClient.Instance.SetPayloadSecurityLast(_payloadReply.payloadSecurity);
				
				if (_success != null)
					_success(this);
			}
		}
		
		// Reached on both the error and reply paths but never after a Retry, which returns early
		// so the worker is not released.
		worker.Release();
	}


}
