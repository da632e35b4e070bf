// Stand-in for the Unity engine: Time, real time read at the start of each frame (or a fixed step a frame, set by the host).
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>Frame time in seconds since the player started.</summary>
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static float frameTime;
		static float lastFrameTime;
		static double lastRealTime;

		internal static void BeginFrame()
		{
			double now = clock.Elapsed.TotalSeconds;
			// The first frame counts as one frame at 30 per second; a later one adds the host's fixed step, or else the real time passed.
			lastFrameTime = frameCount == 0 ? (float)now - 1f / 30f : frameTime;
			frameTime = frameCount == 0 ? (float)now : frameTime + (EnginePlayer.FrameStep > 0f ? EnginePlayer.FrameStep : (float)(now - lastRealTime));
			lastRealTime = now;
			frameCount++;
		}

		/// <summary>Time at the start of this frame.</summary>
		public static float time
		{
			get { return frameTime; }
		}

		/// <summary>Same as time (no time scale here).</summary>
		public static float unscaledTime
		{
			get { return frameTime; }
		}

		/// <summary>Same as time (no physics steps here).</summary>
		public static float fixedTime
		{
			get { return frameTime; }
		}

		/// <summary>Seconds the last frame took.</summary>
		public static float deltaTime
		{
			get { return frameTime - lastFrameTime; }
		}

		/// <summary>Real time now.</summary>
		public static float realtimeSinceStartup
		{
			get { return (float)clock.Elapsed.TotalSeconds; }
		}

		/// <summary>Frames run so far.</summary>
		internal static int frameCount { get; private set; }
	}
}
