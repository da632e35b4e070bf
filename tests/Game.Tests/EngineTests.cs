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
/// The engine as the game runs through it: the game's coroutine-driven asset download over real HTTP.
/// </summary>
public class EngineTests
{
	/// <summary>
	/// J25: AssetManager.LoadAsset starts AssetProcess's coroutine on the AssetManagerUnity object; it
	/// yields the WWW until done. A 200 reaches the success callback with a bundle and keeps the asset
	/// in memory; a 404 and a refused connection reach the failure callback with DOWNLOAD_ERROR.
	/// </summary>
	[Fact]
	public void AssetManagerDownloadCallsSuccessOrFailure()
	{
		TestEngine.Prepare();
		int port = FreePort();
		using (HttpListener listener = new HttpListener())
		{
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			ThreadPool.QueueUserWorkItem(_ => Serve(listener));
			string root = "http://127.0.0.1:" + port;

			AssetProcess loaded = Load(root + "/bundles/hud.unity3d", true);
			Assert.NotNull(loaded.AssetBundle());
			Assert.True(loaded.IsDone());
			Assert.Same(loaded, AssetManager.Instance.LoadAsset(root + "/bundles/hud.unity3d", 0, null, null, null, true));

			Load(root + "/bundles/missing.unity3d", false);
			Assert.Equal(AssetManager.ErrorCodeType.DOWNLOAD_ERROR, AssetManager.Instance.ErrorCode);
			Load("http://127.0.0.1:" + FreePort() + "/bundles/hud.unity3d", false);
			Assert.Equal(AssetManager.ErrorCodeType.DOWNLOAD_ERROR, AssetManager.Instance.ErrorCode);
			listener.Stop();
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
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (Exception)
			{
				return;
			}
			bool found = context.Request.Url.AbsolutePath == "/bundles/hud.unity3d";
			byte[] body = Encoding.ASCII.GetBytes(found ? "bundle bytes" : "not found");
			context.Response.StatusCode = found ? 200 : 404;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
