/*
 * Opens a session by sending the game version, static data version, device model, OS and a fixed
 * engine version string, and keeps the parsed InitResponse for the success delegate. Send first
 * clears the shared security payload, so this request goes out without one, unlike the calls that
 * use ConstructPayload. A reply that passes VerifyHash triggers the success delegate.
 */
using System.IO;
using AppProtos;
using UnityEngine;
using ZenmetorLBCore;

internal sealed class RestInit : NetworkRestCall
{
	// Delegates
	public delegate void Success(RestInit restInit);
   	public delegate void Failure(AppProtos.Error error);

	// Member Variables
   	private InitRequest _payloadSent = null;
   	private InitResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null; 
	
	// Default constructor
   	public RestInit(
		Success successDelegate, 
		Failure failureDelegate)
	{
		_payloadSent = new InitRequest ();

		_payloadSent.gameVersion = "1.1.0";
		
		// GetVersion is read once at construction, so the version sent is the one loaded when this
		// object was made, not when Send runs.
		_payloadSent.staticVersion = StaticDataManager.Instance.GetVersion ();
		_payloadSent.model = SystemInfo.deviceModel;
        _payloadSent.os = NetworkPayloadUtils.ApplicationOS;
		_payloadSent.unityVersion = "513";
		
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public InitResponse PayloadReply
	{
		get { return _payloadReply; }
	}

	public override WWW Send()
	{
		// Clear this to tell the server to create a new one since we just signed out.
		NetworkPayloadUtils.UpdatePayload (null);

		// Serialize the protobuf request request
		MemoryStream payload = new MemoryStream();
        StaticDataManager.Instance.MySerializer.Serialize(payload, _payloadSent);
		CreateHTTPHeader(ref payload);

		// Set up payload
        string productionRoot = NetworkPayloadUtils.ProductionRoot;
        string path = productionRoot + "/api/init";
        _wwwRequest = new WWW(path, payload.ToArray(), _httpHeader);

		return _wwwRequest;
	}


	public override void NetworkDone(NetworkRestWorker worker)
	{
		if (string.IsNullOrEmpty (_wwwRequest.error))
		{
            // Parse protobuf message
            MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
            _payloadReply = (InitResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(InitResponse));

            // Unlike the social and login calls, a verified reply here is not passed to
            // UpdatePayload. This method itself does not restore the payload cleared in Send.
            if (VerifyHash(ref stream))
            {
                if(_success != null)
                    _success(this);
            }
		}
        // Web request failed
        else
        {
            if (_retries > 0)
            {
                _retries--;
                worker.Retry(2.0f); // retry after two seconds.
                return;
            }
            else if (NetworkErrorHandler.Instance.IsConnectionError(_wwwRequest))
            {
                worker.Retry(-1f); // retry immediately.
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
