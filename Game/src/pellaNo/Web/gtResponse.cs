/*
 * Packages the outcome of a finished WWW request for completion callbacks: its headers, elapsed
 * time, a status code and access to the body. The status code is parsed from a status line found
 * in the headers. The body text is read from the wrapped WWW when asked for. GetStatusString turns
 * the code into a readable message using a table built for each instance, and headersToString
 * renders the headers for logging.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using pellaNo.Manager;

namespace pellaNo.Web
{
	/// <summary>
	/// Holds data about a server gtResponse.
	/// </summary>
	public class gtResponse {
		/// <summary>
		/// Wraps a finished WWW and its status. StatusCode stays 0 unless headers carry the status
		/// line under the key "NULL" or "STATUS".
		/// </summary>
		private Dictionary<string, string> 	responseHeaders;
		/// <summary>
		/// Code-to-message table filled by buildStatusDic for every instance and read only by
		/// GetStatusString.
		/// </summary>
		private Dictionary<int, string> 	statusMessage;

		/// <summary>
		/// Set only through SetBodyData, so ResponseBytes stays null until then; ResponseString
		/// reads the WWW text instead.
		/// </summary>
		private byte[]						binaryBody;
		private int 						statusCode;
		private float						requestTime;
		private int							bodySize;

		private WWW completeRequest;

		public Dictionary<string, string> ResponseHeaders
		{
			get {
				return responseHeaders;	
			}
		}

		public int StatusCode
		{
			get {
				return statusCode;
			}
		}
		
		public float RequestTime
		{
			get {
				return requestTime;
			}
		}

		public int BodySize
		{
			get {
				return bodySize;
			}
		}

		public byte[] ResponseBytes
		{
			get {
				return binaryBody;	
			}
		}

		public string ResponseString
		{
			get {
				return BodyAsString();
			}
		}

		public WWW WWWRequest
		{
			get {
				return completeRequest;	
			}
		}

		public gtResponse(
            WWW completeRequest, 
            Dictionary<string, string> newHeaders, 
            string new_status, 
            float requestTime)
        {
			this.requestTime = requestTime;
			this.completeRequest = completeRequest;
			this.responseHeaders = newHeaders;
			// The status string passed in is not parsed. Without a "NULL" or "STATUS" header,
			// StatusCode stays 0 even for successful requests.
			string status_string = new_status;

			buildStatusDic();
			
			// android sends the status code in the headers under "NULL", other platforms under "STATUS".
			// The status string we get is from the www function.
			if (responseHeaders != null && (responseHeaders.ContainsKey("NULL") || responseHeaders.ContainsKey("STATUS"))) {
				// When both keys are present, the "NULL" entry wins.
				status_string = responseHeaders.ContainsKey("NULL") ? (string)responseHeaders["NULL"] : (string)responseHeaders["STATUS"];
				gtLogger.Log("web", "Android Status Code is: {0}", status_string);
				string[] statusParts = status_string.Split(' ');
				try
				{
					// The code is the second space-separated token. "HTTP/1.1 200 OK" gives 200,
					// and the timeout line from gtRequest, "HTTP/1.1 408 BAD", gives 408. If
					// parsing fails, statusCode stays 0.
					statusCode = Convert.ToInt32(statusParts[1]);
				}
				catch (OverflowException)
				{
					// These messages log the second token, the one that failed.
					gtLogger.LogWarning("web", "{0} is outside the range of the Int32 type.", statusParts[1]);
				}
				catch (FormatException)
				{
					gtLogger.LogWarning("web", "The {0} value '{1}' is not in a recognizable format.", 
						statusParts[1].GetType().Name, statusParts[1]);
				}
			}
		}

		public void SetBodyData(byte[] binaryBody) {
			// A null array is ignored, so any earlier body and size are kept.
			if (binaryBody != null) {
				this.binaryBody = binaryBody;
				bodySize		= 1 * binaryBody.Length;
			}
		}

		public string GetStatusString() {
			
			string errorString;
			// TryGetValue leaves errorString null for codes missing from the table; for example,
			// 418 yields "Unknown Status Code 418".
			statusMessage.TryGetValue(statusCode, out errorString);
			
			if (string.IsNullOrEmpty(errorString)) {
				return string.Format("Unknown Status Code {0}", statusCode);	
			}
			
			return errorString;
		}

		public string headersToString() {
			
			string headerResponse = "HEADERS START:\n";
			
			if (responseHeaders != null) {
				headerResponse = headerResponse + "HEADER COUNT: = " 
					+ Convert.ToString(responseHeaders.Count);
				// One header A with value b yields "HEADERS START:\nHEADER COUNT: = 1\nA => b\nEND
				// OF HEADERS". Empty or null keys and values print as NULL-KEY and NULL-VALUE.
				foreach (KeyValuePair<string, string> kvp in responseHeaders) {
					if (kvp.Key != null && kvp.Key.Length != 0) {
						headerResponse = headerResponse + '\n' + kvp.Key;
					} else {
						headerResponse = headerResponse + "\nNULL-KEY";
					}
					
					if (kvp.Value != null && kvp.Value.Length != 0) {
						headerResponse = headerResponse + " => " + kvp.Value;
					} else {
						headerResponse = headerResponse + " =>  NULL-VALUE";
					}
				}
				headerResponse = headerResponse + "\nEND OF HEADERS";
			} else {
				headerResponse = headerResponse + " NO HEADERS OR NULL HEADERS";
			}
			
			return headerResponse;
		}

		private string BodyAsString() {
			// Never returns null: a missing request or empty text gives an empty string.
			if ((completeRequest != null)  && 
			    (!String.IsNullOrEmpty(completeRequest.text))) {
				return completeRequest.text;
			} else {
				return string.Empty;	
			}
		}

		private void buildStatusDic() {

			// Rebuilt on every construction. The table covers codes 0, 100, 200, 400, 403, 404,
			// 405, 408 and 500.
			statusMessage = new Dictionary<int, string>();
			
			statusMessage.Add((int)0, "Your WWW request was never sent. This might be due to no internet connection");
			statusMessage.Add((int)100, "Server sent contnue.");
			statusMessage.Add((int)200, "No error. Everything is OK");
			statusMessage.Add((int)400, "There was a problem with the request body.");
			statusMessage.Add((int)403, "The request failed a security check. This is typically a a bad hash or bad/missing headers. A bad/missing/mismatched salt can also cause this error.");
			statusMessage.Add((int)404, "Some required information was not found.");
			statusMessage.Add((int)405, "The function does not exist.");
			statusMessage.Add((int)408, "Your request timed out.");
			statusMessage.Add((int)500, "There was an internal server error.");

		}
	}
}
