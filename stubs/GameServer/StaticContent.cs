// Stand-in for the game's server (not the game's code): builds what the server hands out as files.
// The static data comes from the JSON source Game/Data/StaticData.json and is turned into
// the .dat files the client's StaticDataSerializer reads (a 4-byte header, then Fixed32
// length-prefixed protobuf items) and zipped; OrderPackages, QuestLines and RandomNpcs are the
// server's own lists, which reach the client in replies and stay out of the zip. The localization
// zip holds one CSV file from Game/Resources/Localization.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using AppProtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using ProtoBuf;

namespace GameServer
{
	public sealed class StaticContent
	{
		/// <summary>
		/// Settings shared by the data source and the user file: enums by name, fields left out
		/// keep the proto defaults.
		/// </summary>
		public static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
		{
			Converters = { new StringEnumConverter() },
			NullValueHandling = NullValueHandling.Ignore,
		};

		/// <summary>
		/// Lists of the data source that only the server reads (store packages, random quest lines
		/// and random NPCs, which reach the client in replies); they are not put into the zip.
		/// </summary>
		private static readonly string[] ServerTables = { "OrderPackages", "QuestLines", "RandomNpcs" };

		private readonly MySerializer _serializer;
		private readonly Dictionary<string, IList> _tables = new Dictionary<string, IList>();
		private string _sourceVersion;
		private string _sourceText;

		public GameConstants GameConstants { get; private set; }

		/// <summary>
		/// GameConstants.staticDataVersion; sent as InitResponse.staticVersion.
		/// </summary>
		public string StaticVersion { get; private set; }

		public byte[] StaticDataZip { get; private set; }

		public string LocaleName { get; private set; }
		public int LocaleVersion { get; private set; }
		public byte[] LocaleZip { get; private set; }

		public StaticContent(MySerializer serializer, string dataSourceFile, string localizationFile)
		{
			_serializer = serializer;
			ReadStaticData(dataSourceFile);
			BuildZip();
			BuildLocale(localizationFile);
		}

		/// <summary>
		/// The items of one list file, e.g. Table&lt;Npc&gt;("Npcs"); empty when the source has none.
		/// </summary>
		public List<T> Table<T>(string fileName)
		{
			List<T> items = new List<T>();
			IList table;
			if (_tables.TryGetValue(fileName, out table))
			{
				foreach (object item in table)
					items.Add((T)item);
			}
			return items;
		}

		/// <summary>
		/// Points the client's chat at the server's chat relay (GameConstants.telbeToChatServerUrl).
		/// The static version gets a suffix from the URL and the data, so a client that cached other
		/// data downloads it again, and one that cached these keeps them.
		/// </summary>
		public void SetChatServerUrl(string url)
		{
			GameConstants.telbeToChatServerUrl = url;
			GameConstants.staticDataVersion = _sourceVersion + "-" + Convert.ToHexString(SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(url + _sourceText)), 0, 4).ToLowerInvariant();
			BuildZip();
		}

		private void ReadStaticData(string dataSourceFile)
		{
			_sourceText = File.ReadAllText(dataSourceFile);
			JObject source = JObject.Parse(_sourceText);
			JsonSerializer json = JsonSerializer.Create(JsonSettings);
			foreach (JProperty file in source.Properties())
			{
				// The file name is the type name with an "s" added; GameConstants alone is one object
				// and keeps its name.
				bool single = file.Value.Type == JTokenType.Object;
				string typeName = single ? file.Name : file.Name.Substring(0, file.Name.Length - 1);
				Type type = typeof(GameConstants).Assembly.GetType("AppProtos." + typeName, true);
				IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
				if (single)
					items.Add(file.Value.ToObject(type, json));
				else
					foreach (JToken item in (JArray)file.Value)
						items.Add(item.ToObject(type, json));
				_tables[file.Name] = items;
			}
			GameConstants = (GameConstants)_tables["GameConstants"][0];
			_sourceVersion = GameConstants.staticDataVersion;
		}

		private void BuildZip()
		{
			MemoryStream zipBytes = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(zipBytes, ZipArchiveMode.Create, true))
			{
				foreach (KeyValuePair<string, IList> table in _tables)
				{
					if (Array.IndexOf(ServerTables, table.Key) >= 0)
						continue;
					using (Stream entry = zip.CreateEntry(table.Key + ".dat").Open())
						entry.Write(WriteDat(table.Value.GetType().GetGenericArguments()[0], table.Value));
				}
			}
			StaticDataZip = zipBytes.ToArray();
			StaticVersion = GameConstants.staticDataVersion;
		}

		/// <summary>
		/// The header holds the item count, little-endian; the client skips it.
		/// </summary>
		private byte[] WriteDat(Type type, IList items)
		{
			MemoryStream dat = new MemoryStream();
			dat.Write(BitConverter.GetBytes(items.Count), 0, 4);
			foreach (object item in items)
				_serializer.SerializeWithLengthPrefix(dat, item, type, PrefixStyle.Fixed32, 0);
			return dat.ToArray();
		}

		private void BuildLocale(string localizationFile)
		{
			byte[] csv = File.ReadAllBytes(localizationFile);
			LocaleName = Path.GetFileNameWithoutExtension(localizationFile);
			// The version follows the content, so a changed file is fetched again by the client.
			LocaleVersion = BitConverter.ToInt32(SHA256.HashData(csv), 0) & int.MaxValue;
			MemoryStream zipBytes = new MemoryStream();
			using (ZipArchive zip = new ZipArchive(zipBytes, ZipArchiveMode.Create, true))
			using (Stream entry = zip.CreateEntry(Path.GetFileName(localizationFile)).Open())
				entry.Write(csv);
			LocaleZip = zipBytes.ToArray();
		}
	}
}
