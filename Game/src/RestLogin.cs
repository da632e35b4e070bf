/*
 * Logs the player in. The constructor gathers the user id, third-party id, Facebook token, sync
 * type, and device and locale details into a UserLoginRequest. Send clears the shared security
 * payload and posts the request, and NetworkDone parses the UserLoginResponse. Only a reply that
 * passes VerifyHash updates the shared security payload and the static data manager's locale
 * version, file URL and expiry before the success delegate runs. PayloadSent exposes the built
 * request alongside the reply.
 */
using System.IO;
using AppProtos;
using UnityEngine;
using ZenmetorLBCore;

public class RestLogin : NetworkRestCall
{
	// Member Variables
    static string[]     _reachability = new string[3] { "none", "LTE", "Wifi" };
    
	private UserLoginRequest _payloadSent = null;
   	private UserLoginResponse _payloadReply = null;
	private Success _success = null;
	private Failure _failure = null; 
	
	// Delegates
	public delegate void Success(RestLogin restLogin);
   	public delegate void Failure(AppProtos.Error error);
	
	// Default constructor
   	public RestLogin(
		// from PlayerData
		string userID, 
		string thirdPartyID, 
		string facebookAuthToken,
        UserLoginRequest.UserSyncType syncType,
		Success successDelegate, 
		Failure failureDelegate)
	{
		_payloadSent = new UserLoginRequest();
		// A fresh PayloadSecurity is built here instead of calling ConstructPayload, and the only
		// field set on it is the user id.
		_payloadSent.payloadSecurity = new PayloadSecurity();

		// A non-empty DEBUG_USERID entry in PlayerPrefs replaces the userID argument. With the
		// empty-string default, the argument is used whenever the key is absent or empty.
		string userIdOverride = PlayerPrefs.GetString("DEBUG_USERID", string.Empty);
		if(!string.IsNullOrEmpty(userIdOverride))
		{
			_payloadSent.payloadSecurity.userId = userIdOverride;
		}
		else
		{
			_payloadSent.payloadSecurity.userId = userID;
		}

		_payloadSent.gameVersion = "1.1.0";
        _payloadSent.os = NetworkPayloadUtils.ApplicationOS;
		_payloadSent.osVersion = SystemInfo.deviceModel;
		_payloadSent.unityId = SystemInfo.deviceUniqueIdentifier;
		_payloadSent.deviceName = SystemInfo.deviceName;
		_payloadSent.deviceModel = SystemInfo.deviceModel;
		_payloadSent.deviceLocale = Application.systemLanguage.ToString();
		// The table is indexed by Unity's NetworkReachability value: NotReachable (0) gives
		// "none", ReachableViaCarrierDataNetwork (1) gives "LTE", and ReachableViaLocalAreaNetwork
		// (2) gives "Wifi".
		_payloadSent.connectionSpeed = _reachability [(int)Application.internetReachability];
		_payloadSent.googlePlayId = thirdPartyID;
		_payloadSent.facebookAuthToken = facebookAuthToken;
        _payloadSent.userSyncType = syncType;
		_payloadSent.appLocale = GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();
		
		_success = successDelegate;
		_failure = failureDelegate;
	}

	public UserLoginRequest PayloadSent
	{
		get { return _payloadSent; }
	}

	public UserLoginResponse PayloadReply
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
		string path = productionRoot + "/api/login";

		_wwwRequest = new WWW(path, payload.ToArray(), _httpHeader);        

		// This log is written when the request object is created, before any reply arrives, so it
		// records attempts rather than successes.
		gtLogger.Log("FYI", "WebService Login attempted on {0}", path);

		return _wwwRequest;
	}
	

	public override void NetworkDone(NetworkRestWorker worker)
	{
		if (string.IsNullOrEmpty (_wwwRequest.error))
		{
			// Parse protobuf message
			MemoryStream stream = new MemoryStream(_wwwRequest.bytes);
			_payloadReply = (UserLoginResponse)StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(UserLoginResponse));
		
			if (VerifyHash(ref stream))
			{
				// Update player authentication payload
				NetworkPayloadUtils.UpdatePayload (_payloadReply.payloadSecurity);
                // The session token and locale fields are taken only from a verified reply;
                // localeValidThrough holds milliseconds and is converted to a DateTime.
                StaticDataManager.Instance.LocaleVersion = _payloadReply.localeVersion;
                StaticDataManager.Instance.LocaleFileURL = _payloadReply.localeFile;
                StaticDataManager.Instance.LocaleValidThrough = _payloadReply.localeValidThrough.MillisecondsToDateTime();
				
				if(_success != null)
					_success(this);
			}
		}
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
                worker.Retry (-1f); // retry immediately.
				return;
			}
			else
			{
				// Failures that are not connection errors, once retries are used up, go to
				// HandleError. The worker is then released below.
				HandleError();
			} 
		}

		worker.Release();
		return;
	}
}
