using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using UnityEngine;

using pellaNo;
using pellaNo.Utilities;

/// <summary>
/// Framework helpers: string hashes (the key of every string-table entry), data codes and bit
/// flags, server-synced clock, shared random numbers, colours and app information.
/// </summary>
public static class gtHelpers
{
	#region Private
	/// <summary>
	/// FNV-1a, 32 bits, over the UTF-8 bytes of the text.
	/// </summary>
	private const uint kHashOffsetBasis = 2166136261;
	private const uint kHashPrime = 16777619;

	/// <summary>
	/// Every text hashed so far, so UnHash can give the name back for logs and debug commands.
	/// </summary>
	private static Dictionary<int, string> hashedStrings = new Dictionary<int, string>();

	/// <summary>
	/// Seconds added to the device clock to give server time.
	/// </summary>
	private static long timeOffsetSeconds = 0;

	private static System.Random random = new System.Random();

	private static readonly DateTime kEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	#endregion

	#region Hashes and data codes
	/// <summary>
	/// Case-sensitive hash of the text; null and empty text give the same hash.
	/// </summary>
	public static int Hash(this string text)
	{
		uint hash = kHashOffsetBasis;
		if (text != null)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			for (int i = 0; i < bytes.Length; ++i)
			{
				hash ^= bytes[i];
				hash *= kHashPrime;
			}
		}

		int result = unchecked((int)hash);
		lock (hashedStrings)
		{
			hashedStrings[result] = text ?? string.Empty;
		}
		return result;
	}

	/// <summary>
	/// The text that gave this hash, or the number itself when no such text was hashed.
	/// </summary>
	public static string UnHash(this int hash)
	{
		string text;
		lock (hashedStrings)
		{
			if (hashedStrings.TryGetValue(hash, out text))
			{
				return text;
			}
		}
		return hash.ToString();
	}

	/// <summary>
	/// Four characters packed into an int, the first in the lowest byte, so the code reads as
	/// the characters in a little-endian file.
	/// </summary>
	public static int FourCC(char a, char b, char c, char d)
	{
		return (byte)a | ((byte)b << 8) | ((byte)c << 16) | ((byte)d << 24);
	}

	/// <summary>
	/// The first four characters of the code; a shorter code is padded with zeros.
	/// </summary>
	public static int FourCC(string code)
	{
		char[] chars = new char[4];
		for (int i = 0; i < 4 && code != null && i < code.Length; ++i)
		{
			chars[i] = code[i];
		}
		return FourCC(chars[0], chars[1], chars[2], chars[3]);
	}

	/// <summary>
	/// Bit indices start at 1, the lowest bit.
	/// </summary>
	public static bool GetBitState(int flags, int bitIndex)
	{
		return (flags & (1 << (bitIndex - 1))) != 0;
	}

	public static void SetBitState(ref int flags, int bitIndex, bool state)
	{
		int mask = 1 << (bitIndex - 1);
		flags = state ? (flags | mask) : (flags & ~mask);
	}
	#endregion

	#region Time
	/// <summary>
	/// Sets server time from the server's clock, given in milliseconds since 1970.
	/// </summary>
	public static void SyncServerTime(long serverTimeMilliseconds)
	{
		SetTimeOffset(serverTimeMilliseconds / 1000 - (long)SecondsSince1970(true));
	}

	/// <summary>
	/// Seconds that the server clock is ahead of the device clock.
	/// </summary>
	public static void SetTimeOffset(long offsetSeconds)
	{
		timeOffsetSeconds = offsetSeconds;
	}

	/// <summary>
	/// Server time, or the device's own clock when deviceTime is set.
	/// </summary>
	public static DateTime GetUTCTime(bool deviceTime = false)
	{
		DateTime now = DateTime.UtcNow;
		return deviceTime ? now : now.AddSeconds(timeOffsetSeconds);
	}

	public static uint SecondsSince1970(bool deviceTime = false)
	{
		return (uint)(GetUTCTime(deviceTime) - kEpoch).TotalSeconds;
	}

	public static double MillisecondsSince1970(bool deviceTime = false)
	{
		return Math.Floor((GetUTCTime(deviceTime) - kEpoch).TotalMilliseconds);
	}
	#endregion

	#region Random
	/// <summary>
	/// Starts the shared random sequence afresh from the clock.
	/// </summary>
	public static void Random_Seed()
	{
		random = new System.Random(unchecked((int)DateTime.UtcNow.Ticks));
	}

	/// <summary>
	/// A number from low to high, both included.
	/// </summary>
	public static int Random_NextInt(int low, int high)
	{
		if (high < low)
		{
			return low;
		}
		return (int)(low + (long)(random.NextDouble() * ((long)high - low + 1)));
	}
	#endregion

	#region Colours and rectangles
	/// <summary>
	/// Packs a colour as 0xRRGGBBAA.
	/// </summary>
	public static uint UnityColourToBlColour(Color colour)
	{
		Color32 c = colour;
		return ((uint)c.r << 24) | ((uint)c.g << 16) | ((uint)c.b << 8) | c.a;
	}

	public static Color blColourToUnityColour(uint blColour)
	{
		return new Color32((byte)(blColour >> 24), (byte)(blColour >> 16), (byte)(blColour >> 8), (byte)blColour);
	}

	/// <summary>
	/// "RRGGBB" or "RRGGBBAA", with or without a leading '#'.
	/// </summary>
	public static Color Colour_FromHexString(string hex)
	{
		return gtConvert.ConvertStringToColor(hex);
	}

	public static Rect RectCopy(Rect destination, Rect source)
	{
		destination.x = source.x;
		destination.y = source.y;
		destination.width = source.width;
		destination.height = source.height;
		return destination;
	}

	public static void DrawDebugRectangle(Rect rect)
	{
		Vector3 a = new Vector3(rect.xMin, rect.yMin, 0f);
		Vector3 b = new Vector3(rect.xMax, rect.yMin, 0f);
		Vector3 c = new Vector3(rect.xMax, rect.yMax, 0f);
		Vector3 d = new Vector3(rect.xMin, rect.yMax, 0f);
		Debug.DrawLine(a, b, Color.red);
		Debug.DrawLine(b, c, Color.red);
		Debug.DrawLine(c, d, Color.red);
		Debug.DrawLine(d, a, Color.red);
	}
	#endregion

	#region Device and app
	/// <summary>
	/// A high-resolution screen, which gets the double-size art: 1536 pixels or more on its long
	/// side.
	/// </summary>
	public static bool GetIs2xDevice()
	{
		return Mathf.Max(Screen.width, Screen.height) >= 1536;
	}

	public static string PathCombine(string path1, string path2)
	{
		return Path.Combine(path1, path2).Replace('\\', '/');
	}

	public static string GetAppName()
	{
		return gtApplication.GetAppName();
	}

	public static string GetAppVersion()
	{
		return gtApplication.GetAppVersion();
	}

	public static string GetBuildType()
	{
		return gtApplication.GetApplicationBuildType().ToString();
	}

	public static string GetPlatform()
	{
		return Application.platform.ToString();
	}

	/// <summary>
	/// The A/B test group the game manager drew for this install, kept as "ab_group".
	/// </summary>
	public static int GetABGroup()
	{
		return PermData.GetInt("ab_group");
	}
	#endregion
}
