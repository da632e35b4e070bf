using System.Collections.Generic;
using System.Text.RegularExpressions;

using pellaNo.Objects;
using pellaNo.UI;
using pellaNo.Utilities;

namespace pellaNo.Manager
{
	/// <summary>
	/// The language the framework's texts and images are shown in, the font of each kind of text,
	/// and the objects to tell when the language changes (their callbacks get a
	/// gtLocalizationEvent).
	/// </summary>
	public class gtLocalizationManager : gtScriptableObject<gtLocalizationManager>
	{
		private const string localizationManagerAssetName = "LocalizationManager";

		/// <summary>
		/// The font types, set on the asset.
		/// </summary>
		public List<LocalizedFontType> fontTypes = new List<LocalizedFontType>();

		private static gtEventHandler languageListeners = new gtEventHandler();
		private LanguageInfo currentLanguage;

		/// <summary>
		/// The device's language; null before Create.
		/// </summary>
		public static LanguageInfo CurrentLanguage
		{
			get { return instance != null ? instance.currentLanguage : null; }
		}

		public static string GetCurrentLanguageCode()
		{
			LanguageInfo language = CurrentLanguage;
			return language != null ? language.LanguageCode : gtDevice.GetLanguageCode();
		}

		public static LocalizedFontType GetFontType(string fontTypeName)
		{
			if (instance == null)
			{
				return null;
			}
			return instance.fontTypes.Find(f => f.FontTypeName == fontTypeName);
		}

		public static void AddLanguageChangeListener(gtEventHandler.CallbackFunction listener)
		{
			languageListeners.AddCallback(ELocalizationEvent_Type.LanguageChanged, listener, null);
		}

		public static void RemoveLanguageChangeListener(gtEventHandler.CallbackFunction listener)
		{
			languageListeners.RemoveCallbacks(ELocalizationEvent_Type.LanguageChanged, listener);
		}

		public static void ClearLanguageChangeListeners()
		{
			languageListeners.RemoveCallbacks(ELocalizationEvent_Type.LanguageChanged);
		}

		/// <summary>
		/// The text without its markup tags ("[b]", "[ff0000]" ...), trimmed.
		/// </summary>
		public static string RemoveTagFromString(string text)
		{
			if (text == null)
			{
				return null;
			}
			return Regex.Replace(text, @"\[[^\]]*\]", string.Empty).Trim();
		}

		/// <summary>
		/// The text in the current language; a text with no translation is given back as it is.
		/// </summary>
		public string GetLocalizedString(string englishString)
		{
			return global::Localization.Exists(englishString) ? global::Localization.Get(englishString) : englishString;
		}

		protected override string GetAssetName()
		{
			return localizationManagerAssetName;
		}

		protected override void OnCreate()
		{
			currentLanguage = new LanguageInfo(gtDevice.GetLanguageCode());
		}
	}
}
