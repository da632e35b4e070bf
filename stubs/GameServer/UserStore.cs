// Stand-in for the game's server (not the game's code): the users it keeps, with their sessions,
// saved as JSON in users.json under the server's data folder so a later run finds them again.
using System;
using System.Collections.Generic;
using System.IO;
using AppProtos;
using Newtonsoft.Json;

namespace GameServer
{
	/// <summary>
	/// What the server keeps for one player: the device that made it, the session of its last
	/// login, linked social ids and the User proto itself.
	/// </summary>
	public sealed class UserRecord
	{
		public string UnityId;
		public string SessionKey;
		public ulong SyncSeq;
		public string GooglePlayId;
		public string FacebookId;
		public string GameCenterId;
		public string VideoDay;
		public int VideosWatchedToday;
		/// <summary>The league (id) the player was last told of reaching.</summary>
		public int League;
		public User User;
		/// <summary>The NPCs (ids) the player added as contacts.</summary>
		public List<uint> NpcContacts = new List<uint>();
		/// <summary>The songs the player recorded (the song chart's entries).</summary>
		public List<SongLeaderboardPosition> Songs = new List<SongLeaderboardPosition>();
	}

	public sealed class UserStore
	{
		private readonly string _file;
		private readonly List<UserRecord> _records;
		private readonly object _lock = new object();

		public UserStore(string dataFolder)
		{
			Directory.CreateDirectory(dataFolder);
			_file = Path.Combine(dataFolder, "users.json");
			_records = File.Exists(_file)
				? JsonConvert.DeserializeObject<List<UserRecord>>(File.ReadAllText(_file), StaticContent.JsonSettings)
				: new List<UserRecord>();
		}

		/// <summary>
		/// Every call that reads or changes users runs inside this lock, then the file is saved.
		/// </summary>
		public T Change<T>(Func<List<UserRecord>, T> change)
		{
			lock (_lock)
			{
				T result = change(_records);
				File.WriteAllText(_file, JsonConvert.SerializeObject(_records, Formatting.Indented, StaticContent.JsonSettings));
				return result;
			}
		}
	}
}
