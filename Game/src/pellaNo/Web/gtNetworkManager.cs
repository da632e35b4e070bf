using System;

using UnityEngine;

using pellaNo.Objects;

namespace pellaNo.Web
{
	/// <summary>
	/// The framework's servers: the game server of debug and of live builds, the update check
	/// with the asset bundles it lists, the remote constants it sends, and the server of web
	/// builds, which the wb_* debug commands set up.
	/// </summary>
	public class gtNetworkManager : gtStaticComponent<gtNetworkManager>
	{
		[Serializable]
		public class ServerInfo
		{
			public string hostServer = string.Empty;
			public string gamePath = string.Empty;
		}

		public ServerInfo debugServer = new ServerInfo();
		public ServerInfo liveServer = new ServerInfo();
		public string updatePath = "/update";
		public string webBuildServerAddress = string.Empty;

		private gtRemoteConstantsMgr remoteConstantManager = new gtRemoteConstantsMgr();
		private gtUpdater updater = new gtUpdater();

		public gtRemoteConstantsMgr RemoteConstantManager
		{
			get { return remoteConstantManager; }
		}

		/// <summary>
		/// The game server's address for this build type.
		/// </summary>
		public string HostPath
		{
			get
			{
				ServerInfo server = gtApplication.GetApplicationBuildType() == gtApplication.EBuildType.Debug ? debugServer : liveServer;
				return "http://" + server.hostServer + server.gamePath;
			}
		}

		/// <summary>
		/// Asks the server which asset bundles and constants are current; the answer goes to the
		/// callback. False when the request could not be sent.
		/// </summary>
		public bool CheckForUpdates(gtUpdater.UpdaterCb callback)
		{
			return updater.Check(HostPath + updatePath, callback);
		}

		/// <summary>
		/// Number of asset bundles the last update check listed.
		/// </summary>
		public int BundleCount()
		{
			return updater.NeededBundles.Count;
		}

		/// <summary>
		/// Starts loading a listed bundle, from the cache when its version is there.
		/// </summary>
		public WWW LoadBundle(int index, out gtBundleDef bundleDef)
		{
			bundleDef = updater.NeededBundles[index];
			return WWW.LoadFromCacheOrDownload(bundleDef.url, bundleDef.version);
		}

		#region Debug commands
		public string DisplayWebBuildInformation(int commandName, string[] args)
		{
			return string.Format("Web build server: {0}\nfolder: {1}\nversion: {2}", webBuildServerAddress,
				PlayerPrefs.GetString("webBuildFolder"), PlayerPrefs.GetInt("webBuildVersion"));
		}

		/// <summary>
		/// wb_folder &lt;folder&gt;
		/// </summary>
		public string SetWebBuildFolder(int commandName, string[] args)
		{
			if (args.Length != 1)
			{
				return string.Format("Incorrect usage. {0} <folder>", commandName.UnHash());
			}
			PlayerPrefs.SetString("webBuildFolder", args[0]);
			PlayerPrefs.Save();
			return "Web build folder set to " + args[0];
		}

		/// <summary>
		/// wb_version &lt;version&gt;
		/// </summary>
		public string SetWebBuildVersion(int commandName, string[] args)
		{
			int version;
			if (args.Length != 1 || !int.TryParse(args[0], out version))
			{
				return string.Format("Incorrect usage. {0} <version>", commandName.UnHash());
			}
			PlayerPrefs.SetInt("webBuildVersion", version);
			PlayerPrefs.Save();
			return "Web build version set to " + version;
		}

		public string DisableWebBuildFolder(int commandName, string[] args)
		{
			PlayerPrefs.DeleteKey("webBuildFolder");
			PlayerPrefs.Save();
			return "Web build disabled";
		}
		#endregion
	}
}
