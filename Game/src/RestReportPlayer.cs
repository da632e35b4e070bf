using System;
using System.IO;
using AppProtos;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Sends a signed report about another player, with the report type and the offending text. The
/// success delegate receives the response itself, not this call.
/// </summary>
public class RestReportPlayer : NetworkRestCall
{
	private ReportPlayerRequest _payloadSent;
	private ReportPlayerResponse _payloadReply;
	private Success _success;
	private Failure _failure;

	/// <summary>
	///  myDelegate myInstance = delegate (AppProtos item) { ... } ;
	/// </summary>
	public delegate void Success (ReportPlayerResponse response);
	/// <summary>
	///  myDelegate myInstance = delegate (AppProtos.Error error) { ... } ;
	/// </summary>
	public delegate void Failure (AppProtos.Error error);

	public RestReportPlayer (string argOffenderId, UserReportTypeEnum reportType, string offendingText,
	                         Success successDelegate, Failure failureDelegate)
	{
		_payloadSent = new ReportPlayerRequest();

		_payloadSent.offenderId = argOffenderId;
		_payloadSent.type = reportType;
		_payloadSent.offendingText = offendingText;

		_success = successDelegate;
		_failure = failureDelegate;
	}

	public override WWW Send()
	{
		// Payload security is created on every Send, so a retried report is signed afresh.
		_payloadSent.payloadSecurity = WELBEREXNetworkClient.Instance.CreatePayloadSecurity();

		MemoryStream stream = new MemoryStream();
		StaticDataManager.Instance.MySerializer.Serialize(stream, _payloadSent);

		CreateHTTPHeader(ref stream);
		_wwwRequest = new WWW (WELBEREXNetworkClient.Instance.ServerApiURL + "/api/report/player", stream.ToArray(), _httpHeader);
		
		return _wwwRequest;
	}
	
	public override void NetworkDone(NetworkRestWorker worker) 
	{
		// Automatic retries are used up first. Once _retries is zero, a connection error waits for
		// the user and other errors go to HandleError.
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
			
			_payloadReply = StaticDataManager.Instance.MySerializer.Deserialize(stream, null, typeof(ReportPlayerResponse)) as ReportPlayerResponse;
			
			// The success delegate runs and the last payload security is stored only when the
			// reply's hash verifies. Otherwise neither delegate is called.
			if (VerifyHash(ref stream))
			{
				// Response from server has proper payload hash
                WELBEREXNetworkClient.Instance.SetPayloadSecurityLast(_payloadReply.payloadSecurity);
				
				if (_success != null)
					_success(_payloadReply);
			}
		}
		
		// Skipped after a Retry, since that path returns early and the worker stays in use.
		worker.Release();
	}

}
