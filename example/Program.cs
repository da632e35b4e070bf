// The host example: it does the engine's part and no more. It sets the data folder, writes the
// game's settings file (server address and key segments) when it is absent, starts the server
// stand-in in this process, creates the GameObject "Boot" with the game's Boot component and runs
// frames until the game asks to load "loadscene" (or a frame limit), printing what the game logs;
// then it goes on into the main scene, making each level's objects as the game loads it (Levels),
// plays the commands read from standard input (Phone) and quits the app at their end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace Example
{
	public static class Program
	{
		/// <summary>
		/// Options: --data &lt;folder&gt; (the device's files and the server's users; kept between
		/// runs), --port N (used when the settings file is written), --frames N (the most frames the
		/// boot may take).
		/// </summary>
		public static int Main(string[] args)
		{
			string dataFolder = Path.Combine(Path.GetTempPath(), "game-example");
			int port = 5151;
			int maxFrames = 20000;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--data": dataFolder = Path.GetFullPath(args[i + 1]); break;
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--frames": maxFrames = int.Parse(args[i + 1]); break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}

			GameServer.Server server = StartServer(dataFolder, port);
			Console.WriteLine("Example: data folder " + dataFolder);

			string level = null;
			EnginePlayer.LevelLoadRequested += name => level = name;
			EnginePlayer.LevelLoaded += Levels.Make;
			new GameObject("Boot").AddComponent<Boot>();
			bool reached = EnginePlayer.RunUntil(() => level == "loadscene", maxFrames);

			Console.WriteLine(reached
				? "Example: the game asked to load \"loadscene\"; boot is done."
				: "Example: boot did not reach \"loadscene\" within " + maxFrames + " frames.");
			if (!reached)
			{
				server.Stop();
				return 1;
			}

			Phone.RunUntilIdle();
			Phone.Run(Console.In);
			EnginePlayer.Quit();
			server.Stop();
			return 0;
		}

		/// <summary>
		/// Points the engine at the data folder and the game's Resources, writes the settings file
		/// if absent and starts the server stand-in on the port that file names.
		/// </summary>
		public static GameServer.Server StartServer(string dataFolder, int port)
		{
			GameServer.ServerOptions options = new GameServer.ServerOptions();
			EnginePlayer.DataFolder = dataFolder;
			EnginePlayer.ResourcesFolders = new List<string> { Path.Combine(options.RepositoryRoot, "Game", "Resources") };

			string settingsFile = Path.Combine(dataFolder, "persistent", "system_settings.txt");
			WriteSettings(settingsFile, port);
			string serverUrl = GameServer.ServerOptions.ReadSettings(settingsFile)["ServerURL"];

			options.Port = int.Parse(serverUrl.Substring(serverUrl.LastIndexOf(':') + 1));
			options.SettingsFile = settingsFile;
			options.DataFolder = Path.Combine(dataFolder, "server");
			GameServer.Server server = new GameServer.Server(options);
			server.Start();
			return server;
		}

		/// <summary>
		/// ServerURL on this machine and random key segments, written once; later runs keep them.
		/// </summary>
		public static void WriteSettings(string settingsFile, int port)
		{
			if (File.Exists(settingsFile))
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
			List<string> lines = new List<string> { "ServerURL=127.0.0.1:" + port };
			foreach (string segment in new[] { "A", "B", "C", "E", "F" })
				lines.Add("KeySegment" + segment + "=" + Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant());
			File.WriteAllLines(settingsFile, lines);
		}
	}
}
