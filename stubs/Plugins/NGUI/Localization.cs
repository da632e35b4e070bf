// Stand-in for NGUI's Localization: the key → text dictionary of the current language, filled from a
// CSV file (first line "KEY,<language>", then "key,value" lines; a value holding a comma is quoted with "")
// that loadFunction hands over when the language is set, or directly through Set.
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>Looks localized texts up by key in the current language.</summary>
public static class Localization
{
	/// <summary>Gives the bytes of the CSV file for a language, or null.</summary>
	public delegate byte[] LoadFunction(string path);

	/// <summary>Used by <see cref="language"/> to read a language's file.</summary>
	public static LoadFunction loadFunction;

	static string mLanguage = string.Empty;
	static Dictionary<string, string> mDictionary = new Dictionary<string, string>();

	/// <summary>
	/// The current language. Setting another one reads its file through <see cref="loadFunction"/>;
	/// when there is no file the texts stay as they are.
	/// </summary>
	public static string language
	{
		get { return mLanguage; }
		set
		{
			if (string.IsNullOrEmpty(value) || value == mLanguage)
			{
				return;
			}
			byte[] bytes = loadFunction != null ? loadFunction(value) : null;
			if (bytes != null && LoadCSV(bytes))
			{
				mLanguage = value;
			}
		}
	}

	/// <summary>Replaces the texts with a language's dictionary.</summary>
	public static void Set(string languageName, Dictionary<string, string> dictionary)
	{
		mLanguage = languageName ?? string.Empty;
		mDictionary = dictionary != null ? new Dictionary<string, string>(dictionary) : new Dictionary<string, string>();
	}

	/// <summary>Sets one text of the current language.</summary>
	public static void Set(string key, string value)
	{
		mDictionary[key] = value;
	}

	/// <summary>
	/// Reads a CSV file whose header is "KEY,&lt;language&gt;" and makes it the current language.
	/// Returns false when the bytes are no such file.
	/// </summary>
	public static bool LoadCSV(byte[] bytes)
	{
		string text = Encoding.UTF8.GetString(bytes);
		if (text.Length > 0 && text[0] == '\uFEFF')
		{
			text = text.Substring(1);
		}
		List<string[]> rows = ReadCSV(text);
		if (rows.Count == 0 || rows[0].Length < 2 || rows[0][0] != "KEY")
		{
			return false;
		}
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		for (int i = 1; i < rows.Count; i++)
		{
			string[] row = rows[i];
			if (row.Length >= 2 && row[0].Length > 0)
			{
				dictionary[row[0]] = row[1];
			}
		}
		Set(rows[0][1], dictionary);
		return true;
	}

	static List<string[]> ReadCSV(string text)
	{
		List<string[]> rows = new List<string[]>();
		List<string> fields = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
				{
					field.Append('"');
					i++;
				}
				else if (c == '"')
				{
					quoted = false;
				}
				else
				{
					field.Append(c);
				}
			}
			else if (c == '"' && field.Length == 0)
			{
				quoted = true;
			}
			else if (c == ',')
			{
				fields.Add(field.ToString());
				field.Length = 0;
			}
			else if (c == '\n' || c == '\r')
			{
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
				{
					i++;
				}
				fields.Add(field.ToString());
				field.Length = 0;
				rows.Add(fields.ToArray());
				fields.Clear();
			}
			else
			{
				field.Append(c);
			}
		}
		if (field.Length > 0 || fields.Count > 0)
		{
			fields.Add(field.ToString());
			rows.Add(fields.ToArray());
		}
		return rows;
	}

	/// <summary>The text for the key; the key itself when it is unknown.</summary>
	public static string Get(string key)
	{
		string value;
		if (key != null && mDictionary.TryGetValue(key, out value))
		{
			return value;
		}
		return key;
	}

	/// <summary>The text for the key with {0}, {1} … filled in.</summary>
	public static string Format(string key, params object[] parameters)
	{
		return string.Format(Get(key), parameters);
	}

	/// <summary>True when the current language has a text for the key.</summary>
	public static bool Exists(string key)
	{
		return key != null && mDictionary.ContainsKey(key);
	}
}
