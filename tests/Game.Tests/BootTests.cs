using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using AppProtos;
using UnityEngine;
using Xunit;

/// <summary>
/// The static-data machine and the REST sender, run on the engine stand-in against an HTTP
/// listener on TestEngine.Host.
/// </summary>
public class BootTests
{
	sealed class Reply
	{
		public int Status = 200;
		public byte[] Body = new byte[0];
		public string Hash;
	}

	sealed class Request
	{
		public string Path;
		public byte[] Body;
		public string Hash;
	}

	/// <summary>Answers each request with what the handler returns and records the requests in order.</summary>
	sealed class LocalServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly Func<Request, Reply> handler;
		readonly List<Request> requests = new List<Request>();

		public LocalServer(Func<Request, Reply> handler)
		{
			this.handler = handler;
			listener.Prefixes.Add("http://" + TestEngine.Host + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public List<Request> Requests
		{
			get { lock (requests) return requests.ToList(); }
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				// Each request is taken as it arrives, so requests sent together are all seen.
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		void Answer(HttpListenerContext context)
		{
			MemoryStream body = new MemoryStream();
			context.Request.InputStream.CopyTo(body);
			Request request = new Request { Path = context.Request.Url.AbsolutePath, Body = body.ToArray(), Hash = context.Request.Headers["hash"] };
			lock (requests) requests.Add(request);

			Reply reply = handler(request);
			try
			{
				context.Response.StatusCode = reply.Status;
				if (reply.Hash != null)
					context.Response.Headers["HASH"] = reply.Hash;
				context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
				context.Response.Close();
			}
			catch (ObjectDisposedException)
			{
				// The test ended and closed the listener while this request was answered.
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}

	/// <summary>Frames to wait at most; RunUntil stops as soon as the condition holds.</summary>
	const int Frames = 15000;

	const string SongPath = "/api/social/leaderboard/song";

	static List<Request> SongRequests(LocalServer server)
	{
		return server.Requests.Where(r => r.Path == SongPath).ToList();
	}

	static string Sign(string key, byte[] body)
	{
		return Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), body)).ToLowerInvariant();
	}

	static Reply Signed(object message, string key)
	{
		MemoryStream body = new MemoryStream();
		StaticDataManager.Instance.MySerializer.Serialize(body, message);
		return new Reply { Body = body.ToArray(), Hash = Sign(key, body.ToArray()) };
	}

	[Fact]
	public void StaticDataFailureIsReportedWithoutTheMachineBeingUpdated()
	{
		TestEngine.Prepare();
		using (LocalServer server = new LocalServer(request => new Reply { Status = 404 }))
		{
			int succeeded = 0;
			int failed = 0;
			StaticDataManager.Instance.DownloadStaticData("http://" + TestEngine.Host + "/missing.zip", "never-stored", () => succeeded++, () => failed++);

			Assert.True(EnginePlayer.RunUntil(() => failed > 0, Frames));
			Assert.Equal(0, succeeded);
		}
	}

	[Fact]
	public void StaticDataWithAbsentFilesIsReportedAsFailureOnly()
	{
		TestEngine.Prepare();
		int succeeded = 0;
		int failed = 0;
		// The stored version is asked for, so the machine loads the static-data folder, emptied first, as a
		// whole boot in this process (ServerBootTests) may have filled it.
		LocalStorageUtil.RemoveDir("staticData");
		StaticDataManager.Instance.DownloadStaticData("http://" + TestEngine.Host + "/never-fetched.zip", StaticDataManager.Instance.GetVersion(), () => succeeded++, () => failed++);

		Assert.Equal(1, failed);
		Assert.Equal(0, succeeded);
	}

	[Fact]
	public void RestCallsRunOneAtATimeAndOnlySignedRepliesAreAccepted()
	{
		TestEngine.Prepare();
		ManualResetEventSlim releaseFirst = new ManualResetEventSlim(false);
		int calls = 0;
		using (LocalServer server = new LocalServer(request =>
		{
			if (request.Path != SongPath)
				return new Reply { Status = 404 };
			int call = Interlocked.Increment(ref calls);
			if (call == 1)
				releaseFirst.Wait(20000);
			GetSongLeaderboardResponse response = new GetSongLeaderboardResponse();
			response.ranks.Add(new SongLeaderboardPosition { id = "song" + call });
			// The second reply is signed with another key.
			return Signed(response, call == 2 ? TestEngine.Key + "x" : TestEngine.Key);
		}))
		{
			NetworkRestCenter.Instance.RemoveAllRequests();
			Network.WELBEREXNetworkManager.Instance.host = TestEngine.Host;
			List<string> accepted = new List<string>();
			for (int i = 0; i < 3; i++)
				NetworkRestCenter.Instance.Execute(new RestGetSongLeaderboardEntries(r => accepted.Add(r.PayloadReply.ranks[0].id), null));

			// While the first reply is held back, the queued calls wait.
			Assert.True(EnginePlayer.RunUntil(() => SongRequests(server).Count == 1, Frames));
			EnginePlayer.RunUntil(() => false, 20);
			Assert.Single(SongRequests(server));

			releaseFirst.Set();
			Assert.True(EnginePlayer.RunUntil(() => accepted.Count == 2, Frames));
			Assert.Equal(new[] { "song1", "song3" }, accepted);
			Assert.All(SongRequests(server), r => Assert.Equal(Sign(TestEngine.Key, r.Body), r.Hash));
		}
	}

	[Fact]
	public void LoginReplyWithABadHashLeavesNoSessionForLaterCalls()
	{
		TestEngine.Prepare();
		using (LocalServer server = new LocalServer(request =>
		{
			UserLoginResponse response = new UserLoginResponse();
			response.payloadSecurity = new PayloadSecurity { userId = "someone", sessionKey = "unsigned-session" };
			return Signed(response, TestEngine.Key + "x");
		}))
		{
			NetworkRestCenter.Instance.RemoveAllRequests();
			Network.WELBEREXNetworkManager.Instance.host = TestEngine.Host;
			NetworkRestCenter.Instance.Execute(new RestLogin("someone", null, null, UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked, null, null));

			Assert.True(EnginePlayer.RunUntil(() => server.Requests.Count == 1 && NetworkRestCenter.Instance.FindActiveRequest(typeof(RestLogin)) == null, Frames));
			Assert.NotEqual("unsigned-session", NetworkRestCenter.Instance.CreateNewPayloadSecurity().sessionKey);
		}
	}
}
