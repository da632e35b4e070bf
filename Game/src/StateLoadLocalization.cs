using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using pellaNo.Objects;

//
// Loads localization information.
//
public class StateLoadLocalization : State
{
    /// <summary>
    /// Version of the language file saved locally for the current language.
    /// </summary>
    private int locVersionOfLanguageSet = 0;
    /// <summary>
    /// Server locale version; -1 means the server gave none, which keeps a version mismatch from
    /// forcing a download.
    /// </summary>
    private int latestVersionsAvailableOnServer = 0;
    
    // To be use on Load
    private string languageSet = string.Empty;
    private Boot boot;
    /// <summary>
    /// Update polls this flag, so the async download can finish on any frame before the state
    /// switch.
    /// </summary>
    private bool holdOnNowBaby = true;

    public StateLoadLocalization(Boot boot)
    {
        this.boot = boot;
    }

    /// <summary>
    /// Start the state
    /// </summary>
    public override void Enter(State prevState)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

        languageSet = GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage();
        locVersionOfLanguageSet = GALSAZOLanguageSelection.SharedInstance.GetPlayerPrefLanguageLocVer(languageSet);
        latestVersionsAvailableOnServer = StaticDataManager.Instance.LocaleVersion;

        LocalizationFileCheck();
    }

    /// <summary>
    /// Update the state
    /// </summary>
    public override void Update(float dt)
    {
        if (!holdOnNowBaby)
        { 
            manager.RequestSwitch((int)BootFSM.StateTransition.GO_DOWNLOAD_MOVIES);
        }
    }

    /// <summary>
    /// End the state
    /// </summary>
    public override void Exit(State nextState)
    {
        
    }

    //
    // If no localization file exists, or we know there is a new file to download, download
    // it.  If the file's already local, set it up.
    //
    public void LocalizationFileCheck()
    {
        // A download is needed on a version mismatch, while LocaleValidThrough is later than the
        // current UTC time, or when the local file is missing; otherwise the cached file is used.
        if (latestVersionsAvailableOnServer != -1 && latestVersionsAvailableOnServer != locVersionOfLanguageSet
            || StaticDataManager.Instance.LocaleValidThrough > gtHelpers.GetUTCTime(false)
            || !IsLocalizationFileExist())
        {
            // Both callbacks end by clearing holdOnNowBaby, so boot continues even after a failed
            // download.
            boot.DownloadZip(StaticDataManager.Instance.LocaleFileURL, DownloadLocSuccess, DownloadLocFailure);
        }
        else
        {
            LocalizationSetup();
        }
    }

    //
    // Return true if the expected language file exists.
    //

    private bool IsLocalizationFileExist()
    {
        string localizationFileName = LocalStorageUtil.GetRawPersistentDataPath() + languageSet + ".bytes";
		return  File.Exists(localizationFileName);
    }

    //
    // Download of the localization file zip was successful.  Unzip the file, and save the language
    // bytes in player application data.
    //

    private void DownloadLocSuccess(byte[] bytes)
    {
        ZipInputStream zipinputstream = new ZipInputStream(new MemoryStream(bytes));
        // Every zip entry is written to the same path, named after the current language, so with
        // several entries the last one wins.
        while (zipinputstream.GetNextEntry() != null)
        {
            string persistentPath = LocalStorageUtil.GetRawPersistentDataPath();
            string newFileNameString = GALSAZOLanguageSelection.SharedInstance.GetCurrentPlayerPrefLanguage() + ".bytes";
            string newFileNameWorking = persistentPath + newFileNameString;

            if (newFileNameWorking != string.Empty)
            {
                // Stolen from SharpZipLibTest from C# compression
                using (FileStream fullsw = File.Create(newFileNameWorking))
                {
                    int size = 2048;
                    byte[] data = new byte[2048];
                    // Copies the entry in 2048-byte chunks until Read returns 0.
                    size = zipinputstream.Read(data, 0, data.Length);
                    while (size > 0)
                    {
                        fullsw.Write(data, 0, size);
                        size = zipinputstream.Read(data, 0, data.Length);
                    }
                }
            }
        }

        zipinputstream.Dispose();

        LocalizationSetup();
    }

    //
    // when we fail to get aloc file, stop the boot.
    //
    private void DownloadLocFailure(string url, string error)
    {
        string errorMessage = string.Format(">>> FAIL - Download Localization. URL: '{0}' Error: '{1}'", url, error);
        // After the assert, boot still moves on without loading a dictionary.
        CIEDebug.Assert(false, errorMessage);

        holdOnNowBaby = false;
    }

    //
    // The localization is valid, update player prefs and setup assets.
    //

    private void LocalizationSetup()
    {
        // The server version is saved only after a successful setup, so the next boot compares
        // against it; a value of -1 is stored as is.
        GALSAZOLanguageSelection.SharedInstance.SetPlayerPrefLanguageLocVer(languageSet, latestVersionsAvailableOnServer);
        GALSAZOLanguageSelection.SharedInstance.CreateGALSAZOLanguageDictionaryAndLoad(languageSet);

        holdOnNowBaby = false;
    }
}
