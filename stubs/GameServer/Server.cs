// Stand-in for the game's server (not the game's code). It answers the client on 127.0.0.1: the
// REST calls under /api/ (protobuf bodies through AppProtos' MySerializer, each reply signed with
// the HASH header), the static-data zip, the localization zip and the movies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using AppProtos;

namespace GameServer
{
	/// <summary>
	/// A refused call: the client gets a non-2xx reply whose ERRORBYTES header holds this Error.
	/// </summary>
	public sealed class ApiException : Exception
	{
		public readonly int Status;
		public readonly Error.ErrorMessage ErrorMessage;

		public ApiException(int status, Error.ErrorMessage message, string cause)
			: base(cause)
		{
			Status = status;
			ErrorMessage = message;
		}
	}

	public sealed partial class Server
	{
		public const string ContentPath = "/content/";

		private readonly ServerOptions _options;
		private readonly MySerializer _serializer = new MySerializer();
		private readonly byte[] _secretKey;
		private readonly Dictionary<string, KeyValuePair<Type, Func<object, object>>> _api = new Dictionary<string, KeyValuePair<Type, Func<object, object>>>();
		private HttpHost _http;
		[ThreadStatic]
		private static string _requestHost;

		public StaticContent Content { get; private set; }
		public UserStore Users { get; private set; }

		public Server(ServerOptions options)
		{
			_options = options;
			_secretKey = Encoding.UTF8.GetBytes(options.SecretKey());
			Content = new StaticContent(_serializer, options.DataSourceFile, options.LocalizationFile);
			Users = new UserStore(options.DataFolder);
			RegisterApi();
		}

		public int Port
		{
			get { return _http.Port; }
		}

		/// <summary>
		/// The port for the chat relay: --chat-port, else the REST port + 1.
		/// </summary>
		public int ChatPort
		{
			get { return _options.ChatPort >= 0 ? _options.ChatPort : Port + 1; }
		}

		public void Start()
		{
			_http = new HttpHost(_options.Port, Handle);
			_http.Start();
			StartOtherListeners();
			Log("GameServer: listening on http://127.0.0.1:" + Port + "/ (static data " + Content.StaticVersion + ", users in " + _options.DataFolder + ")");
		}

		public void Stop()
		{
			StopOtherListeners();
			_http.Stop();
		}

		/// <summary>
		/// Other services of the stand-in (e.g. a chat relay) start and stop here, beside the REST
		/// listener: a file of their own implements these in this partial class.
		/// </summary>
		partial void StartOtherListeners();
		partial void StopOtherListeners();

		/// <summary>
		/// HMAC-SHA256 of the body with the joined key segments, as lowercase hex.
		/// </summary>
		public string Hash(byte[] body)
		{
			return Convert.ToHexString(HMACSHA256.HashData(_secretKey, body)).ToLowerInvariant();
		}

		private void Post<TRequest>(string path, Func<TRequest, object> handler)
		{
			_api.Add(path, new KeyValuePair<Type, Func<object, object>>(typeof(TRequest), request => handler((TRequest)request)));
		}

		private HttpReply Handle(HttpRequestData request)
		{
			HttpReply reply;
			KeyValuePair<Type, Func<object, object>> api;
			request.Headers.TryGetValue("Host", out _requestHost);
			if (request.Method == "POST" && _api.TryGetValue(request.Path, out api))
				reply = HandleApi(request, api.Key, api.Value);
			else if (request.Method == "GET" || request.Method == "HEAD")
				reply = HandleContent(request.Path);
			else
				reply = new HttpReply { Status = 404 };
			Log("GameServer: " + request.Method + " " + request.Path + " -> " + reply.Status);
			return reply;
		}

		private HttpReply HandleApi(HttpRequestData request, Type requestType, Func<object, object> handler)
		{
			try
			{
				string hash;
				if (!request.Headers.TryGetValue("hash", out hash) || hash != Hash(request.Body))
					throw new ApiException(400, Error.ErrorMessage.MalformedPayload, "bad request hash");
				object message;
				try
				{
					message = _serializer.Deserialize(new MemoryStream(request.Body), null, requestType);
				}
				catch (Exception e)
				{
					throw new ApiException(400, Error.ErrorMessage.MalformedPayload, e.GetType().Name);
				}
				MemoryStream body = new MemoryStream();
				_serializer.Serialize(body, handler(message));
				return Signed(new HttpReply { ContentType = "application/x-protobuf", Body = body.ToArray() });
			}
			catch (ApiException e)
			{
				Error error = new Error();
				error.message = e.ErrorMessage;
				error.cause = e.Message;
				MemoryStream bytes = new MemoryStream();
				_serializer.Serialize(bytes, error);
				HttpReply reply = new HttpReply { Status = e.Status };
				reply.Headers.Add(new KeyValuePair<string, string>("ERRORBYTES", Encoding.Latin1.GetString(bytes.ToArray())));
				return Signed(reply);
			}
		}

		private HttpReply Signed(HttpReply reply)
		{
			reply.Headers.Add(new KeyValuePair<string, string>("HASH", Hash(reply.Body)));
			return reply;
		}

		/// <summary>
		/// Files under /content/: static/&lt;version&gt;.zip, locale/&lt;file&gt;.zip and
		/// assets/movies/*.mp4, assets/textures/*.png and the locations' bundles. Movies are blank placeholders (an
		/// empty MP4 header box), textures a blank 1x1 PNG header, location bundles empty ones.
		/// /update is the framework's update check (JSON): the server's time in seconds, and the
		/// unity bundles and remote constants it has, none beyond the data.
		/// </summary>
		private HttpReply HandleContent(string path)
		{
			byte[] body = null;
			if (path == "/update")
				body = Encoding.UTF8.GetBytes("{\"ts\":" + DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ",\"unity_bundles\":[],\"consts\":[]}");
			else if (path == ContentPath + "static/" + Content.StaticVersion + ".zip")
				body = Content.StaticDataZip;
			else if (path == ContentPath + "locale/" + Content.LocaleName + ".zip")
				body = Content.LocaleZip;
			else if (path.StartsWith(ContentPath + "assets/movies/") && path.EndsWith(".mp4"))
				body = new byte[] { 0, 0, 0, 16, (byte)'f', (byte)'t', (byte)'y', (byte)'p', (byte)'i', (byte)'s', (byte)'o', (byte)'m', 0, 0, 2, 0 };
			else if (path.StartsWith(ContentPath + "assets/textures/") && path.EndsWith(".png"))
				body = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 1, 0, 0, 0, 1, 8, 6, 0, 0, 0 };
			else if (Content.Table<Location>("Locations").Any(l => l.s3Asset != null && path == ContentPath + "assets/" + l.s3Asset.location))
				body = new byte[0];
			if (body == null)
				return new HttpReply { Status = 404 };
			return new HttpReply { Body = body };
		}

		/// <summary>
		/// The root the client reached this server at (its Host header), e.g.
		/// "http://127.0.0.1:5151/"; download URLs in replies start with it.
		/// </summary>
		private string BaseUrl
		{
			get { return "http://" + (string.IsNullOrEmpty(_requestHost) ? "127.0.0.1:" + Port : _requestHost) + "/"; }
		}

		private void Log(string line)
		{
			if (_options.Log != null)
				_options.Log(line);
		}
	}
}
