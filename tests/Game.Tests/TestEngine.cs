using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using GameServer;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Prepares the engine stand-in once per process: a fresh data folder, and the game's
/// system_settings.txt pointing at a free port on this machine with a signing key made now. The
/// game reads those settings once, so every test serves on Host and signs with Key. The game
/// loads its static data once a process too, so every server serves the data under DataRoot.
/// </summary>
public static class TestEngine
{
	public const int ClubId = 2;
	public const int TravelCost = 40;
	public const string QuestName = "visit_home";
	public const int QuestId = 7001;
	public const int QuestRewardCash = 75;
	/// <summary>The XP of level 2 in the repository's static data.</summary>
	public const int QuestRewardXp = 100;
	public const int BodyItemId = 7101;
	public const int BodyCategoryId = 7102;
	public const int BodyItemPrice = 120;

	static readonly object gate = new object();
	static bool prepared;

	/// <summary>A repository root for the server stand-in (ServerOptions.Root) holding the test data.</summary>
	public static string DataRoot { get; private set; }

	/// <summary>"127.0.0.1:port", the game's ServerURL.</summary>
	public static string Host { get; private set; }

	/// <summary>The signing key: KeySegmentA + C + B + F + E.</summary>
	public static string Key { get; private set; }

	public static void Prepare()
	{
		lock (gate)
		{
			if (prepared)
				return;
			prepared = true;

			EnginePlayer.DataFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Application.persistentDataPath);

			Host = "127.0.0.1:" + FreePortPair();

			string a = Segment(), b = Segment(), c = Segment(), e = Segment(), f = Segment();
			Key = a + c + b + f + e;
			File.WriteAllLines(Path.Combine(Application.persistentDataPath, "system_settings.txt"), new[]
			{
				"ServerURL=" + Host,
				"KeySegmentA=" + a, "KeySegmentB=" + b, "KeySegmentC=" + c, "KeySegmentE=" + e, "KeySegmentF=" + f,
			});
			DataRoot = Path.Combine(EnginePlayer.DataFolder, "repository");
			WriteStaticData();
		}
	}

	/// <summary>
	/// The repository's static data with a club that costs soft currency to enter, a quest whose
	/// one goal is to be at the apartment, paying cash for the goal and cash and a level's XP for
	/// the quest, and a purchasable body item.
	/// </summary>
	static void WriteStaticData()
	{
		string source = new ServerOptions().RepositoryRoot;
		string data = Path.Combine(DataRoot, "003_pellaNo", "Data");
		string localization = Path.Combine(DataRoot, "003_pellaNo", "Resources", "Localization");
		Directory.CreateDirectory(data);
		Directory.CreateDirectory(localization);
		foreach (string file in Directory.GetFiles(Path.Combine(source, "003_pellaNo", "Resources", "Localization")))
			File.Copy(file, Path.Combine(localization, Path.GetFileName(file)));

		JObject staticData = JObject.Parse(File.ReadAllText(Path.Combine(source, "003_pellaNo", "Data", "StaticData.json")));
		((JArray)staticData["Costs"]).Add(JObject.FromObject(new { id = 9, type = "SoftCurrency", quantity = TravelCost }));
		((JArray)staticData["Locations"]).Add(JObject.FromObject(new { locationId = ClubId, asset = "club", locationName = "LOC_LOCATION_CLUB", levelReq = 1, costId = 9, s3Asset = new { location = "locations/club", crc = 0 } }));
		JObject reward = JObject.FromObject(new { rewardId = 1, type = "Cash", quantity = QuestRewardCash });
		JObject goal = JObject.FromObject(new { goalId = 7002, name = "go_home", type = "location", completionReq = 1, value1 = "apartment" });
		goal["outcome"] = new JObject { ["outcomeId"] = 1, ["rewards"] = new JArray(reward) };
		JObject quest = JObject.FromObject(new { id = QuestId, name = QuestName });
		quest["goals"] = new JArray(goal);
		JObject xp = JObject.FromObject(new { rewardId = 2, type = "XP", quantity = QuestRewardXp });
		quest["success"] = new JObject { ["outcomeId"] = 2, ["rewards"] = new JArray(reward.DeepClone(), xp) };
		((JArray)staticData["Quests"]).Add(quest);
		((JArray)staticData["BodyItems"]).Add(JObject.FromObject(new { id = BodyItemId, itemCategoryId = BodyCategoryId, softCurrencyValue = BodyItemPrice, isPurchasable = true }));
		File.WriteAllText(Path.Combine(data, "StaticData.json"), staticData.ToString());
	}

	/// <summary>
	/// A free port whose next port is free too: the server stand-in serves chat on port + 1.
	/// </summary>
	static int FreePortPair()
	{
		while (true)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			try
			{
				TcpListener next = new TcpListener(IPAddress.Loopback, port + 1);
				next.Start();
				next.Stop();
				return port;
			}
			catch (SocketException)
			{
			}
			finally
			{
				probe.Stop();
			}
		}
	}

	static string Segment()
	{
		return Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant();
	}
}
