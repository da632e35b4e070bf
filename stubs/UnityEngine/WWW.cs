// Stand-in for the Unity engine: WWW, a real HTTP GET/POST through HttpClient (or a file:// read), finished in the background.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>An HTTP request started on construction; yield it in a coroutine to wait until isDone.</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { ResponseHeaderEncodingSelector = (name, request) => Encoding.Latin1 });

		static int running;
		readonly string requestUrl;
		volatile bool done;
		string failure;
		byte[] body = new byte[0];
		Dictionary<string, string> headers = new Dictionary<string, string>();
		AssetBundle bundle;

		/// <summary>GET of url.</summary>
		public WWW(string url) : this(url, null, null)
		{
		}

		/// <summary>POST of postData with the headers (a GET when postData is null).</summary>
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			requestUrl = url;
			Interlocked.Increment(ref running);
			Task.Run(() => Fetch(url, postData, headers));
		}

		/// <summary>A GET of url; there is no cache, the version and crc are not checked.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc = 0)
		{
			return new WWW(url);
		}

		async Task Fetch(string url, byte[] postData, Dictionary<string, string> requestHeaders)
		{
			try
			{
				if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					body = File.ReadAllBytes(new Uri(url).LocalPath);
					return;
				}
				HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				if (requestHeaders != null)
				{
					foreach (KeyValuePair<string, string> h in requestHeaders)
					{
						if (request.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
						{
							request.Content.Headers.Remove(h.Key);
							request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
						}
						else
						{
							request.Headers.TryAddWithoutValidation(h.Key, h.Value);
						}
					}
				}
				using (HttpResponseMessage response = await client.SendAsync(request))
				{
					Dictionary<string, string> received = new Dictionary<string, string>();
					received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
					// An Android device also gives the status line under the key "NULL".
					received["NULL"] = received["STATUS"];
					// Raw values (decoded as Latin-1), not parsed: a header may carry binary bytes.
					foreach (KeyValuePair<string, HeaderStringValues> h in response.Headers.NonValidated)
						received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					foreach (KeyValuePair<string, HeaderStringValues> h in response.Content.Headers.NonValidated)
						received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					body = await response.Content.ReadAsByteArrayAsync();
					headers = received;
					if (!response.IsSuccessStatusCode)
						failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
			finally
			{
				done = true;
				Interlocked.Decrement(ref running);
			}
		}

		/// <summary>True while a request has not ended, whether or not a coroutine yields it.</summary>
		internal static bool AnyRunning
		{
			get { return running > 0; }
		}

		/// <summary>The requested URL.</summary>
		public string url
		{
			get { return requestUrl; }
		}

		/// <summary>Whether the request has ended (with or without error).</summary>
		public bool isDone
		{
			get { return done; }
		}

		/// <summary>0 until done, then 1.</summary>
		public float progress
		{
			get { return done ? 1f : 0f; }
		}

		/// <summary>Null on success; the status ("404 Not Found") on a non-2xx reply, or the failure's message.</summary>
		public string error
		{
			get { return done ? failure : null; }
		}

		/// <summary>The reply body.</summary>
		public byte[] bytes
		{
			get { return done ? body : new byte[0]; }
		}

		/// <summary>The reply body as UTF-8 text.</summary>
		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}

		/// <summary>Bytes received so far.</summary>
		public int bytesDownloaded
		{
			get { return bytes.Length; }
		}

		/// <summary>Reply headers, names upper-cased, with the status line under "STATUS" (and "NULL", as on Android).</summary>
		public Dictionary<string, string> responseHeaders
		{
			get { return done ? headers : new Dictionary<string, string>(); }
		}

		/// <summary>After a download without error, a bundle with no assets (the stand-in cannot read real ones); else null.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && done && failure == null)
					bundle = new AssetBundle { name = requestUrl };
				return done && failure == null ? bundle : null;
			}
		}

		public void Dispose()
		{
		}
	}
}
