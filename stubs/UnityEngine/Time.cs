// Stand-in for the Unity engine: Time, real time read at the start of each frame.
using System.Diagnostics;

namespace UnityEngine
{
	/// <summary>Frame time in seconds since the player started.</summary>
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static float frameTime;
		static float lastFrameTime;

		internal static void BeginFrame()
		{
			float now = (float)clock.Elapsed.TotalSeconds;
			// The first frame counts as one frame at 30 per second.
			lastFrameTime = frameCount == 0 ? now - 1f / 30f : frameTime;
			frameTime = now;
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
