// Stand-in for the Unity engine: the player loop and host API that a host program (example/, tests) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	/// <summary>
	/// Runs the engine's frames: Start, Update, Invoke, coroutines, LateUpdate, end-of-frame coroutines, then
	/// destroys and level loads. The host sets DataFolder, builds its objects and calls RunFrame or RunUntil.
	/// </summary>
	public static class EnginePlayer
	{
		sealed class PendingDestroy
		{
			public Object target;
			public float at;
		}

		sealed class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public float at;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
		static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly List<string> levelNames = new List<string>();
		static string pendingLevel;
		static bool pendingAdditive;
		static AsyncOperation pendingOperation;
		static bool inEndOfFrame;
		static string dataFolder = Path.Combine(Path.GetTempPath(), "engine-data");

		/// <summary>Folder of the device's files: persistentDataPath, dataPath and the PlayerPrefs file live in it.</summary>
		public static string DataFolder
		{
			get { return dataFolder; }
			set
			{
				dataFolder = value;
				PlayerPrefs.ClearCache();
			}
		}

		/// <summary>Folders that Resources.Load looks in; "A/B" loads A/B.txt, .json, .bytes, .xml or .csv.</summary>
		public static List<string> ResourcesFolders = new List<string>(FindDefaultResources());

		/// <summary>
		/// Prefabs that Resources.Load hands back by path: a GameObject (or one of its components) that the host made inactive
		/// before adding components. On first load it becomes an asset outside the scene, active for the copies Instantiate makes.
		/// </summary>
		public static Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

		/// <summary>Fired by Application.LoadLevel with the level's name.</summary>
		public static event Action<string> LevelLoadRequested;

		/// <summary>
		/// Fired when a level loads, after the old scene's objects are gone and before OnLevelWasLoaded:
		/// no scene files exist, so the host makes the level's objects here.
		/// </summary>
		public static event Action<string> LevelLoaded;

		/// <summary>The platform Application.platform reports.</summary>
		internal static RuntimePlatform Platform = RuntimePlatform.Android;

		/// <summary>Name of the level loaded last ("" before any).</summary>
		internal static string LoadedLevelName = string.Empty;

		/// <summary>Index of the level loaded last.</summary>
		internal static int LoadedLevel;

		/// <summary>Seconds each frame adds to Time.time when above 0 (a fixed step); at 0 frames follow real time.</summary>
		public static float FrameStep;

		/// <summary>True while a level asked for has not loaded yet.</summary>
		public static bool LevelPending
		{
			get { return pendingLevel != null; }
		}

		/// <summary>True while a WWW request has not ended (a coroutine may yield it or poll it each frame).</summary>
		public static bool WaitingForWWW
		{
			get { return WWW.AnyRunning; }
		}

		/// <summary>True while a coroutine waits on WaitForSeconds or an Invoke is pending.</summary>
		public static bool WaitingForTime
		{
			get { return invokes.Count > 0 || coroutines.Exists(co => !co.finished && co.waitFor is WaitForSeconds); }
		}

		static IEnumerable<string> FindDefaultResources()
		{
			List<string> starts = new List<string> { AppContext.BaseDirectory, Directory.GetCurrentDirectory() };
			foreach (AssemblyMetadataAttribute meta in typeof(EnginePlayer).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>())
			{
				if (meta.Key == "SourceRoot")
					starts.Add(meta.Value);
			}
			foreach (string start in starts)
			{
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string candidate = Path.Combine(d.FullName, "Game", "Resources");
					if (Directory.Exists(candidate))
					{
						yield return candidate;
						yield break;
					}
				}
			}
		}

		/// <summary>Runs one frame.</summary>
		public static void RunFrame()
		{
			Time.BeginFrame();
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (!mb.started && mb.awoken && IsRunning(mb))
				{
					mb.started = true;
					IEnumerator routine = CallMessage(mb, "Start", null) as IEnumerator;
					if (routine != null)
						StartCoroutine(mb, routine);
				}
			}
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (mb.started && IsRunning(mb))
					CallMessage(mb, "Update", null);
			}
			foreach (PendingInvoke inv in invokes.ToArray())
			{
				if (inv.at <= Time.time)
				{
					invokes.Remove(inv);
					if (Object.IsAlive(inv.target))
						CallMessage(inv.target, inv.method, null);
				}
			}
			ResumeCoroutines(false);
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (mb.started && IsRunning(mb))
					CallMessage(mb, "LateUpdate", null);
			}
			inEndOfFrame = true;
			ResumeCoroutines(true);
			inEndOfFrame = false;
			foreach (PendingDestroy d in destroys.ToArray())
			{
				if (d.at <= Time.time)
				{
					destroys.Remove(d);
					DestroyNow(d.target);
				}
			}
			if (pendingLevel != null)
				LoadPendingLevel();
		}

		/// <summary>Runs frames (with a short real-time pause between them) until done() is true or maxFrames ran; returns done().</summary>
		public static bool RunUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (done())
					return true;
				RunFrame();
				Thread.Sleep(2);
			}
			return done();
		}

		/// <summary>The app quits, as the engine ends it: every active object gets OnApplicationQuit. Runs no frame.</summary>
		public static void Quit()
		{
			foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
				go.SendMessage("OnApplicationQuit");
		}

		/// <summary>Destroys every object and forgets coroutines, invokes, the loaded level and the PlayerPrefs cache.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (ReferenceEquals(go.transform.parent, null))
					DestroyNow(go);
			}
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
			invokes.Clear();
			pendingLevel = null;
			pendingOperation = null;
			levelNames.Clear();
			LoadedLevelName = string.Empty;
			LoadedLevel = 0;
			PlayerPrefs.ClearCache();
		}

		static bool IsRunning(Behaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null)
						list.Add(mb);
				}
			}
			return list;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Unregister(GameObject go)
		{
			objects.Remove(go);
		}

		// ---- messages ----

		static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			string key = type.FullName + "|" + name + "|" + argCount;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
				}
			}
			methods[key] = found;
			return found;
		}

		/// <summary>Calls the named method (with value as its one argument, or none) if the object has it; exceptions are logged.</summary>
		internal static object CallMessage(Object target, string methodName, object value)
		{
			MethodInfo m = null;
			object[] args = null;
			if (value != null)
			{
				m = FindMethod(target.GetType(), methodName, 1);
				args = new[] { value };
			}
			if (m == null)
			{
				m = FindMethod(target.GetType(), methodName, 0);
				args = null;
			}
			if (m == null)
				return null;
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		// ---- life cycle ----

		/// <summary>Awake (once) and OnEnable for a component whose GameObject is active.</summary>
		internal static void Awaken(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				CallMessage(mb, "Awake", null);
			}
			if (IsRunning(mb))
				CallMessage(mb, "OnEnable", null);
		}

		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null)
				return;
			if (!mb.awoken)
				Awaken(mb);
			else
				CallMessage(mb, enabled ? "OnEnable" : "OnDisable", null);
		}

		/// <summary>The GameObject became active or inactive in the hierarchy: pass it down to its children.</summary>
		internal static void ActivationChanged(GameObject go, bool active)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed)
					continue;
				MonoBehaviour mb = c as MonoBehaviour;
				if (active)
					Awaken(c);
				else if (mb != null && mb.awoken)
				{
					if (mb.enabled)
						CallMessage(mb, "OnDisable", null);
					StopCoroutines(mb, null, null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
					ActivationChanged(child.gameObject, active);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			destroys.Add(new PendingDestroy { target = obj, at = delay > 0f ? Time.time + delay : 0f });
		}

		/// <summary>Destroys at once: OnDisable and OnDestroy, children first for a GameObject.</summary>
		internal static void DestroyNow(Object obj)
		{
			if (!Object.IsAlive(obj))
				return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				bool wasActive = go.activeInHierarchy;
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					ComponentDestroyed(c, wasActive);
				go.destroyed = true;
				Transform parent = go.transform.parent;
				if (!ReferenceEquals(parent, null))
					parent.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (comp is Transform)
			{
				Debug.LogError("Destroying a Transform is not allowed; destroy its GameObject.");
			}
			else if (comp != null)
			{
				ComponentDestroyed(comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.components.Remove(comp);
			}
			else
			{
				CallMessage(obj, "OnDestroy", null);
				obj.destroyed = true;
			}
		}

		static void ComponentDestroyed(Component c, bool wasActive)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken)
			{
				if (wasActive && mb.enabled)
					CallMessage(mb, "OnDisable", null);
				StopCoroutines(mb, null, null);
				CallMessage(mb, "OnDestroy", null);
			}
			c.destroyed = true;
		}

		// ---- lookups ----

		internal static List<Object> FindAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.components)
				{
					if (!c.destroyed && type.IsInstanceOfType(c))
						found.Add(c);
				}
			}
			return found;
		}

		internal static GameObject FindGameObject(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in objects.ToArray())
				{
					if (ReferenceEquals(go.transform.parent, null) && go.name == parts[0])
					{
						Transform t = parts.Length > 1 ? go.transform.FindChild(parts[1]) : go.transform;
						if (t != null && t.gameObject.activeInHierarchy)
							return t.gameObject;
					}
				}
				return null;
			}
			foreach (GameObject go in objects.ToArray())
			{
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.waitFor = null;
			co.lastFrame = Time.frameCount;
			co.steppedAtEndOfFrame = inEndOfFrame;
			while (!co.finished)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.finished = true;
					return;
				}
				if (co.finished)
					return;
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
						co.finished = true;
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					co.stack.Push((IEnumerator)current);
					continue;
				}
				if (current is Coroutine && ((Coroutine)current).finished)
					continue;
				co.waitFor = current;
				if (current is WaitForSeconds)
					co.resumeAt = Time.time + ((WaitForSeconds)current).seconds;
				return;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.waitFor;
			if (w is WaitForEndOfFrame)
				return endOfFrame && !(co.lastFrame == Time.frameCount && co.steppedAtEndOfFrame);
			if (endOfFrame || co.lastFrame >= Time.frameCount)
				return false;
			if (w is WaitForSeconds)
				return Time.time >= co.resumeAt;
			if (w is WWW)
				return ((WWW)w).isDone;
			if (w is Coroutine)
				return ((Coroutine)w).finished;
			if (w is AsyncOperation)
				return ((AsyncOperation)w).isDone;
			return true;
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.finished)
					continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
					co.finished = true;
				else if (Ready(co, endOfFrame))
					Step(co);
			}
			coroutines.RemoveAll(c => c.finished);
		}

		/// <summary>Stops the owner's coroutines: the one given, the one running routine, or all when both are null.</summary>
		internal static void StopCoroutines(MonoBehaviour owner, Coroutine which, IEnumerator routine)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (!ReferenceEquals(co.owner, owner))
					continue;
				if ((which == null && routine == null) || ReferenceEquals(co, which) || (routine != null && ReferenceEquals(co.routine, routine)))
					co.finished = true;
			}
		}

		internal static void ScheduleInvoke(MonoBehaviour target, string method, float delay)
		{
			invokes.Add(new PendingInvoke { target = target, method = method, at = Time.time + delay });
		}

		// ---- levels ----

		internal static int LevelIndex(string name)
		{
			int index = levelNames.IndexOf(name);
			if (index < 0)
			{
				levelNames.Add(name);
				index = levelNames.Count - 1;
			}
			return index;
		}

		internal static string LevelName(int index)
		{
			return index >= 0 && index < levelNames.Count ? levelNames[index] : index.ToString();
		}

		/// <summary>Asks for a level: fires LevelLoadRequested now; the load itself happens at the end of the frame.</summary>
		internal static AsyncOperation RequestLevel(string name, bool additive)
		{
			pendingLevel = name;
			pendingAdditive = additive;
			pendingOperation = new AsyncOperation();
			AsyncOperation op = pendingOperation;
			Action<string> handler = LevelLoadRequested;
			if (handler != null)
				handler(name);
			return op;
		}

		static void LoadPendingLevel()
		{
			string name = pendingLevel;
			bool additive = pendingAdditive;
			AsyncOperation op = pendingOperation;
			pendingLevel = null;
			pendingOperation = null;
			int index = LevelIndex(name);
			if (!additive)
			{
				foreach (GameObject go in objects.ToArray())
				{
					if (!go.destroyed && ReferenceEquals(go.transform.parent, null) && !go.keepOnLoad)
						DestroyNow(go);
				}
				LoadedLevelName = name;
				LoadedLevel = index;
			}
			op.isDone = true;
			Action<string> loaded = LevelLoaded;
			if (loaded != null)
				loaded(name);
			foreach (MonoBehaviour mb in LiveBehaviours())
			{
				if (IsRunning(mb))
					CallMessage(mb, "OnLevelWasLoaded", index);
			}
		}
	}
}
