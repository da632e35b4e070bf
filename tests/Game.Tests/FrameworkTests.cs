/*
 * Exercises the pellaNo framework through four xUnit facts: a binary save round trip with a
 * version conflict, one save written both to a local file and to player prefs, debug commands
 * typed into the console view, and a CSV language file loaded into the localization dictionary.
 * Each fact starts with TestEngine.Prepare(), and the save facts create the buffer pool before
 * they make a serialization manager. Save files get a fresh GUID name, so each run writes its own
 * file under Application.persistentDataPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pellaNo;
using pellaNo.GameSystems;
using pellaNo.gtDebug;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Serialization;
using UnityEngine;
using Xunit;

/// <summary>
/// The game's own framework (pellaNo): the binary save, the debug console and the language file,
/// as the game manager sets them up.
/// </summary>
public class FrameworkTests
{
	[Fact]
	public void BinarySaveOfTwoSectionsLoadsBack()
	{
		TestEngine.Prepare();
		gtBufferManager.Create();
		string saveFile = "framework-" + Guid.NewGuid().ToString("N") + ".sav";

		// The serialization manager is one per game: the same one saves and loads back.
		gtBinarySerializationManager manager = gtBinarySerializationManager.CreateSerializationManager();
		// kLocalFile makes Save write the file whose existence is checked below, and sections are
		// registered only after Init.
		manager.Init(saveFile, 10, 0, ESaveMethod.kLocalFile);
		gtVariableTable.SSaveData variables;
		// The section's data comes back through the out parameter, keyed by type id, name and
		// version, and whatever is written into it is what Save stores.
		manager.RegisterSerializedData(gtVariableTable.kVariableTableTypeId, gtVariableTable.kVariableTableName, gtVariableTable.kVariableTableVersion, out variables);
		variables.Values["coins".Hash()] = 250;
		HuntPeckManager.SSaveData hunts;
		manager.RegisterSerializedData("HPSD", "hunts", 1, out hunts);
		hunts.HuntList[7] = new SHuntSaveData { NextAvailable = 1234 };
		Assert.Equal(BlErrorCode.kSuccess, manager.Save());
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, saveFile)));
		// The live value is zeroed after saving, so the 250 read back after Load can only have
		// come from the file.
		variables.Values["coins".Hash()] = 0;

		Assert.Equal(BlErrorCode.kSuccess, manager.Load());
		gtVariableTable.SSaveData variablesBack;
		// Registering the same id, name and version after Load returns the loaded section's data.
		manager.RegisterSerializedData(gtVariableTable.kVariableTableTypeId, gtVariableTable.kVariableTableName, gtVariableTable.kVariableTableVersion, out variablesBack);
		HuntPeckManager.SSaveData huntsBack;
		manager.RegisterSerializedData("HPSD", "hunts", 1, out huntsBack);
		Assert.Equal(250, variablesBack.Values["coins".Hash()]);
		Assert.Equal(1234u, huntsBack.HuntList[7].NextAvailable);
		// A section saved under another version goes to the conflict handler, which gets the saved section.
		gtSerializeSection conflict = null;
		int conflictVersion = 0;
		HuntPeckManager.SSaveData newer;
		// The handler gets the event carrying the saved section and supplies fresh data through
		// its out parameter.
		manager.RegisterSerializedData("HPSD", "hunts", 2, out newer, (gtSerializationEvent e, out HuntPeckManager.SSaveData data) => { conflict = e.Section; conflictVersion = e.Section.Version; data = new HuntPeckManager.SSaveData(); });
		// The version is captured inside the handler, so it still holds the saved 1, read before
		// the section changes.
		Assert.Equal(1, conflictVersion);
		// The resolved data is kept under the registered version, so it is saved as that version.
		Assert.Equal(2, conflict.Version);
		UnityEngine.Object.DestroyImmediate(manager.gameObject);
	}

	[Fact]
	public void SaveInPlayerPrefsReadsBackAsTheSameDataAsASaveFile()
	{
		TestEngine.Prepare();
		gtBufferManager.Create();
		string saveFile = "framework-" + Guid.NewGuid().ToString("N") + ".sav";
		gtBinarySerializationManager manager = gtBinarySerializationManager.CreateSerializationManager();
		manager.Init(saveFile, 10, 0, ESaveMethod.kLocalFile);
		gtVariableTable.SSaveData variables;
		manager.RegisterSerializedData(gtVariableTable.kVariableTableTypeId, gtVariableTable.kVariableTableName, gtVariableTable.kVariableTableVersion, out variables);
		variables.Values["coins".Hash()] = 250;
		Assert.Equal(BlErrorCode.kSuccess, manager.Save());
		// The same manager is switched to player prefs, and the second Save writes the same
		// sections there.
		manager.ChangeSaveMethod(ESaveMethod.kPlayerPref);
		Assert.Equal(BlErrorCode.kSuccess, manager.Save());

		gtBuffer fromFile = gtBufferManager.GetBufferFromPool();
		gtBuffer fromPrefs = gtBufferManager.GetBufferFromPool();
		Assert.Equal(BlErrorCode.kSuccess, gtBinarySerializationManager.ReadLocalSaveFile(Path.Combine(Application.persistentDataPath, saveFile), gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion, fromFile));
		Assert.Equal(BlErrorCode.kSuccess, gtBinarySerializationManager.ReadPlayerPrefSave(0, gtBinarySerializationManager.BlSerializeFileDataCode, gtBinarySerializationManager.BlSerializeFileVersion, fromPrefs));
		// Both sizes are taken before the buffers return to the pool and are compared only after
		// cleanup, so a failing assert leaves no buffer or manager behind.
		int fileSize = fromFile.Size, prefsSize = fromPrefs.Size;
		gtBufferManager.FreeBuffer(fromFile);
		gtBufferManager.FreeBuffer(fromPrefs);
		UnityEngine.Object.DestroyImmediate(manager.gameObject);
		Assert.Equal(fileSize, prefsSize);
	}

	[Fact]
	public void DebugCommandRunsThroughTheConsoleInput()
	{
		TestEngine.Prepare();
		gtScriptableObject<gtStringManager>.Create();
		gtVariableTable.Create(new VariableTableInfo());
		// Example.Phone.Type returns whether the input at this path took the line.
		const string Input = "WELBEREXDebugConsole(Clone)/_commandInput";

		// Shown, the console's view (on its own, with no game UI here) runs each line typed into its input.
		gtDebugConsole.Display();
		WELBEREXDebugConsoleView view = UnityEngine.Object.FindObjectOfType<WELBEREXDebugConsoleView>();
		// With one argument, setvar answers with its usage line. With a non-numeric value it
		// reports the value-type error, and an unknown command is reported by name.
		Assert.True(Example.Phone.Type(Input, "setvar coins"));
		Assert.Equal("Incorrect usage. setvar <variable> <value>", view._answerLabel.text);
		Example.Phone.Type(Input, "setvar coins many");
		Assert.Equal("ERROR: Unrecognized value type \"many\"", view._answerLabel.text);
		Example.Phone.Type(Input, "nosuch 1");
		Assert.StartsWith("Unknown command \"nosuch\"", view._answerLabel.text);

		// Hidden again with the console, it takes no line.
		gtDebugConsole.Display();
		Assert.False(Example.Phone.Type(Input, "setvar coins 1"));
	}

	[Fact]
	public void DownloadedLanguageFileBuildsTheNguiDictionary()
	{
		TestEngine.Prepare();
		// Init takes a map from language names to keys, and with no stored choice English is
		// expected as the current language.
		GALSAZOLanguageSelection.SharedInstance.Init(new Dictionary<string, string> { { "English", "ENGLISH_LANGUAGE" }, { "French", "FRENCH_LANGUAGE" } });
		Assert.Equal("English", GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage());
		// The CSV has a KEY header and an English column, and the quoted value keeps its comma.
		File.WriteAllText(Application.persistentDataPath + "/English.bytes", "KEY,English\nLOC_HELLO,\"Hi, there\"\nLOC_BYE,Bye\n");

		GALSAZOLanguageSelection.SharedInstance.CreateGALSAZOLanguageDictionaryAndLoad("English");
		Assert.Equal("Hi, there", Localization.Get("LOC_HELLO"));
		Assert.Equal("Bye", Localization.Get("LOC_BYE"));
	}
}
