// Stand-in for the PlayerPrefsX community script (ArrayPrefs2): arrays kept in PlayerPrefs, here as one
// comma-separated string a key.
using System;
using UnityEngine;

/// <summary>Arrays saved in PlayerPrefs.</summary>
public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
		return true;
	}

	/// <summary>The saved array; empty when there is none.</summary>
	public static int[] GetIntArray(string key)
	{
		string text = PlayerPrefs.GetString(key, string.Empty);
		return text.Length == 0 ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}

	public static bool SetBoolArray(string key, bool[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, v => v ? "1" : "0")));
		return true;
	}

	/// <summary>The saved array; when there is none, defaultSize values of defaultValue.</summary>
	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			bool[] values = new bool[defaultSize];
			for (int i = 0; i < defaultSize; i++)
			{
				values[i] = defaultValue;
			}
			return values;
		}
		string text = PlayerPrefs.GetString(key, string.Empty);
		return text.Length == 0 ? new bool[0] : Array.ConvertAll(text.Split(','), v => v == "1");
	}
}
