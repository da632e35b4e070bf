using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;

namespace pellaNo.Web
{
	/// <summary>
	/// A single-use request component. It destroys itself once its coroutine finishes, so build a
	/// new one for each request.
	/// </summary>
	public class gtRequest : MonoBehaviour {
		// HTTP version must always be 1.0
		const string VersionString 		= " HTTP/1.0";

		public enum RequestMethod : int {
			Get,
			Post,	
			Count
		};

        public delegate void CompletionCallback(gtResponse response);
        public delegate void ProgressCallback(gtRequest requestInProgress);

		// WWW request to server
		private WWW 								request;
		
		// collection of header values to be sent with request
		private Dictionary<string, string>			headers;

		// amount of time before the request times out
		private float 								timeOut;

		/// <summary>
		/// The MD5 hash of the request. Calculated from resource + salt + body + device id + app name + app version
		/// </summary>
		private string md5;

		/// <summary>
		/// The hash type utilized to create an md5 hash.
		/// </summary>
		private string md5Type;

        /// <summary>
        /// Our completion callback.
        /// </summary>
        public CompletionCallback CallOnComplete;

        /// <summary>
        /// The progress callback.
        /// </summary>
        public ProgressCallback CallOnProgress;

		// body data to send
		private string 								bodyData;

		// url host part
		private string 								host;
		
		// url resource part
		private string 								resource;

		// whether or use the default header format
		private bool 								useDefaultHeaders = true;

		// default to not using default url format
		private bool 								useDefaultUrl				= false;

		// our http request method
		private RequestMethod						reqMethod;

		// time for timeout
		private float 								launchTime;

        private int lastBytesDownloaded;

		public string BodyData {
			get { return bodyData; }
			set { bodyData = SetBodyData(value); }
		}

		public float Timeout {
			get { return timeOut; }
			set { timeOut = value; }
		}

		public string MD5 {
			get { return md5; }
			set { md5 = value; }
		}

		public string MD5Type {
			get { return md5Type; }
			set { md5Type = value; }
		}

		public bool UseDefaultHeaders {
			get { return useDefaultHeaders; }
			set { useDefaultHeaders = value; }
		}

		public bool UseDefaultUrl {
			get { return useDefaultUrl; }
			set { useDefaultUrl = value; }
		}

		public RequestMethod Method {
			get { return reqMethod; }
			set { reqMethod = value; }
		}

		public WWW WWWRequest {
			get { return request; }
		}

        public static gtRequest GetRequestGameObject(string objectName)
        {
            GameObject reqObj = new GameObject(objectName, typeof(gtRequest));
            return reqObj.GetComponent<gtRequest>();
        }

		/// <summary>
		/// Resets per-request state, including clearing both callbacks. Callbacks must therefore be
		/// attached after Init, never before.
		/// </summary>
		public void Init(float timeOut = 5, bool useDefaultUrl = true, bool useDefaultHeaders = true) {

			if (headers == null) {
				headers = new Dictionary<string, string>();
			}
            this.timeOut = timeOut;

            this.lastBytesDownloaded = 0;
            this.useDefaultHeaders = useDefaultHeaders;
            this.useDefaultUrl 		= useDefaultUrl;
			// Build types other than Debug, Release or Distribution leave host unset, and Send
			// then fails with kMalformedUrl.
			if (gtApplication.GetApplicationBuildType() == gtApplication.EBuildType.Debug) {
				host     = gtStaticComponent<gtNetworkManager>.Instance.debugServer.hostServer;
				resource = gtStaticComponent<gtNetworkManager>.Instance.debugServer.gamePath;
			} else if (gtApplication.GetApplicationBuildType() == gtApplication.EBuildType.Release ||
				           gtApplication.GetApplicationBuildType() == gtApplication.EBuildType.Distribution) {
				host = gtStaticComponent<gtNetworkManager>.Instance.liveServer.hostServer;
				resource = gtStaticComponent<gtNetworkManager>.Instance.liveServer.gamePath;
			}

            this.CallOnComplete = null;
            this.CallOnProgress = null;
		}

        /// <summary>
        /// Destroying the component also destroys its host GameObject, so the GameObject made for
        /// each request does not outlive it.
        /// </summary>
        public void OnDestroy()
        {
            StopAllCoroutines();
            if (request != null)
            {
                request.Dispose();
            }
            Destroy(gameObject);
        }
        
		public void AddHeader(string name, string val) {
			SendHeader(name, val);
		}

		public string GetUrl() {
			string fullUrl = String.Format(
				"{0}{1}", 
				host, 
				resource);

			return fullUrl;
		}

