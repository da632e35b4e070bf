using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// The chat client. It keeps one connection to the chat server at the host and port of the URL
	/// given to InitTelbeto, and speaks plain text over it: one JSON object a line,
	/// {"type": class name, "id": number, "body": the message's properties}. A reply carries the id
	/// of its request; a notification (ReceiveRoomMessageNotification) has none. Enums go as their
	/// names. A reading thread only queues the lines: Think, called once a frame, completes the
	/// waiting messages, runs the room-message callbacks and reports a lost connection, all on the
	/// game's thread.
	/// </summary>
	public class Telbeto
	{
		public delegate void LogMessageCallback(string messageText, LogLevel logLevel, int systemId);
		public delegate void DisconnectCallback(DisconnectReason reason, string description);
		public delegate void ExceptionCallback(Exception ex, List<StackFrame> stackFrames);
		public delegate void NotificationCallback(object notification);
		internal delegate void ReplyCallback(string body, ErrorType error);

		private static readonly JsonSerializerOptions JsonOptions = CreateJsonOptions();

		private static Telbeto _instance = null;

		public static Telbeto Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new Telbeto();
				}
				return _instance;
			}
		}

		/// <summary>
		/// A request waiting for its reply. failure is set for one that can't be sent; it
		/// completes at the next Think, never inside Send.
		/// </summary>
		private class Pending
		{
			public ReplyCallback reply;
			public double deadline;
			public ErrorType failure = ErrorType.NO_ERROR;
		}

		private readonly object _lock = new object();
		private readonly Stopwatch _clock = Stopwatch.StartNew();
		private readonly Dictionary<int, Pending> _pending = new Dictionary<int, Pending>();
		private readonly List<NotificationCallback> _roomMessageCallbacks = new List<NotificationCallback>();
		private int _nextId = 0;

		private string _gameId;
		private string _serverUrl;
		private string _storeName;
		private bool _logEnabled;
		private bool _catchExceptions;
		private LogMessageCallback _onLogMessage;
		private DisconnectCallback _onDisconnect;
		private ExceptionCallback _onException;

		// Shared with the reading thread, under _lock.
		private TcpClient _connection = null;
		private StreamWriter _writer = null;
		private readonly List<string> _unsent = new List<string>();
		private readonly Queue<string> _received = new Queue<string>();
		private string _lostDescription = null;
		private DisconnectReason _lostReason;

		/// <summary>
		/// The logged-in player; null before the first successful Login.
		/// </summary>
		public PlayerInfo playerInfo { get; private set; }

		/// <summary>
		/// Sets the client up; nothing is sent until Login. serverUrl is the chat server's URL, of
		/// which host and port are used. facebook is for a Facebook login, which this client does
		/// not make (the game passes none). logEnabled passes the client's log lines to
		/// onLogMessage; catchExceptions makes Think hand an exception thrown by a callback to
		/// onException instead of throwing it on.
		/// </summary>
		public void InitTelbeto(string gameId, FacebookWrapper facebook, LogMessageCallback onLogMessage, DisconnectCallback onDisconnect, ExceptionCallback onException, string serverUrl, string storeName, bool logEnabled, bool catchExceptions)
		{
			_gameId = gameId;
			_onLogMessage = onLogMessage;
			_onDisconnect = onDisconnect;
			_onException = onException;
			_serverUrl = serverUrl;
			_storeName = storeName;
			_logEnabled = logEnabled;
			_catchExceptions = catchExceptions;
		}

		/// <summary>
		/// Connects if not connected and logs the player in; onLogin(true) comes from Think once the
		/// server has accepted it, and playerInfo is then set.
		/// </summary>
		public void Login(string playerId, Action<bool> onLogin)
		{
			Connect();
			LoginMessage message = new LoginMessage(playerId, _gameId, _storeName);
			message.onResponse = delegate(LoginMessage loginMessage)
			{
				bool success = loginMessage.response.status == TelbetoResponseStatus.SUCCESS;
				if (success)
				{
					playerInfo = loginMessage.response.playerInfo;
				}
				onLogin(success);
			};
			message.Send(this, 0f);
		}

		/// <summary>
		/// onChanged(success, names the server suggests instead); on success playerInfo holds the
		/// new name.
		/// </summary>
		public void ChangeNickName(string oldNickName, string newNickName, Action<bool, List<string>> onChanged, float timeout)
		{
			ChangeNickNameMessage message = new ChangeNickNameMessage(oldNickName, newNickName);
			message.onResponse = delegate(ChangeNickNameMessage changeNickNameMessage)
			{
				bool success = changeNickNameMessage.response.status == TelbetoResponseStatus.SUCCESS;
				if (success)
				{
					playerInfo.nickName = newNickName;
				}
				onChanged(success, changeNickNameMessage.response.suggestedNames);
			};
			message.Send(this, timeout);
		}

		public void JoinManagedRoom(string playerId, string roomName, JoinManagedRoomMessage.OnResponse onJoined)
		{
			JoinManagedRoomMessage message = new JoinManagedRoomMessage(playerId, roomName);
			message.onResponse = onJoined;
			message.Send(this, 0f);
		}

		public void LeaveRoom(string roomName, LeaveRoomMessage.OnResponse onLeft, float timeout)
		{
			LeaveRoomMessage message = new LeaveRoomMessage(roomName);
			message.onResponse = onLeft;
			message.Send(this, timeout);
		}

		public void SendRoomMessage(string roomName, string text, SendRoomMessageMessage.OnResponse onSent, float timeout)
		{
			SendRoomMessageMessage message = new SendRoomMessageMessage(roomName, text);
			message.onResponse = onSent;
			message.Send(this, timeout);
		}

		/// <summary>
		/// callback gets each ReceiveRoomMessageNotification, as an object.
		/// </summary>
		public void AddReceiveRoomMessageCallback(NotificationCallback callback)
		{
			_roomMessageCallbacks.Add(callback);
		}

		public void RemoveReceiveRoomMessageCallback(NotificationCallback callback)
		{
			_roomMessageCallbacks.Remove(callback);
		}

		/// <summary>
		/// Runs on the game's thread once a frame: hands each line received to its message or to
		/// the room-message callbacks, reports a lost connection, then fails the requests that can't
		/// be answered any more (not sent, timed out, or cut off by the lost connection).
		/// </summary>
		public void Think()
		{
			List<string> lines = new List<string>();
			string lostDescription;
			DisconnectReason lostReason;
			lock (_lock)
			{
				while (_received.Count > 0)
				{
					lines.Add(_received.Dequeue());
				}
				lostDescription = _lostDescription;
				lostReason = _lostReason;
				if (lostDescription != null)
				{
					_lostDescription = null;
					_connection.Close();
					_connection = null;
					_writer = null;
					_unsent.Clear();
				}
			}

			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i];
				Run(delegate { Dispatch(line); });
			}

			// Requests sent from here on (e.g. a new Login from the disconnect callback) go on a new
			// connection and are not failed with the lost one.
			List<int> waiting = new List<int>(_pending.Keys);
			if (lostDescription != null)
			{
				Log("Telbeto: " + lostReason + ": " + lostDescription, LogLevel.LOG_LEVEL_WARN);
				if (_onDisconnect != null)
				{
					Run(delegate { _onDisconnect(lostReason, lostDescription); });
				}
			}

			double now = _clock.Elapsed.TotalSeconds;
			foreach (int id in waiting)
			{
				Pending pending;
				if (!_pending.TryGetValue(id, out pending))
				{
					continue;
				}
				ErrorType failure = pending.failure;
				if (failure == ErrorType.NO_ERROR && lostDescription != null)
				{
					failure = ErrorType.NOT_CONNECTED;
				}
				if (failure == ErrorType.NO_ERROR && pending.deadline > 0 && now >= pending.deadline)
				{
					failure = ErrorType.TIMEOUT;
				}
				if (failure != ErrorType.NO_ERROR)
				{
					_pending.Remove(id);
					Run(delegate { pending.reply(null, failure); });
				}
			}
		}

		/// <summary>
		/// Queues the request under a new id and writes it to the connection, or keeps it until the
		/// connection is made. Without a connection, or when valid is false, it is failed at the
		/// next Think.
		/// </summary>
		internal void Send(string type, AbstractTelbetoMessage request, bool valid, float timeout, ReplyCallback reply)
		{
			Pending pending = new Pending();
			pending.reply = reply;
			if (timeout > 0f)
			{
				pending.deadline = _clock.Elapsed.TotalSeconds + timeout;
			}
			int id = ++_nextId;
			_pending.Add(id, pending);

			if (!valid)
			{
				pending.failure = ErrorType.INVALID_PARAMETERS;
				return;
			}

			JsonObject frame = new JsonObject();
			frame["type"] = type;
			frame["id"] = id;
			frame["body"] = JsonSerializer.SerializeToNode(request, request.GetType(), JsonOptions);
			string line = frame.ToJsonString();
			lock (_lock)
			{
				if (_connection == null)
				{
					pending.failure = ErrorType.NOT_CONNECTED;
				}
				else if (_writer == null)
				{
					_unsent.Add(line);
				}
				else
				{
					try
					{
						_writer.WriteLine(line);
					}
					catch (IOException)
					{
						pending.failure = ErrorType.SEND_ERROR;
					}
				}
			}
			Log("Telbeto: sent " + type, LogLevel.LOG_LEVEL_DEBUG);
		}

		internal static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, JsonOptions);
		}

		private static JsonSerializerOptions CreateJsonOptions()
		{
			JsonSerializerOptions options = new JsonSerializerOptions();
			options.Converters.Add(new JsonStringEnumConverter());
			return options;
		}

		private void Connect()
		{
			TcpClient connection;
			lock (_lock)
			{
				if (_connection != null)
				{
					return;
				}
				connection = new TcpClient();
				_connection = connection;
			}
			Thread reader = new Thread(Read);
			reader.IsBackground = true;
			reader.Start(connection);
		}

		/// <summary>
		/// The reading thread: connects, writes what was sent meanwhile, then queues each line
		/// received until the connection ends, and leaves why for Think.
		/// </summary>
		private void Read(object state)
		{
			TcpClient connection = (TcpClient)state;
			DisconnectReason reason = DisconnectReason.CONNECTION_FAILED;
			string description = "closed by the server";
			try
			{
				Uri url = new Uri(_serverUrl);
				connection.Connect(url.Host, url.Port);
				connection.NoDelay = true;
				Stream stream = connection.GetStream();
				lock (_lock)
				{
					if (_connection != connection)
					{
						return;
					}
					_writer = new StreamWriter(stream, new UTF8Encoding(false));
					_writer.AutoFlush = true;
					for (int i = 0; i < _unsent.Count; i++)
					{
						_writer.WriteLine(_unsent[i]);
					}
					_unsent.Clear();
				}
				reason = DisconnectReason.CONNECTION_LOST;
				StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					lock (_lock)
					{
						_received.Enqueue(line);
					}
				}
			}
			catch (Exception ex)
			{
				description = ex.Message;
			}
			lock (_lock)
			{
				if (_connection == connection)
				{
					_lostReason = reason;
					_lostDescription = description;
				}
			}
		}

		/// <summary>
		/// A line with an id completes the request of that id (one that has already failed, e.g.
		/// by timeout, is dropped); a line without one is a notification.
		/// </summary>
		private void Dispatch(string line)
		{
			JsonNode frame = JsonNode.Parse(line);
			string type = (string)frame["type"];
			string body = frame["body"].ToJsonString();
			JsonNode id = frame["id"];
			if (id != null)
			{
				Pending pending;
				if (_pending.TryGetValue((int)id, out pending))
				{
					_pending.Remove((int)id);
					pending.reply(body, ErrorType.NO_ERROR);
				}
			}
			else if (type == typeof(ReceiveRoomMessageNotification).Name)
			{
				ReceiveRoomMessageNotification notification = FromJson<ReceiveRoomMessageNotification>(body);
				foreach (NotificationCallback callback in _roomMessageCallbacks.ToArray())
				{
					callback(notification);
				}
			}
			else
			{
				Log("Telbeto: unknown message " + type, LogLevel.LOG_LEVEL_WARN);
			}
		}

		private void Run(Action action)
		{
			if (!_catchExceptions)
			{
				action();
				return;
			}
			try
			{
				action();
			}
			catch (Exception ex)
			{
				Log("Telbeto: " + ex.Message, LogLevel.LOG_LEVEL_ERROR);
				if (_onException != null)
				{
					_onException(ex, new List<StackFrame>(new StackTrace(ex, true).GetFrames()));
				}
			}
		}

		private void Log(string text, LogLevel level)
		{
			if (_logEnabled && _onLogMessage != null)
			{
				_onLogMessage(text, level, (int)ServiceType.CHAT_SERVICE);
			}
		}
	}
}
