// Stand-in for the Unity engine: Debug, logging one line to standard output per call.
using System;

namespace UnityEngine
{
	/// <summary>Logging to standard output.</summary>
	public static class Debug
	{
		/// <summary>False: the stand-in runs as a release build.</summary>
		public static bool isDebugBuild
		{
			get { return false; }
		}

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}

		/// <summary>Draws nothing: there is no screen.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}
}
