using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared helpers of the game's UI and player code: colours, layers, time and number text, fame
/// ranks, reward and cost sprites, and the player's body items, furniture and scene inventory.
/// </summary>
public static class WELBEREXUtilities
{
	/// <summary>
	/// The star grades of the fame display, from none to the highest.
	/// </summary>
	public enum FameRank
	{
		None,
		E,
		D,
		C,
		B,
		A
	}

	/// <summary>
	/// The colour used for lips and eye shadow when the skin has no colour of its own.
	/// </summary>
	public static Color defaultSkinColor = new Color(0.87f, 0.72f, 0.62f, 1f);

	#region Colours and layers

	/// <summary>
	/// Reads the bits of the integer as ARGB, 8 bits each.
	/// </summary>
	public static Color IntegerToColor(int argb)
	{
		uint bits = unchecked((uint)argb);
		return new Color32((byte)(bits >> 16), (byte)(bits >> 8), (byte)bits, (byte)(bits >> 24));
	}

	/// <summary>
	/// Packs the colour into an ARGB integer, the inverse of IntegerToColor.
	/// </summary>
	public static int ColorToInteger(Color color)
	{
		Color32 c = color;
		return unchecked((int)(((uint)c.a << 24) | ((uint)c.r << 16) | ((uint)c.g << 8) | c.b));
	}

	/// <summary>
	/// Puts the object and all of its children on the layer.
	/// </summary>
	public static void SetLayerRecursively(GameObject go, int layer)
	{
		if (go == null)
		{
			return;
		}

		go.layer = layer;
		for (int i = 0; i < go.transform.childCount; ++i)
		{
			SetLayerRecursively(go.transform.GetChild(i).gameObject, layer);
		}
	}

	#endregion

	#region Text

	/// <summary>
	/// Seconds as the two largest units, e.g. "2d 5h", "3h 10m", "4m 20s".
	/// </summary>
	public static string PrintTimeSpan(uint seconds)
	{
		TimeSpan span = TimeSpan.FromSeconds(seconds);
		if (span.TotalDays >= 1)
		{
			return string.Format("{0}d {1}h", (int)span.TotalDays, span.Hours);
		}
		if (span.TotalHours >= 1)
		{
			return string.Format("{0}h {1}m", span.Hours, span.Minutes);
		}
		return string.Format("{0}m {1}s", span.Minutes, span.Seconds);
	}

	/// <summary>
	/// Hours as the two largest units.
	/// </summary>
	public static string PrintTimeSpan(double hours)
	{
		return PrintTimeSpan((uint)Math.Max(0, Math.Round(hours * 3600)));
	}

	/// <summary>
	/// Large numbers shortened with K, M or B, e.g. 1500 gives "1.5K"; below 1000 in full.
	/// </summary>
	public static string TruncateToString(long value)
	{
		long abs = Math.Abs(value);
		if (abs >= 1000000000)
		{
			return (value / 1000000000d).ToString("0.#") + "B";
		}
		if (abs >= 1000000)
		{
			return (value / 1000000d).ToString("0.#") + "M";
		}
		if (abs >= 1000)
		{
			return (value / 1000d).ToString("0.#") + "K";
		}
		return value.ToString();
	}

	/// <summary>
	/// Replaces the suffix at the end of the scene name, e.g. "coffee_n" to "coffee_v".
	/// </summary>
	public static string ReplaceSceneSuffix(string sceneName, string oldSuffix, string newSuffix)
	{
		if (string.IsNullOrEmpty(sceneName))
		{
			return sceneName;
		}
		if (!string.IsNullOrEmpty(oldSuffix) && sceneName.EndsWith(oldSuffix))
		{
			return sceneName.Substring(0, sceneName.Length - oldSuffix.Length) + newSuffix;
		}
		if (!string.IsNullOrEmpty(newSuffix) && sceneName.EndsWith(newSuffix))
		{
			return sceneName;
		}
		return sceneName + newSuffix;
	}

	#endregion

}
