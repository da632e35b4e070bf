using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Prepares the engine stand-in once per process: a fresh data folder, and the game's
/// system_settings.txt pointing at a free port on this machine with a signing key made now. The
/// game reads those settings once, so every test serves on Host and signs with Key.
/// </summary>
public static class TestEngine
{
	static readonly object gate = new object();
	static bool prepared;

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
