// Stand-in for the game's chat server (the Telbeto chat service), which can't be had. It speaks
// what the game's chat client (003 zenmetor.Telbeto.Telbeto) speaks: over TCP, one JSON object a
// line, {"type", "id", "body"}. It logs players in, keeps their nicknames and the rooms they
// join, and hands each text sent to a room to every member of it, the sender too. Nothing is
// kept on disk: a restart empties the rooms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
	public class ChatRelay
	{
		/// <summary>
		/// One client connection and the player logged in on it.
		/// </summary>
		private class Session
		{
			public StreamWriter writer;
			public string playerId;
			public readonly HashSet<string> rooms = new HashSet<string>();

			public void Send(string type, int? id, JsonObject body)
			{
				JsonObject frame = new JsonObject();
				frame["type"] = type;
				if (id.HasValue)
				{
					frame["id"] = id.Value;
				}
				frame["body"] = body;
				lock (writer)
				{
					try
					{
						writer.WriteLine(frame.ToJsonString());
					}
					catch (IOException)
					{
						// The reading side of this session sees the end and drops it.
					}
				}
			}
		}

		private readonly object sync = new object();
		private readonly Dictionary<string, string> nickNames = new Dictionary<string, string>();
		private readonly Dictionary<string, HashSet<Session>> rooms = new Dictionary<string, HashSet<Session>>();

		private TcpListener listener;

		/// <summary>
		/// Listens on address:port (port 0: any free one) on a background thread and returns the
		/// port.
		/// </summary>
		public int Start(IPAddress address, int port)
		{
			listener = new TcpListener(address, port);
			listener.Start();
			Thread accept = new Thread(Accept);
			accept.IsBackground = true;
			accept.Start();
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		/// <summary>
		/// Stops taking connections; those open end when their clients close them.
		/// </summary>
		public void Stop()
		{
			listener.Stop();
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Thread serve = new Thread(() => Serve(client));
					serve.IsBackground = true;
					serve.Start();
				}
			}
			catch (SocketException)
			{
				// Stop was called.
			}
			catch (ObjectDisposedException)
			{
			}
		}

		private void Serve(TcpClient client)
		{
			Session session = new Session();
			UTF8Encoding utf8 = new UTF8Encoding(false);
			session.writer = new StreamWriter(client.GetStream(), utf8);
			session.writer.AutoFlush = true;
			try
			{
				StreamReader reader = new StreamReader(client.GetStream(), utf8);
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					JsonNode frame = JsonNode.Parse(line);
					string type = (string)frame["type"];
					int id = (int)frame["id"];
					JsonObject reply = Handle(session, type, frame["body"].AsObject());
					session.Send(type.Replace("Request", "Response"), id, reply);
				}
			}
			catch (Exception)
			{
				// A broken connection or a line that is not JSON ends the session.
			}
			finally
			{
				lock (sync)
				{
					foreach (string room in session.rooms)
					{
						rooms[room].Remove(session);
					}
				}
				client.Close();
			}
		}

		private JsonObject Handle(Session session, string type, JsonObject body)
		{
			lock (sync)
			{
				if (type == "LoginRequest")
				{
					string playerId = (string)body["playerId"];
					if (string.IsNullOrEmpty(playerId))
					{
						return Failure("INVALID_PLAYERID");
					}
					session.playerId = playerId;
					JsonObject reply = Success();
					reply["playerInfo"] = PlayerInfo(playerId);
					return reply;
				}
				if (session.playerId == null)
				{
					return Failure("NOT_LOGGED_IN");
				}
				string roomName = (string)body["roomName"];
				if (type == "ChangeNickNameRequest")
				{
					string nickName = (string)body["newNickName"];
					if (string.IsNullOrEmpty(nickName))
					{
						return Failure("INVALID_PLAYERNAME");
					}
					nickNames[session.playerId] = nickName;
					return Success();
				}
				if (type == "JoinManagedRoomRequest")
				{
					if (!rooms.ContainsKey(roomName))
					{
						rooms[roomName] = new HashSet<Session>();
					}
					rooms[roomName].Add(session);
					session.rooms.Add(roomName);
					JsonObject reply = Success();
					reply["roomName"] = roomName;
					return reply;
				}
				if (type != "LeaveRoomRequest" && type != "SendRoomMessageRequest")
				{
					return Failure("INVALID_REQUEST_MESSAGE");
				}
				if (!session.rooms.Contains(roomName))
				{
					return Failure("PLAYER_NOT_JOINED_ROOM");
				}
				if (type == "LeaveRoomRequest")
				{
					session.rooms.Remove(roomName);
					rooms[roomName].Remove(session);
					JsonObject left = Success();
					left["roomName"] = roomName;
					return left;
				}
				foreach (Session member in rooms[roomName])
				{
					JsonObject notification = new JsonObject();
					notification["roomName"] = roomName;
					notification["message"] = (string)body["message"];
					notification["fromPlayerInfo"] = PlayerInfo(session.playerId);
					notification["timestamp"] = DateTime.UtcNow;
					member.Send("ReceiveRoomMessageNotification", null, notification);
				}
				return Success();
			}
		}

		private JsonObject PlayerInfo(string playerId)
		{
			string nickName;
			JsonObject info = new JsonObject();
			info["playerId"] = playerId;
			info["nickName"] = nickNames.TryGetValue(playerId, out nickName) ? nickName : string.Empty;
			return info;
		}

		private static JsonObject Success()
		{
			JsonObject reply = new JsonObject();
			reply["status"] = "SUCCESS";
			reply["errorType"] = "NO_ERROR";
			return reply;
		}

		private static JsonObject Failure(string errorType)
		{
			JsonObject reply = new JsonObject();
			reply["status"] = "FAILURE";
			reply["errorType"] = errorType;
			return reply;
		}
	}
}
