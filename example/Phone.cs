// The host's phone: what a player does on the device, as typed commands one a line (tap, type, back, screen).
// Each command is played on the running game, then frames run at a fixed step until the game is idle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using pellaNo.Manager;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Example
{
	/// <summary>
	/// Plays a phone's touches and keys on the game and shows its screen. A path is the GameObject names from
	/// the scene root joined by "/", as Screen prints it; only active objects are found.
	/// </summary>
	public static class Phone
	{
		/// <summary>Frames RunUntilIdle runs at most.</summary>
		public static int MaxFrames = 5000;

		/// <summary>Game time of one frame while RunUntilIdle runs: 30 frames a second.</summary>
		const float FrameStep = 1f / 30f;

		/// <summary>Frames in a row (one second of game time) the game must stay idle to count as idle.</summary>
		const int SettleFrames = 30;

		/// <summary>
		/// Reads commands one a line until the end of input: "tap &lt;path&gt;", "type &lt;path&gt; &lt;text&gt;", "back",
		/// "swipe left|right", "screen", "wait &lt;seconds&gt;", "pause", "resume"; blank lines and "#" comments are skipped. Each command is echoed, played, and followed by RunUntilIdle.
		/// </summary>
		public static void Run(TextReader input)
		{
			string line;
			while ((line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
				{
					continue;
				}
				Console.WriteLine("> " + line);
				int space = line.IndexOf(' ');
				string command = space < 0 ? line : line.Substring(0, space);
				string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
				switch (command)
				{
					case "tap":
						Tap(rest);
						break;
					case "type":
						TypeLine(rest);
						break;
					case "back":
						Back();
						break;
					case "swipe":
						Swipe(rest == "right");
						break;
					case "screen":
						Console.Write(Screen());
						break;
					case "wait":
						float seconds;
						if (float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
						{
							Wait(seconds);
						}
						else
						{
							Console.WriteLine("Phone: wait takes a number of seconds, not \"" + rest + "\"");
						}
						break;
					case "pause":
						Focus(false);
						break;
					case "resume":
						Focus(true);
						break;
					default:
						Console.WriteLine("Phone: unknown command \"" + command + "\" (tap <path>, type <path> <text>, back, swipe left|right, screen, wait <seconds>, pause, resume)");
						break;
				}
				if (!RunUntilIdle())
				{
					Console.WriteLine("Phone: the game is still busy after " + MaxFrames + " frames");
				}
			}
		}

		/// <summary>
		/// Touches the active object at the path, as NGUI's camera does: it becomes the selected object and gets
		/// "OnClick" (a button runs onClick, a toggle flips, a script's own OnClick runs). An object whose collider
		/// is off takes no touch. False, with a line saying why, when nothing is touched. Runs no frame.
		/// </summary>
		public static bool Tap(string path)
		{
			GameObject go = Find(path);
			if (go == null)
			{
				Console.WriteLine("Phone: no active object at \"" + path + "\"");
				return false;
			}
			Collider collider = go.GetComponent<Collider>();
			if (collider != null && !collider.enabled)
			{
				Console.WriteLine("Phone: \"" + path + "\" takes no touch (its collider is off)");
				return false;
			}
			UICamera.selectedObject = go;
			go.SendMessage("OnClick");
			// A touchable scene object of the game's own 2D touch gets the touch's end on it, as gtEventManager raises it.
			pellaNo.Objects.gtSceneObject sceneObject = go.GetComponent<pellaNo.Objects.gtSceneObject>();
			if (sceneObject != null && sceneObject.IsTouchable)
			{
				sceneObject.Raise(new pellaNo.gtTouchEvent(pellaNo.ETouchEvent_Type.Up, go.transform.position, go));
			}
			return true;
		}

		/// <summary>
		/// Sets the text of the input at the path and submits it (its onSubmit list). False, with a line saying
		/// why, when there is no active input there. Runs no frame.
		/// </summary>
		public static bool Type(string path, string text)
		{
			GameObject go = Find(path);
			UIInput input = go != null ? go.GetComponent<UIInput>() : null;
			if (input == null)
			{
				Console.WriteLine("Phone: no active input at \"" + path + "\"");
				return false;
			}
			UICamera.selectedObject = go;
			input.value = text;
			try
			{
				input.Submit();
			}
			catch (Exception e)
			{
				// The engine logs what an input's event throws and goes on with the next frame.
				Debug.LogException(e);
			}
			return true;
		}

		/// <summary>
		/// Drags a finger across half the screen, left (or right), a frame for each touch: down, two moves, up, as the
		/// scene camera reads a drag.
		/// </summary>
		public static void Swipe(bool right)
		{
			float y = UnityEngine.Screen.height / 2f, from = UnityEngine.Screen.width * (right ? 0.25f : 0.75f), to = UnityEngine.Screen.width * (right ? 0.75f : 0.25f);
			TouchPhase[] phases = { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Moved, TouchPhase.Ended };
			float[] xs = { from, (from + to) / 2f, to, to };
			for (int i = 0; i < phases.Length; i++)
			{
				Input.PutFinger(phases[i], new Vector2(xs[i], y));
				EnginePlayer.RunFrame();
			}
		}

		/// <summary>Presses the phone's back key: Input reports it (Escape) during the next frame.</summary>
		public static void Back()
		{
			Input.PressKey(KeyCode.Escape);
		}

		/// <summary>
		/// The player leaves the game for the phone's home screen (false) or comes back to it (true): every active
		/// object gets OnApplicationFocus and OnApplicationPause, as the engine sends them. Runs no frame.
		/// </summary>
		public static void Focus(bool focus)
		{
			foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
			{
				go.SendMessage("OnApplicationFocus", focus);
				go.SendMessage("OnApplicationPause", !focus);
			}
		}

		/// <summary>
		/// Lets the game run for that many seconds of real time, a frame every thirtieth of a second, as a
		/// phone left alone does: the game's own polls (an incoming call, a feed) count real time.
		/// </summary>
		public static void Wait(float seconds)
		{
			float savedStep = EnginePlayer.FrameStep;
			EnginePlayer.FrameStep = FrameStep;
			System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
			while (clock.Elapsed.TotalSeconds < seconds)
			{
				EnginePlayer.RunFrame();
				Thread.Sleep((int)(FrameStep * 1000));
			}
			EnginePlayer.FrameStep = savedStep;
		}

		/// <summary>
		/// What is shown: each active child of an active UI root (the children of its Hud, Menus and Windows
		/// objects in their place) and each active window outside the UI roots (a bubble, a dialogue over a
		/// character), each floating reward, each tutorial arrow, each entrance and each touchable scene object (a hunt &
		/// peck), each with the text of its labels and the paths of its buttons, toggles, inputs, other touchable objects
		/// and badges.
		/// </summary>
		public static string Screen()
		{
			StringBuilder text = new StringBuilder();
			foreach (UIRoot root in Object.FindObjectsOfType<UIRoot>())
			{
				foreach (Transform child in ActiveChildren(root.transform))
				{
					if (child.name == "Hud" || child.name == "Menus" || child.name == "Windows")
					{
						foreach (Transform window in ActiveChildren(child))
						{
							PrintWindow(text, window);
						}
					}
					else
					{
						PrintWindow(text, child);
					}
				}
			}
			foreach (Window window in Object.FindObjectsOfType<Window>())
			{
				if (!Above<UIRoot>(window.transform) && !Above<Window>(window.transform))
				{
					PrintWindow(text, window.transform);
				}
			}
			foreach (pellaNo.Rendering.RewardObject reward in Object.FindObjectsOfType<pellaNo.Rendering.RewardObject>())
			{
				PrintWindow(text, reward.transform);
			}
			foreach (TutorialAnimation arrow in Object.FindObjectsOfType<TutorialAnimation>())
			{
				PrintWindow(text, arrow.transform);
			}
			foreach (pellaNo.Objects.gtSceneObject sceneObject in Object.FindObjectsOfType<pellaNo.Objects.gtSceneObject>())
			{
				if (sceneObject.IsTouchable && sceneObject.gameObject.activeInHierarchy && !Above<UIRoot>(sceneObject.transform))
				{
					PrintWindow(text, sceneObject.transform);
				}
			}
			foreach (pellaNo.GameSystems.NavigationButton entrance in Object.FindObjectsOfType<pellaNo.GameSystems.NavigationButton>())
			{
				PrintWindow(text, entrance.transform);
			}
			return text.Length > 0 ? text.ToString() : "(nothing shown)" + Environment.NewLine;
		}

		/// <summary>
		/// Runs frames at a fixed step (a thirtieth of a second of game time each, so timed waits take no real time)
		/// until the game has been idle for a second of game time, or MaxFrames ran. Idle: no REST call queued or
		/// running, no level load pending, no scene transition or game-manager loading running, no WWW request running,
		/// no coroutine waiting on WaitForSeconds and no Invoke pending. Returns whether it became idle.
		/// </summary>
		public static bool RunUntilIdle()
		{
			float savedStep = EnginePlayer.FrameStep;
			EnginePlayer.FrameStep = FrameStep;
			int idleFrames = 0;
			for (int i = 0; i < MaxFrames && idleFrames < SettleFrames; i++)
			{
				EnginePlayer.RunFrame();
				idleFrames = Busy() ? 0 : idleFrames + 1;
				if (EnginePlayer.WaitingForWWW)
				{
					// Let the server answer in real time rather than in a flood of frames.
					Thread.Sleep(1);
				}
			}
			EnginePlayer.FrameStep = savedStep;
			return idleFrames >= SettleFrames;
		}

		static bool Busy()
		{
			foreach (NetworkRestWorker worker in Object.FindObjectsOfType<NetworkRestWorker>())
			{
				if (worker.RestCall != null)
				{
					return true;
				}
			}
			gtGameManager manager = gtGameManager.instance;
			return EnginePlayer.LevelPending || EnginePlayer.WaitingForWWW || EnginePlayer.WaitingForTime
				|| FadeManager.Instance.isSceneTransition || (manager != null && manager.IsLoading);
		}

		/// <summary>"type" arguments: the path may hold spaces, so the first split whose path finds an input is taken.</summary>
		static void TypeLine(string rest)
		{
			for (int space = rest.IndexOf(' '); space > 0; space = rest.IndexOf(' ', space + 1))
			{
				GameObject go = Find(rest.Substring(0, space));
				if (go != null && go.GetComponent<UIInput>() != null)
				{
					Type(rest.Substring(0, space), rest.Substring(space + 1));
					return;
				}
			}
			int first = rest.IndexOf(' ');
			Type(first < 0 ? rest : rest.Substring(0, first), first < 0 ? string.Empty : rest.Substring(first + 1));
		}

		/// <summary>The active object at the path: names from a root object down, the first active match that leads on.</summary>
		static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject go in Object.FindObjectsOfType<GameObject>())
			{
				if (go.transform.parent == null && go.name == names[0])
				{
					GameObject found = Find(go.transform, names, 1);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		static GameObject Find(Transform t, string[] names, int index)
		{
			if (index == names.Length)
			{
				return t.gameObject;
			}
			List<Transform> children = ActiveChildren(t);
			foreach (Transform child in children)
			{
				if (child.name == names[index] || NameOf(child, children) == names[index])
				{
					GameObject found = Find(child, names, index + 1);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}

		static List<Transform> ActiveChildren(Transform t)
		{
			List<Transform> children = new List<Transform>();
			for (int i = 0; i < t.childCount; i++)
			{
				if (t.GetChild(i).gameObject.activeInHierarchy)
				{
					children.Add(t.GetChild(i));
				}
			}
			return children;
		}

		/// <summary>Whether an object above t has a T.</summary>
		static bool Above<T>(Transform t) where T : Component
		{
			for (Transform p = t.parent; p != null; p = p.parent)
			{
				if (p.GetComponent<T>() != null)
				{
					return true;
				}
			}
			return false;
		}

		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + NameOf(t, ActiveChildren(t.parent));
		}

		/// <summary>
		/// The name of an object in a path: among active siblings of the same name (a grid's rows), the second
		/// and later get their place among them, "name[1]", "name[2]" …, so that each can be tapped.
		/// </summary>
		static string NameOf(Transform t, List<Transform> siblings)
		{
			List<Transform> same = siblings.FindAll(s => s.name == t.name);
			int place = same.IndexOf(t);
			return place > 0 ? t.name + "[" + place + "]" : t.name;
		}

		static void PrintWindow(StringBuilder text, Transform window)
		{
			text.Append(PathOf(window)).AppendLine();
			PrintContent(text, window);
		}

		/// <summary>One line for each shown label, each control and each badge of the object and the active objects under it.</summary>
		static void PrintContent(StringBuilder text, Transform t)
		{
			GameObject go = t.gameObject;
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && label.enabled && label.text.Length > 0)
			{
				text.Append("  \"").Append(label.text.Replace("\r", "").Replace("\n", " ")).AppendLine("\"");
			}
			// A sprite the code fills in part (a bulb, a bar) shows how much.
			UIBasicSprite sprite = go.GetComponent<UIBasicSprite>();
			if (sprite != null && sprite.enabled && sprite.fillAmount < 1f)
			{
				text.Append("  fill ").Append(PathOf(t)).Append(" = ").AppendLine(sprite.fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			}
			Collider collider = go.GetComponent<Collider>();
			string off = collider != null && !collider.enabled ? " (off)" : string.Empty;
			UIInput input = go.GetComponent<UIInput>();
			UIToggle toggle = go.GetComponent<UIToggle>();
			UIButton button = go.GetComponent<UIButton>();
			if (input != null)
			{
				text.Append("  input ").Append(PathOf(t)).Append(" = \"").Append(input.value).Append('"').AppendLine(off);
			}
			else if (toggle != null)
			{
				text.Append("  toggle ").Append(PathOf(t)).Append(toggle.value ? " (on)" : " (not on)").AppendLine(off);
			}
			else if (button != null)
			{
				text.Append("  button ").Append(PathOf(t)).AppendLine(button.isEnabled ? off : " (off)");
			}
			else if (HasClickHandler(go))
			{
				text.Append("  tap ").Append(PathOf(t)).AppendLine(off);
			}
			else if (go.name.StartsWith("notificationIcon", StringComparison.OrdinalIgnoreCase))
			{
				// A badge (the scene's notification icon, a phone app's badge) is blank art: its path shows it.
				text.Append("  badge ").Append(PathOf(t)).AppendLine();
			}
			foreach (Transform child in ActiveChildren(t))
			{
				PrintContent(text, child);
			}
		}

		/// <summary>Whether a component of the object has an OnClick method taking nothing (what "OnClick" reaches).</summary>
		static bool HasClickHandler(GameObject go)
		{
			pellaNo.Objects.gtSceneObject sceneObject = go.GetComponent<pellaNo.Objects.gtSceneObject>();
			if (sceneObject != null && sceneObject.IsTouchable)
			{
				return true;
			}
			foreach (Component c in go.GetComponents<Component>())
			{
				for (System.Type type = c.GetType(); type != null; type = type.BaseType)
				{
					MethodInfo m = type.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
					if (m != null)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
