using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ProtoBuf;
using AppProtos;
using UnityEngine;

public sealed class NetworkRestCenter
{
	private static readonly NetworkRestCenter instance = new NetworkRestCenter();
	private NetworkRestCenter()
	{
		// The key parts are joined in the order A, C, B, F, E; changing the order changes the key.
		secretKey = new KeySegmentA().Value + new KeySegmentC().Value + new KeySegmentB().Value + new KeySegmentF().Value + new KeySegmentE().Value;
		for (int i = 0; i < workers.Length; i++)
		{
			GameObject go = new GameObject("NetWorker" + i);
			workers[i] = go.AddComponent<NetworkRestWorker>();
			workers[i].SetLists(ref idleWorkers, ref busyWorkers);
			// Workers survive scene loads, since the singleton holding them lives for the whole
			// process.
			UnityEngine.Object.DontDestroyOnLoad(workers[i]);
			idleWorkers.Add(workers[i]);
		}

		string devBackendHost = PlayerPrefs.GetString("DEV_BACKEND_HOST");
		// A non-empty DEV_BACKEND_HOST preference overrides the default content host.
		if (devBackendHost != null && devBackendHost.Length > 0)
			contentHost = devBackendHost;
	}

	public static NetworkRestCenter Instance
	{
		get
		{
			return instance;
		}
	}

	private string contentHost = "content.backend.example:8080/app_content";
	public string ContentHost
	{
		get
		{
			return contentHost;
		}
		set
		{
			// Null or empty values are ignored, so the host is never cleared.
			if (!string.IsNullOrEmpty(value))
				contentHost = value;
		}
	}

	private const int WORKER_COUNT = 1;
	private NetworkRestWorker[] workers = new NetworkRestWorker[WORKER_COUNT];
	private List<NetworkRestWorker> idleWorkers = new List<NetworkRestWorker>(WORKER_COUNT);
	private List<NetworkRestWorker> busyWorkers = new List<NetworkRestWorker>(WORKER_COUNT);
	private AppProtos.PayloadSecurity payloadSecurity;
	private string secretKey = "SECRET_KEY_PLACEHOLDER";
	private const int CALL_QUEUE_CAPACITY = 5;
	private Queue<NetworkRestCall> callQueue = new Queue<NetworkRestCall>(CALL_QUEUE_CAPACITY);

	/// <summary>
	/// The REST root: "http://" and the host set on WELBEREXNetworkManager.
	/// </summary>
	public string SERVER_URL
	{
		get
		{
			return "http://" + Network.WELBEREXNetworkManager.Instance.host;
		}
	}

	/// <summary>
	/// Queues the call. Calls run one at a time in the order queued: an idle worker takes the call
	/// at once, otherwise the next worker released takes it.
	/// </summary>
	public void Execute(NetworkRestCall restCall)
	{
		callQueue.Enqueue(restCall);
		AllocateNextCall();
	}

	/// <summary>
	/// Called by a worker once it is back on the idle list.
	/// </summary>
	public void OnWorkerReleased()
	{
		AllocateNextCall();
	}

	private void AllocateNextCall()
	{
		if (callQueue.Count > 0 && idleWorkers.Count > 0)
		{
			NetworkRestWorker worker = idleWorkers[0];
			idleWorkers.RemoveAt(0);
			busyWorkers.Add(worker);
			worker.Allocate(callQueue.Dequeue());
		}
	}

	/// <summary>
	/// A queued or running call of this type, or null when there is none.
	/// </summary>
	public NetworkRestCall FindActiveRequest(Type callType)
	{
		foreach (NetworkRestCall restCall in callQueue)
		{
			if (restCall.GetType() == callType)
				return restCall;
		}
		for (int i = 0; i < busyWorkers.Count; i++)
		{
			if (busyWorkers[i].RestCall != null && busyWorkers[i].RestCall.GetType() == callType)
				return busyWorkers[i].RestCall;
		}
		return null;
	}

	/// <summary>
	/// Drops the queued calls and stops the running ones, whose callbacks are then never called.
	/// </summary>
	public void RemoveAllRequests()
	{
		callQueue.Clear();
		foreach (NetworkRestWorker worker in busyWorkers.ToArray())
		{
			worker.Abort();
			worker.StopAllCoroutines();
			worker.Release();
		}
	}

	/// <summary>
	/// Lowercase hex of the HMAC-SHA256 of the whole stream, whatever its position, keyed with the
	/// UTF-8 bytes of the secret key. Requests carry it in their "hash" header, replies in "HASH".
	/// </summary>
	public string Hash(ref MemoryStream stream)
	{
		byte[] hash;
		using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
		{
			hash = hmac.ComputeHash(stream.ToArray());
		}

		StringBuilder hex = new StringBuilder(hash.Length * 2);
		for (int i = 0; i < hash.Length; i++)
		{
			hex.Append(hash[i].ToString("x2"));
		}
		return hex.ToString();
	}

	/// <summary>
	/// The payload security for a request: a copy of the last one the server sent, sent back as it
	/// came, or an empty one before any.
	/// </summary>
	public PayloadSecurity CreateNewPayloadSecurity()
	{
		PayloadSecurity newPayloadSecurity = new PayloadSecurity();
		if (payloadSecurity != null)
		{
			newPayloadSecurity.userId = payloadSecurity.userId;
			newPayloadSecurity.sessionKey = payloadSecurity.sessionKey;
			newPayloadSecurity.syncSeq = payloadSecurity.syncSeq;
		}
		return newPayloadSecurity;
	}

	/// <summary>
	/// Keeps the payload security of a reply for the next requests; null forgets it.
	/// </summary>
	public void UpdatePayloadSecurity(PayloadSecurity newPayloadSecurity)
	{
		payloadSecurity = newPayloadSecurity;
	}
}
