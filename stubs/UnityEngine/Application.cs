// Stand-in for the Unity engine: Application, the device's paths, platform and levels.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>Paths, platform, language and level loading.</summary>
	public static class Application
	{
		/// <summary>Always true: the game runs in the player.</summary>
		public static bool isPlaying
		{
			get { return true; }
		}

		/// <summary>False: the stand-in answers as a device.</summary>
		public static bool isEditor
		{
			get { return false; }
		}

		/// <summary>DataFolder/persistent (made when asked for).</summary>
		public static string persistentDataPath
		{
			get { return Folder("persistent"); }
		}

		/// <summary>DataFolder/Data (made when asked for).</summary>
		public static string dataPath
		{
			get { return Folder("Data"); }
		}

		static string Folder(string name)
		{
			string path = Path.Combine(EnginePlayer.DataFolder, name);
			Directory.CreateDirectory(path);
			return path.Replace('\\', '/');
		}

		/// <summary>The device platform (Android).</summary>
		public static RuntimePlatform platform
		{
			get { return EnginePlayer.Platform; }
		}

		/// <summary>The device language (English).</summary>
		public static SystemLanguage systemLanguage
		{
			get { return SystemLanguage.English; }
		}

		/// <summary>Reachable through a local network.</summary>
		public static NetworkReachability internetReachability
		{
			get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		/// <summary>Frame rate wish; the host's loop sets the pace.</summary>
		public static int targetFrameRate { get; set; }

		/// <summary>Name of the last level loaded.</summary>
		public static string loadedLevelName
		{
			get { return EnginePlayer.LoadedLevelName; }
		}

		/// <summary>Index of the last level loaded.</summary>
		public static int loadedLevel
		{
			get { return EnginePlayer.LoadedLevel; }
		}

		/// <summary>Loads a level at the end of the frame: destroys what is not kept, then calls OnLevelWasLoaded. No scene content is made.</summary>
		public static void LoadLevel(string name)
		{
			EnginePlayer.RequestLevel(name, false);
		}

		/// <summary>Loads the level with this index.</summary>
		public static void LoadLevel(int index)
		{
			EnginePlayer.RequestLevel(EnginePlayer.LevelName(index), false);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return EnginePlayer.RequestLevel(levelName, false);
		}

		/// <summary>Loads a level without destroying anything.</summary>
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
		{
			return EnginePlayer.RequestLevel(levelName, true);
		}

		/// <summary>Every level can be loaded: the stand-in has no level content to wait for.</summary>
		public static bool CanStreamedLevelBeLoaded(string levelName)
		{
			return true;
		}

		/// <summary>Logs the URL; there is no browser.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}

		/// <summary>Logs the request; the host decides when to stop.</summary>
		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
		}
	}
}
