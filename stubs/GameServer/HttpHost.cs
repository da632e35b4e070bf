// Stand-in for the game's server (not the game's code): a minimal HTTP/1.1 listener on 127.0.0.1.
// It is written on a plain TcpListener because the client's error replies carry raw protobuf bytes
// in the ERRORBYTES header, which the framework HTTP servers refuse to send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
	/// <summary>
	/// One request as read from the socket. Header names are matched without regard to case.
	/// </summary>
	public sealed class HttpRequestData
	{
		public string Method;
		public string Path;
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body = new byte[0];
	}

	/// <summary>
	/// One reply; header values are sent as Latin-1, byte for byte.
	/// </summary>
	public sealed class HttpReply
	{
		public int Status = 200;
		public string ContentType = "application/octet-stream";
		public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
		public byte[] Body = new byte[0];
	}

	/// <summary>
	/// Accepts connections on 127.0.0.1:port and answers each request through the handler, one
	/// request per connection.
	/// </summary>
	public sealed class HttpHost
	{
		private readonly TcpListener _listener;
		private readonly Func<HttpRequestData, HttpReply> _handler;
		private Thread _acceptThread;
		private volatile bool _running;

		public HttpHost(int port, Func<HttpRequestData, HttpReply> handler)
		{
			_listener = new TcpListener(IPAddress.Loopback, port);
			_handler = handler;
		}

		public int Port
		{
			get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
		}

		public void Start()
		{
			_listener.Start();
			_running = true;
			_acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer.Accept" };
			_acceptThread.Start();
		}

		public void Stop()
		{
			_running = false;
			_listener.Stop();
		}

		private void AcceptLoop()
		{
			while (_running)
			{
				TcpClient client;
				try
				{
					client = _listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(_ => Serve(client));
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					HttpRequestData request = Read(stream);
					if (request == null)
						return;
					HttpReply reply;
					try
					{
						reply = _handler(request);
					}
					catch (Exception e)
					{
						Console.WriteLine("GameServer: " + request.Method + " " + request.Path + " failed: " + e);
						reply = new HttpReply { Status = 500 };
					}
					Write(stream, reply, request.Method == "HEAD");
				}
				catch (IOException)
				{
				}
			}
		}

		private static HttpRequestData Read(Stream stream)
		{
			// The head ends at the first empty line.
			MemoryStream head = new MemoryStream();
			uint last4 = 0;
			while (last4 != 0x0D0A0D0A)
			{
				int b = stream.ReadByte();
				if (b < 0)
					return null;
				head.WriteByte((byte)b);
				last4 = (last4 << 8) | (uint)b;
			}
			string[] lines = Encoding.Latin1.GetString(head.ToArray()).Split("\r\n");
			string[] requestLine = lines[0].Split(' ');
			if (requestLine.Length < 2)
				return null;
			HttpRequestData request = new HttpRequestData();
			request.Method = requestLine[0].ToUpperInvariant();
			string target = requestLine[1];
			int query = target.IndexOf('?');
			request.Path = Uri.UnescapeDataString(query >= 0 ? target.Substring(0, query) : target);
			for (int i = 1; i < lines.Length; i++)
			{
				int colon = lines[i].IndexOf(':');
				if (colon > 0)
					request.Headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
			}
			string length;
			if (request.Headers.TryGetValue("Content-Length", out length))
			{
				byte[] body = new byte[int.Parse(length)];
				int read = 0;
				while (read < body.Length)
				{
					int n = stream.Read(body, read, body.Length - read);
					if (n <= 0)
						return null;
					read += n;
				}
				request.Body = body;
			}
			return request;
		}

		private static void Write(Stream stream, HttpReply reply, bool headOnly)
		{
			StringBuilder head = new StringBuilder();
			head.Append("HTTP/1.1 ").Append(reply.Status).Append(' ').Append(ReasonPhrase(reply.Status)).Append("\r\n");
			head.Append("Content-Type: ").Append(reply.ContentType).Append("\r\n");
			head.Append("Content-Length: ").Append(reply.Body.Length).Append("\r\n");
			head.Append("Connection: close\r\n");
			foreach (KeyValuePair<string, string> header in reply.Headers)
				head.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
			head.Append("\r\n");
			byte[] headBytes = Encoding.Latin1.GetBytes(head.ToString());
			stream.Write(headBytes, 0, headBytes.Length);
			if (!headOnly)
				stream.Write(reply.Body, 0, reply.Body.Length);
			stream.Flush();
		}

		private static string ReasonPhrase(int status)
		{
			switch (status)
			{
				case 200: return "OK";
				case 400: return "Bad Request";
				case 401: return "Unauthorized";
				case 404: return "Not Found";
				case 409: return "Conflict";
				default: return "Error";
			}
		}
	}
}
