using System.Collections.Generic;
using System.IO;

using UnityEngine;

using pellaNo.Utilities;

/// <summary>
/// The language the player plays in and the version of its localization file, both kept in
/// PlayerPrefs. The language is chosen once from the device language among the supported ones
/// (English when the device's is not supported) and changed from the options menu.
/// </summary>
public class GALSAZOLanguageSelection
{
	private const string kLanguageKey = "PlayerPrefLanguage";
	private const string kLocVersionKeyPrefix = "PlayerPrefLanguageLocVer_";
	private const string kDefaultLanguage = "English";

	private static GALSAZOLanguageSelection sharedInstance;

	/// <summary>
	/// Language name (as in the localization files) to the key of its display name.
	/// </summary>
	private Dictionary<string, string> supportedLanguages = new Dictionary<string, string>();

	public static GALSAZOLanguageSelection SharedInstance
	{
		get
		{
			if (sharedInstance == null)
			{
				sharedInstance = new GALSAZOLanguageSelection();
			}
			return sharedInstance;
		}
	}

	/// <summary>
	/// Sets the supported languages. A stored language that is not among them is replaced by the
	/// device language, or English.
	/// </summary>
	public void Init(Dictionary<string, string> languages)
	{
		supportedLanguages = new Dictionary<string, string>(languages);

		string language = PlayerPrefs.GetString(kLanguageKey, string.Empty);
		if (!supportedLanguages.ContainsKey(language))
		{
			language = Application.systemLanguage.ToString();
			if (!supportedLanguages.ContainsKey(language))
			{
				language = kDefaultLanguage;
			}
			SetPlayerPrefLanguage(language);
		}
	}

	public string GetCurrentPlayerPrefLanguage()
	{
		return PlayerPrefs.GetString(kLanguageKey, kDefaultLanguage);
	}

	/// <summary>
	/// Takes effect from the next start, which loads that language's file.
	/// </summary>
	public void SetPlayerPrefLanguage(string language)
	{
		PlayerPrefs.SetString(kLanguageKey, language);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Version of the language's file saved on the device, 0 when there is none.
	/// </summary>
	public int GetPlayerPrefLanguageLocVer(string language)
	{
		return PlayerPrefs.GetInt(kLocVersionKeyPrefix + language, 0);
	}

	public void SetPlayerPrefLanguageLocVer(string language, int version)
	{
		PlayerPrefs.SetInt(kLocVersionKeyPrefix + language, version);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Makes NGUI's Localization show the language: its texts come from the downloaded file
	/// "&lt;persistent data&gt;&lt;language&gt;.bytes" (a CSV of "KEY,&lt;language&gt;" then
	/// key,value lines), or, when there is none, from the file that Localization's load function
	/// gives.
	/// </summary>
	public void CreateGALSAZOLanguageDictionaryAndLoad(string language)
	{
		// The boot writes the downloaded file there (LocalStorageUtil.GetRawPersistentDataPath()).
		string path = Application.persistentDataPath + "/" + language + ".bytes";
		List<List<string>> table = File.Exists(path) ? gtCSV.GetCSVData(path) : null;
		if (table == null)
		{
			gtLogger.LogError("localization", "No localization file at {0}", path);
			Localization.language = language;
			return;
		}

		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		for (int i = 1; i < table.Count; ++i)
		{
			if (table[i].Count >= 2 && table[i][0].Length > 0)
			{
				dictionary[table[i][0]] = table[i][1];
			}
		}
		Localization.Set(language, dictionary);
	}
}
