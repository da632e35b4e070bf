// Stand-in for the Unity engine: device-only calls. They do nothing (a Java plug-in call is logged), or answer as an Android device with room to spare.
using System;

namespace UnityEngine
{
	/// <summary>A Java object on the device: calls answer with defaults, a file system query with plenty of free space.</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Given(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Given(methodName, args);
			return Answer<T>(methodName);
		}

		/// <summary>Logs what a plug-in is asked to do (its getters aside), as there is no device to do it.</summary>
		void Given(string name, object[] args)
		{
			if (!name.StartsWith("get"))
				Console.WriteLine("AndroidJavaObject " + className + ": " + name + "(" + string.Join(", ", args) + ")");
		}

		internal T Answer<T>(string name)
		{
			object value = null;
			if (typeof(T) == typeof(int) || typeof(T) == typeof(long))
			{
				// android.os.StatFs: 4 KiB blocks, about 8 GB free.
				if (name == "getBlockSize")
					value = 4096;
				else if (name == "getAvailableBlocks")
					value = 2 * 1024 * 1024;
				else
					value = 0;
				value = Convert.ChangeType(value, typeof(T));
			}
			else if (typeof(T) == typeof(string))
			{
				value = string.Empty;
			}
			else if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
			{
				value = new AndroidJavaObject(className + "." + name);
			}
			return value == null ? default(T) : (T)value;
		}

		public void Dispose() { }
	}

	/// <summary>A Java class on the device.</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public void CallStatic(string methodName, params object[] args) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Answer<T>(methodName);
		}

		public T GetStatic<T>(string fieldName)
		{
			return Answer<T>(fieldName);
		}
	}

	public enum FullScreenMovieControlMode
	{
		Hidden = 3
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFit = 1
	}

	/// <summary>Hand-held device features.</summary>
	public static class Handheld
	{
		/// <summary>Logs the movie's path; there is no screen to play it on, so it ends at once.</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Console.WriteLine("Handheld.PlayFullScreenMovie: " + path);
			return true;
		}
	}

	/// <summary>What the device says about itself.</summary>
	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Engine stand-in"; }
		}

		public static string deviceName
		{
			get { return Environment.MachineName; }
		}

		/// <summary>A stable id for this machine.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
					return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).Replace("-", "").ToLowerInvariant();
			}
		}
	}

	/// <summary>The asset bundle cache: always empty.</summary>
	public static class Caching
	{
		public static bool ready
		{
			get { return true; }
		}

		public static bool IsVersionCached(string url, int version)
		{
			return false;
		}

		public static bool CleanCache()
		{
			return true;
		}
	}

	/// <summary>The platform's social UI: none on this device.</summary>
	public static class Social
	{
		public static void ShowAchievementsUI() { }
		public static void ShowLeaderboardUI() { }
	}

	/// <summary>Pseudo-random numbers.</summary>
	public static class Random
	{
		static int currentSeed = Environment.TickCount;
		static System.Random generator = new System.Random(currentSeed);

		public static int seed
		{
			get { return currentSeed; }
			set
			{
				currentSeed = value;
				generator = new System.Random(value);
			}
		}

		/// <summary>A float in min..max (both included).</summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}

		/// <summary>An int in min..max-1 (min when max is not above it).</summary>
		public static int Range(int min, int max)
		{
			return max > min ? generator.Next(min, max) : min;
		}
	}
}