		/// <summary>
		/// Sets the URL. You MUST set the host string and can optionally set the resource string.
		/// </summary>
		/// <param name="url">URL.</param>
		public BlErrorCode SetUrl(string url) {
            url = url.Trim();
			string protocol;
			if (url.Contains("http://")) {
				url = url.Substring("http://".Length);
				protocol = "http://";
			} else if (url.Contains("https://")) {
				url = url.Substring("https://".Length);
				protocol = "https://";
			} else {
                gtLogger.LogError("web", "Url {0} is malformed.", url);
				return BlErrorCode.kMalformedUrl;
			}


            int resourcesIndex = url.IndexOf('/');
            if (resourcesIndex < 0)
            {
                host = protocol + url;
                resource = string.Empty;
            }
            else
            {
                host = protocol + url.Substring(0, resourcesIndex);
                resource = url.Substring(resourcesIndex);
            }
            
			return BlErrorCode.kSuccess;
		}

		/// <summary>
		/// Appends the URL. You must also set a host string with the SetUrl function before functioning.
		/// </summary>
		/// <param name="url">URL.</param>
		public BlErrorCode AppendUrl(string url) {
			
			// Appending needs the host and base path chosen in Init. After SetUrl with
			// useDefaultUrl false this is refused.
			if (!useDefaultUrl) {
                gtLogger.LogError("web", "Cannot append to a non-deafult Url.");
				return BlErrorCode.kMalformedUrl;
			}

            url = url.Trim();
			// This replaces the configured game path; callers that need it pass it in url. A
			// leading '/' on url is dropped so that "/msg/..." is not doubled.
			resource = '/' + url.TrimStart('/');
		
			return BlErrorCode.kSuccess;
		}

		/// <summary>
		/// Returns kSuccess only once the coroutine has started; CallOnComplete fires later, never
		/// during this call.
		/// </summary>
		public BlErrorCode Send(string salt = "") {

			if (gtGameManager.instance.disableNetwork) {
                gtLogger.LogWarning("web", "Network layer is disabled.");
				Destroy(this);
				return BlErrorCode.kBadOperation;
			}

            if (String.IsNullOrEmpty(host))
            {
                gtLogger.LogError("web", "No or bad URL");
                return BlErrorCode.kMalformedUrl;
            }

			// Checked before any header is added. A callback is needed because the coroutine calls
			// it unconditionally.
			if (CallOnComplete == null) {
                gtLogger.LogError("web", "No callback function set for this request! Set a callback before calling Execute");
				return BlErrorCode.kBadOperation;
			}

            // A repeated name replaces the earlier value, so these defaults replace a header of the
            // same name added with AddHeader.
            if (UseDefaultHeaders)
            {
                SendHeader("Host", GetHostHeader());
                SendHeader("Connection", "close");

                if (bodyData != null)
                {
                    // This is the UTF-8 byte count, matching the bytes sent.
                    SendHeader("Content-Length", System.Text.Encoding.UTF8.GetByteCount(bodyData));
                }
                else
                {
                    SendHeader("Content-Length", 0);
                }

                SendHeader("x-blammoapp-name", gtHelpers.GetAppName());
                SendHeader("x-blammoapp-version", gtHelpers.GetAppVersion());
                SendHeader("x-blammoapp-deviceid", Utilities.gtDevice.DeviceGUID);
                SendHeader("x-blammoapp-buildtype", gtHelpers.GetBuildType());
                SendHeader("x-blammoapp-os", gtHelpers.GetPlatform());
                SendHeader("x-blammoapp-region", Utilities.gtDevice.GetLanguageCode());
                SendHeader("x-blammoapp-language", Utilities.gtDevice.GetLanguageName());
                SendHeader("x-blammoapp-bundle", gtApplication.GetBundleId());
                SendHeader("x-solbetixApp-grp", Convert.ToString(gtHelpers.GetABGroup()));
                SendHeader("x-blammoapp-model", SystemInfo.deviceModel);
                SendHeader("User-Agent", "SolbetixHttp - " + gtHelpers.GetAppName() + " - " + gtHelpers.GetAppVersion());

                // The hash must be computed after BodyData is final. A POST with no body sets
                // "post" below, after the hash was taken without a body.
                calcRequestHash(GetUrl(), salt);
                SendHeader("x-blammoapp-md5", md5);
                SendHeader("x-blammoapp-ht", md5Type);
            }

            if (reqMethod == RequestMethod.Get)
            {
                gtLogger.Log("Web", "Sending gtRequest to URL {0} with method type GET", GetUrl());

                request = new WWW(GetUrl(), null, this.headers);
            }
            else if (reqMethod == RequestMethod.Post)
            {
                gtLogger.Log("Web", "Sending gtRequest to URL {0} with method type POST", GetUrl());

                if (bodyData == null)
                {
                    BodyData = "post";
                }

                byte[] data = System.Text.Encoding.UTF8.GetBytes(bodyData);
                request = new WWW(GetUrl(), data, this.headers);
            }
            else
            {
                gtLogger.LogError("web", BlErrorCode.kBadOperation, "Incorrect or no network method set");
                return BlErrorCode.kBadOperation;
            }

            // Recorded with unscaledTime, and the timeout test uses the same clock, so time scale
            // and pauses do not affect it.
            launchTime = Time.unscaledTime;
			StartCoroutine(WaitForRequest(request));

			return BlErrorCode.kSuccess;
		}
		
