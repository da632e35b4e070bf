using System;
using System.IO;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's start as the engine runs it: the Boot component against the server stand-in, from
/// the first state to the request to load "loadscene".
/// </summary>
public class ServerBootTests
{
	[Fact]
	public void BootLogsInTheServersUserAndRequestsLoadScene()
	{
		TestEngine.Prepare();
		ServerOptions options = new ServerOptions();
		options.Port = int.Parse(TestEngine.Host.Substring(TestEngine.Host.LastIndexOf(':') + 1));
		options.SettingsFile = Path.Combine(Application.persistentDataPath, "system_settings.txt");
		options.DataFolder = Path.Combine(EnginePlayer.DataFolder, "server");
		options.Log = null;
		options.Root = TestEngine.DataRoot;
		Server server = new Server(options);
		server.Start();
		string level = null;
		Action<string> onLevel = name => level = name;
		EnginePlayer.LevelLoadRequested += onLevel;
		try
		{
			new GameObject("Boot").AddComponent<Boot>();
			Assert.True(EnginePlayer.RunUntil(() => level == "loadscene", 3000));
		}
		finally
		{
			EnginePlayer.LevelLoadRequested -= onLevel;
			server.Stop();
		}

		// The player is the user the server made for this device.
		AppProtos.User stored = server.Users.Change(users => users.Single(u => u.User.id == PlayerLoginValues.Instance.UserId).User);
		Assert.Equal(stored.username, PlayerLoginValues.Instance.UserName);
		Assert.Equal(stored.id, PlayerPrefs.GetString("playerId"));
		Assert.Equal((long)stored.softCurrency, PlayerLoginValues.Instance.LoginMetrics.SoftCurrency);
		Assert.False(PlayerLoginValues.Instance.isFinalized);
	}
}
