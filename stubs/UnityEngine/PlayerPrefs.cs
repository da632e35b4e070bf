// Stand-in for the Unity engine: PlayerPrefs, kept in DataFolder/PlayerPrefs.txt (one "type<TAB>key<TAB>value" line each).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>Small saved settings, written to the data folder on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath
		{
			get { return Path.Combine(EnginePlayer.DataFolder, "PlayerPrefs.txt"); }
		}

		internal static void ClearCache()
		{
			values = null;
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null)
					return values;
				// Loaded once from the text file and cached until ClearCache, whereas Unity keeps
				// preferences in a platform store such as the Windows registry.
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath))
					return values;
				foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
				{
					string[] parts = line.Split('\t');
					if (parts.Length != 3)
						continue;
					string key = Unescape(parts[1]);
					string value = Unescape(parts[2]);
					if (parts[0] == "i")
						values[key] = int.Parse(value, CultureInfo.InvariantCulture);
					else if (parts[0] == "f")
						values[key] = float.Parse(value, CultureInfo.InvariantCulture);
					else
						values[key] = value;
				}
				return values;
			}
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>Writes all values to the file.</summary>
		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string value = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			Directory.CreateDirectory(EnginePlayer.DataFolder);
			File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			// Each set rewrites the whole file at once, unlike Unity, which holds changes in
			// memory until Save is called or the application quits.
			Save();
		}

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static void SetString(string key, string value) { Set(key, value ?? string.Empty); }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }

		public static string GetString(string key) { return Get(key, string.Empty); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			if (Values.Remove(key))
				Save();
		}
	}
}