		IEnumerator WaitForRequest(WWW requestInProgress) {
			while (requestInProgress != null && !requestInProgress.isDone) {
                // Runs every frame while the request is in progress, reporting new bytes as they arrive.
                if (requestInProgress.bytesDownloaded > lastBytesDownloaded)
                {
                    lastBytesDownloaded = requestInProgress.bytesDownloaded;
                    if (CallOnProgress != null)
                    {
                        CallOnProgress(this);
                    }
                }

				// Evaluated every frame, so a request that stalls later still times out.
				if (Time.unscaledTime - launchTime > timeOut) {
					string status = "HTTP/1.1 408 BAD";
                    gtLogger.LogWarning("web", "Warning: gtRequest timed out");
					Dictionary<string, string> statusDic = new Dictionary<string, string>();
					statusDic.Add("STATUS", status);
					requestInProgress.Dispose();
					gtResponse response = new gtResponse(WWWRequest, statusDic, status, Time.unscaledTime - launchTime);
					CallOnComplete(response);
					Destroy(this);
					yield break;
				}

				yield return null;
			}

			yield return requestInProgress;

			if (requestInProgress != null && requestInProgress.isDone) {
				gtResponse response = new gtResponse(WWWRequest, requestInProgress.responseHeaders, requestInProgress.error, Time.unscaledTime - launchTime);
				CallOnComplete(response);
			} else {
                gtLogger.LogError("web", "ERROR: gtRequest ERROR. Something really bad happened.");
			}

			// Destroys only this component. Its OnDestroy then destroys the GameObject too.
			Destroy(this);
		}

        /// <summary>
        /// The server recomputes this hash from the same fields. Type "1" includes the body and "0"
        /// leaves it out, so the order of concatenation must match exactly.
        /// </summary>
        private void calcRequestHash(string url, string salt)
        {
            string requestStr;

            if (BodyData != null)
            {
                requestStr = resource + salt + BodyData + Utilities.gtDevice.DeviceGUID
                    + gtHelpers.GetAppName() + gtHelpers.GetAppVersion();

                md5Type = "1";

            }
            else
            {
                requestStr = resource + salt + Utilities.gtDevice.DeviceGUID
                    + gtHelpers.GetAppName() + gtHelpers.GetAppVersion();

                md5Type = "0";
            }
            md5 = Utilities.gtMd5.GetHash(requestStr);
        }

		private BlErrorCode SendHeader(string name, double value) {

			return SendHeader(name, Convert.ToString(value));
		}

		private BlErrorCode SendHeader(string name, int value) {
			
			return SendHeader(name, Convert.ToString(value));
		}

		private BlErrorCode SendHeader(string name, string value) {
			
			BlErrorCode ret = BlErrorCode.kSuccess;
			// Null name or value is logged and skipped, yet still reports success. Empty strings
			// return kBadOperation, and the callers ignore it.
			if (name != null && value != null)
			{
                if (name.Length == 0)
                {
                    return BlErrorCode.kBadOperation;
                }
                if (value.Length == 0)
                {
                    return BlErrorCode.kBadOperation;
                }
                headers[name] = value;
			}
			else
			{
                gtLogger.Log("web", "Ignoring bad header.");
			}
			
			return ret;
		}

		private string SetBodyData(string data) {
			// Null becomes empty, so BodyData is never null once assigned. A POST then carries an
			// empty body and a type "1" hash.
			bodyData = data ?? string.Empty;
			return bodyData;
		}

		private string GetHostHeader() {

			// strip the protocol from our host string
			string cleanedHostStr = host;

			if (host.Contains("http://")) {
				cleanedHostStr = host.Substring("http://".Length);
			} else if (host.Contains("https://")) {
				cleanedHostStr = host.Substring("https://".Length);
			}

			return cleanedHostStr;
		}
	}
}
