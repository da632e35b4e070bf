using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

// The engine stand-in's player loop is one static world: tests that drive it must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine as the game runs through it: the game's coroutine-driven downloads over real HTTP.
/// </summary>
public class EngineTests
{
	/// <summary>
	/// AssetManager.LoadAsset starts AssetProcess's coroutine on the AssetManagerUnity object; it
	/// yields the WWW until done. A 200 reaches the success callback with a bundle and keeps the asset
	/// in memory; a 404 and a refused connection reach the failure callback with DOWNLOAD_ERROR.
	/// </summary>
	[Fact]
	public void AssetManagerDownloadCallsSuccessOrFailure()
	{
		string root;
		using (Listen(out root))
		{
			AssetProcess loaded = Load(root + "/bundles/hud.unity3d", true);
			Assert.NotNull(loaded.AssetBundle());
			Assert.True(loaded.IsDone());
			Assert.Same(loaded, AssetManager.Instance.LoadAsset(root + "/bundles/hud.unity3d", 0, null, null, null, true));

			Load(root + "/bundles/missing.unity3d", false);
			Assert.Equal(AssetManager.ErrorCodeType.DOWNLOAD_ERROR, AssetManager.Instance.ErrorCode);
			Load("http://127.0.0.1:" + FreePort() + "/bundles/hud.unity3d", false);
			Assert.Equal(AssetManager.ErrorCodeType.DOWNLOAD_ERROR, AssetManager.Instance.ErrorCode);
		}
	}

	/// <summary>
	/// Boot.DownloadZip (the localization zip of StateLoadLocalization) yields a WWW in a coroutine: the bytes
	/// of a 200 reach the success callback, a 404 reaches the failure callback with the url and the status.
	/// </summary>
	[Fact]
	public void BootDownloadZipCallsSuccessOrFailure()
	{
		string root;
		using (Listen(out root))
		{
			GameObject go = new GameObject("Boot");
			Boot boot = go.AddComponent<DownloadOnlyBoot>();

			byte[] received = null;
			string failedUrl = null, failure = null;
			boot.DownloadZip(root + "/bundles/hud.unity3d", b => received = b, (u, e) => failure = e);
			Assert.True(EnginePlayer.RunUntil(() => received != null || failure != null, 2000));
			Assert.Equal("bundle bytes", Encoding.ASCII.GetString(received));

			received = null;
			boot.DownloadZip(root + "/locale.zip", b => received = b, (u, e) => { failedUrl = u; failure = e; });
			Assert.True(EnginePlayer.RunUntil(() => received != null || failure != null, 2000));
			Assert.Null(received);
			Assert.EndsWith("/locale.zip", failedUrl);
			Assert.StartsWith("404", failure);
			UnityEngine.Object.DestroyImmediate(go);
		}
	}

	/// <summary>Boot without its Awake, so that no boot state machine starts.</summary>
	class DownloadOnlyBoot : Boot
	{
		void Awake()
		{
		}
	}

	/// <summary>Loads url (download only) and runs frames until a callback came; asserts which one.</summary>
	static AssetProcess Load(string url, bool success)
	{
		AssetProcess succeeded = null, failed = null;
		AssetManager.Instance.LoadAsset(url, 0, ap => succeeded = ap, ap => failed = ap, null, true);
		Assert.True(EnginePlayer.RunUntil(() => succeeded != null || failed != null, 2000));
		Assert.Equal(success, succeeded != null);
		return succeeded ?? failed;
	}

	/// <summary>Prepares the engine and serves the bundle (anything else 404) on a free port at root until disposed.</summary>
	static HttpListener Listen(out string root)
	{
		TestEngine.Prepare();
		root = "http://127.0.0.1:" + FreePort();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(root + "/");
		listener.Start();
		ThreadPool.QueueUserWorkItem(_ => Serve(listener));
		return listener;
	}

	static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	static void Serve(HttpListener listener)
	{
		try
		{
			while (listener.IsListening)
			{
				HttpListenerContext context = listener.GetContext();
				bool found = context.Request.Url.AbsolutePath == "/bundles/hud.unity3d";
				byte[] body = Encoding.ASCII.GetBytes(found ? "bundle bytes" : "not found");
				context.Response.StatusCode = found ? 200 : 404;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}
		catch (Exception)
		{
			// The listener was stopped.
		}
	}
}
