using System;
using System.Collections;
using System.Collections.Generic;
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
}
