using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using GameServer;
using UnityEngine;

/// <summary>
/// Prepares the engine stand-in once per process: a fresh data folder, and the game's
/// system_settings.txt pointing at a free port on this machine with a signing key made now. The
/// game reads those settings once, so every test serves on Host and signs with Key. The game
/// loads its static data once a process too; every server serves the shipped data from DataRoot.
/// </summary>
public static class TestEngine
{
	// Items of the shipped static data (Game/Data/StaticData.json) the tests use.
	public const string ApartmentScene = "SantaBarbara_Apartment_normal";
	/// <summary>The coffee shop, inside the Santa Barbara street.</summary>
	public const string ClubScene = "SantaBarbara_RiseAndGrind_normal";
	public const int ClubId = 3;
	/// <summary>The quest the manager's call starts: its first goal is to be at her office, its second the office's task.</summary>
	public const string QuestName = "Meet the Manager";
	public const int QuestId = 4;
	public const string OfficeScene = "WestHollywood_ManagerOffice_normal";
	public const string OfficeTask = "sign_contract";
	/// <summary>The office's cost from another place (West Hollywood's).</summary>
	public const int OfficeCost = 100;
	/// <summary>The cash of the office goal's outcome, the task's reward and the quest's success.</summary>
	public const int QuestRewardCash = 30 + 20 + 50;
	/// <summary>The XP of the task goal's outcome and the quest's success (the task's own 10 may come before or after).</summary>
	public const int QuestRewardXp = 20 + 30;
	/// <summary>The XP of level 2.</summary>
	public const int LevelTwoXp = 100;

	static readonly object gate = new object();
	static bool prepared;

	/// <summary>The repository root for the server stand-in (ServerOptions.Root): it serves the shipped data.</summary>
	public static string DataRoot { get; private set; }

	/// <summary>"127.0.0.1:port", the game's ServerURL.</summary>
	public static string Host { get; private set; }

	/// <summary>The signing key: KeySegmentA + C + B + F + E.</summary>
	public static string Key { get; private set; }

	/// <summary>
	/// Prepares the engine and starts a server stand-in on Host, serving the shipped data, with its users in a
	/// new folder whose name starts with the prefix.
	/// </summary>
	public static Server StartServer(string prefix)
	{
		Prepare();
		Server server = new Server(new ServerOptions
		{
			Port = int.Parse(Host.Split(':')[1]),
			SettingsFile = Path.Combine(Application.persistentDataPath, "system_settings.txt"),
			DataFolder = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N")),
			Root = DataRoot,
			Log = null,
		});
		server.Start();
		return server;
	}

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
			DataRoot = new ServerOptions().RepositoryRoot;
		}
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
