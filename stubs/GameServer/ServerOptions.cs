// Stand-in for the game's server (not the game's code): its command line and where it finds its
// files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
	/// <summary>
	/// --port N (0 picks a free port), --chat-port N, --settings &lt;system_settings.txt&gt; (the key segments the
	/// client signs with), --data &lt;folder&gt; (users.json), --root &lt;repository&gt; (found by
	/// walking up from the working and program folders when not given).
	/// </summary>
	public sealed class ServerOptions
	{
		public int Port = 5151;
		/// <summary>
		/// Port of the chat relay; -1 means the REST port + 1, so the chat URL in the static data
		/// stays the same from run to run.
		/// </summary>
		public int ChatPort = -1;
		public string SettingsFile;
		public string DataFolder = Path.Combine(Path.GetTempPath(), "GameServer");
		public string Root;
		public Action<string> Log = Console.WriteLine;

		public static ServerOptions Parse(string[] args)
		{
			ServerOptions options = new ServerOptions();
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": options.Port = int.Parse(args[i + 1]); break;
					case "--chat-port": options.ChatPort = int.Parse(args[i + 1]); break;
					case "--settings": options.SettingsFile = args[i + 1]; break;
					case "--data": options.DataFolder = args[i + 1]; break;
					case "--root": options.Root = args[i + 1]; break;
					default: throw new ArgumentException("unknown option " + args[i]);
				}
			}
			return options;
		}

		/// <summary>
		/// The repository folder that holds Game.
		/// </summary>
		public string RepositoryRoot
		{
			get { return FindRoot(); }
		}

		public string DataSourceFile
		{
			get { return Path.Combine(FindRoot(), "Game", "Data", "StaticData.json"); }
		}

		/// <summary>
		/// The one language file shipped under Resources/Localization.
		/// </summary>
		public string LocalizationFile
		{
			get { return Directory.GetFiles(Path.Combine(FindRoot(), "Game", "Resources", "Localization"), "*.csv").OrderBy(f => f).First(); }
		}

		/// <summary>
		/// The key segments joined A+C+B+F+E, as the client joins them; empty when unset.
		/// </summary>
		public string SecretKey()
		{
			Dictionary<string, string> settings = ReadSettings(SettingsFile);
			string key = string.Empty;
			foreach (string segment in new[] { "A", "C", "B", "F", "E" })
			{
				string value;
				if (settings.TryGetValue("KeySegment" + segment, out value))
					key += value;
			}
			return key;
		}

		/// <summary>
		/// A plain key=value file; a missing file gives no settings.
		/// </summary>
		public static Dictionary<string, string> ReadSettings(string file)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			if (file == null || !File.Exists(file))
				return settings;
			foreach (string line in File.ReadAllLines(file))
			{
				int equals = line.IndexOf('=');
				if (equals > 0)
					settings[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
			}
			return settings;
		}

		/// <summary>
		/// The folder this file was compiled from, inside the repository it belongs to.
		/// </summary>
		private static string SourceFolder([CallerFilePath] string sourceFile = "")
		{
			return Path.GetDirectoryName(sourceFile);
		}

		private string FindRoot()
		{
			if (Root != null)
				return Root;
			foreach (string start in new[] { Environment.CurrentDirectory, AppContext.BaseDirectory, SourceFolder() })
			{
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					if (File.Exists(Path.Combine(dir.FullName, "Game", "Data", "StaticData.json")))
						return Root = dir.FullName;
				}
			}
			throw new DirectoryNotFoundException("Game/Data/StaticData.json not found; pass --root <repository>");
		}
	}
}
