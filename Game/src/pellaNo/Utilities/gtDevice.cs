using System;
using pellaNo.Utilities;
using UnityEngine;

namespace pellaNo.Utilities {
	//
	// Helpful application functions
	//
	public static class gtDevice {

		private static string deviceGUID = string.Empty;

		//
		// Accessors
		//
		public static string DeviceGUID { get { return deviceGUID; } }

		//------------------------------------------------------------------------------------------
		// Creates a UUID
		public static string CreateUniqueID() {
			return Guid.NewGuid().ToString();
		}

		//------------------------------------------------------------------------------------------
		// Create/Read the device GUID
		public static void CreateDeviceID() {
			// check if the user already has a device ID
			if ( !PermData.VarExists("device_id") ) {
				deviceGUID = CreateUniqueID();
				PermData.SetString("device_id", deviceGUID);
			}else {
				deviceGUID = PermData.GetString("device_id");
			}

			// save the ID
			PlayerPrefs.Save();
		}

		//--------------------------------------------------------------------------------------
		// Returns language information for android devices.
		// This is a blocking function.
		public static string GetAndroidDefaultLanguageProperty(string propertyName) {
			#if UNITY_ANDROID && !UNITY_EDITOR
			AndroidJavaClass localeClass = new AndroidJavaClass("java.util.Locale");
			AndroidJavaObject locale = localeClass.CallStatic<AndroidJavaObject>("getDefault");
			string language = locale.Call<string>(propertyName);
			return language;
			#endif
			return "";
		}

		//--------------------------------------------------------------------------------------
		// Returns the ISO 639-1 language and country code the user is using.
		// This API uses the JavaNative code to determine the language.
		//
		// @returns - [out] The language and ISO-3166 country code that the user is using.
		//                  The output format is 'Language'-'COUNTRY'. For example, englis would be
		//                  'en-US'. If an exception is thrown, return englsih.
		public static string GetLanguageCode() {
			#if UNITY_ANDROID && !UNITY_EDITOR
			try{
				string retVal = GetAndroidDefaultLanguageProperty("getLanguage");
				return retVal;
			}catch(Exception){
				return "en";
			}
			#else
			return "en";
			#endif
		}

		//--------------------------------------------------------------------------------------
		// Returns the native name of the current device language
		public static string GetLanguageNativeName() {
			#if UNITY_ANDROID && !UNITY_EDITOR
			try {
				string retVal = GetAndroidDefaultLanguageProperty("getDisplayLanguage");
				return retVal;
			}catch(Exception) {
				return Application.systemLanguage.ToString();
			}
			#else
			return Application.systemLanguage.ToString();
			#endif
		}
		//--------------------------------------------------------------------------------------
		// Returns the language name of the locale specified from the destLanguage
		// This function is useful for getting the 'fr' -> 'French' where the paramter to the
		// function is 'fr' , and the 'destLanguage' is 'en'. Using languages relative to others
		// is useful for getting the strings of locales that are not loaded, for instance, in the
		// english locale, the string 'French' is loaded instead of 'Francais'.
		//
		public static string GetLanguageNameFromDevice(string srcLanguage, string destLanguage) {
			#if UNITY_ANDROID && !UNITY_EDITOR
			try{
				AndroidJavaObject destLocale = new AndroidJavaObject("java.util.Locale", destLanguage);
				AndroidJavaObject srcLocale = new AndroidJavaObject("java.util.Locale", srcLanguage);
				string language = srcLocale.Call<string>("getDisplayLanguage", destLocale);
				return language;
			}catch(Exception){
				return Application.systemLanguage.ToString();
			}
			#else
			return Application.systemLanguage.ToString();
			#endif
		}

		//--------------------------------------------------------------------------------------
		// Returns the language name of the current device language.
		public static string GetLanguageName() {
			string language = GetLanguageCode();
			return GetLanguageNameFromDevice(language, language);
		}
	}
}
