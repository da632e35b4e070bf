using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's own framework (pellaNo and the language selection).
/// </summary>
public class FrameworkTests
{
	[Fact]
	public void DownloadedLanguageFileBuildsTheNguiDictionary()
	{
		TestEngine.Prepare();
		GALSAZOLanguageSelection.SharedInstance.Init(new Dictionary<string, string> { { "English", "ENGLISH_LANGUAGE" }, { "French", "FRENCH_LANGUAGE" } });
		Assert.Equal("English", GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage());
		File.WriteAllText(Application.persistentDataPath + "/English.bytes", "KEY,English\nLOC_HELLO,\"Hi, there\"\nLOC_BYE,Bye\n");

		GALSAZOLanguageSelection.SharedInstance.CreateGALSAZOLanguageDictionaryAndLoad("English");
		Assert.Equal("Hi, there", Localization.Get("LOC_HELLO"));
		Assert.Equal("Bye", Localization.Get("LOC_BYE"));
	}
}
